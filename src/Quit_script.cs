using UnityEngine;

public class Quit_script : MonoBehaviour {



	// Update is called once per frame
	void Update () {

		if(Input.GetKeyDown(KeyCode.Escape)){
			// The panel must be a direct child with exactly this name.
			this.transform.FindChild("Panel_backAndroid").gameObject.SetActive(true);
		}
	}
}
