using UnityEngine;
/// <summary>
/// Gère les switchs de lane lorsque l'IA doit changer de voie
/// </summary>


public class DetectColliSwitchD : MonoBehaviour {


	void OnTriggerEnter(Collider collis) {

		// The flag is a plain bool, not a count, so the exit of any obstacle clears it.
		if(collis.tag == "obstacle" ){

			transform.parent.GetComponent<SwitchingLane>().careCarRight = true;

		}
	}

	void OnTriggerExit(Collider colliExi){

		if(colliExi.tag == "obstacle" ){
			
			transform.parent.GetComponent<SwitchingLane>().careCarRight = false;
			
		}
	}


}
