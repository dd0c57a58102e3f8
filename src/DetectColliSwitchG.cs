/*
 * Flags the parent SwitchingLane's left side as blocked while a collider tagged obstacle,
 * carSecLane or carFirstLane is inside this trigger.
 */
using UnityEngine;
/// <summary>
/// Gère les switchs de lane lorsque l'IA doit changer de voie
/// </summary>


public class DetectColliSwitchG : MonoBehaviour {

	void OnTriggerEnter(Collider collis) {

		if(collis.gameObject.tag == "obstacle" ){
			
			transform.parent.GetComponent<SwitchingLane>().careCarLeft = true;

		}
		
		if(collis.gameObject.tag == "carSecLane" ){
			
			transform.parent.GetComponent<SwitchingLane>().careCarLeft = true;
			
		}
		if(collis.gameObject.tag == "carFirstLane" ){
			
			transform.parent.GetComponent<SwitchingLane>().careCarLeft = true;
			
		}
		if(collis.gameObject.tag == "carFirstLane" ){
			
			transform.parent.GetComponent<SwitchingLane>().careCarLeft = true;
			
		}


	}
	
	/// <summary>
	/// The flag is a single bool, not a count, so any matching exit sets it false even if another
	/// matching collider is still inside the trigger.
	/// </summary>
	void OnTriggerExit(Collider colliExi){
		
		if(colliExi.tag == "obstacle" ){
			
			transform.parent.GetComponent<SwitchingLane>().careCarLeft = false;
			
		}
		
		if(colliExi.gameObject.tag == "carSecLane" ){
			
			transform.parent.GetComponent<SwitchingLane>().careCarLeft = false;
			
		}
		if(colliExi.gameObject.tag == "carFirstLane" ){
			
			transform.parent.GetComponent<SwitchingLane>().careCarLeft = false;
			
		}
		if(colliExi.gameObject.tag == "carFirstLane" ){
			
			transform.parent.GetComponent<SwitchingLane>().careCarLeft = false;
			
		}
		
	}
}
