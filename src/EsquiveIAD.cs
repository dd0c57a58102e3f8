/*
 * On each trigger entry it looks up PanelIaEnnemi, and if the collider is tagged car or obstacle
 * it sets brainF.
 */
using UnityEngine;

public class EsquiveIAD : MonoBehaviour {
	
	void OnTriggerEnter(Collider other) {
		
		GameObject getIa = GameObject.FindWithTag("PanelIaEnnemi");
		MoveIaEnnemi IA = getIa.GetComponent<MoveIaEnnemi>();
		
		if(other.tag == "carSecLane" || other.tag == "obstacle" || other.tag == "carFirstLane" || other.tag == "carSecLaneSC"){
			
			IA.brainF = true;
		}
		
	}
}
