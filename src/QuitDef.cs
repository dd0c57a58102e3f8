using UnityEngine;

public class QuitDef : MonoBehaviour {

	public void OnClick () {
		// Behaviour depends on this object's name. "Oui" quits, "Non" hides the parent, and any
		// other name does nothing.
		if(transform.name == "Oui"){
			Application.Quit();//sortir de l'appli
		}
		else if(transform.name == "Non"){
			transform.parent.gameObject.SetActive(false);//desactivation du gameobject parent
		}
	}
}
