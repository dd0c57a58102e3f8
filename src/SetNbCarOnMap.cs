/*
 * Sets car density in Awake from the saved player level. Below level 10 it uses a fixed 0.35 start
 * value and 7 cars per lane generator, and from level 10 on it uses the inspector fields.
 */
using UnityEngine;

public class SetNbCarOnMap : MonoBehaviour {

	public float setFirstLaneInfiniteSyste;
	public float setFirstLane;
	public float setSecLane1S;
	public float setSecLaneCS;

	void Awake () {
		InfiniteObjectGenerator generator = GetComponent<InfiniteObjectGenerator>();
		if(PlayerPrefs.GetInt("PlayerLevel") < 10){
			generator.noCollidableProbability.values[1].startValue = 0.35f;
			GameObject.FindWithTag("secLane").GetComponent<implementationTestSecLane>().nbCarAPop = 7;
			GameObject.FindWithTag("firstlane").GetComponent<implementationTestFirstLane>().nbCarAPop = 7;
			GameObject.FindWithTag("secLaneSc").GetComponent<implementationTestSecLaneSC>().nbCarAPop = 7;
		}else{
			generator.noCollidableProbability.values[1].startValue = setFirstLaneInfiniteSyste;
			// The float fields are truncated to int, so 6.9 gives 6. setFirstLane feeds the
			// secLane generator, and setSecLane1S feeds the firstlane one.
			GameObject.FindWithTag("secLane").GetComponent<implementationTestSecLane>().nbCarAPop = (int)setFirstLane;
			GameObject.FindWithTag("firstlane").GetComponent<implementationTestFirstLane>().nbCarAPop =(int)setSecLane1S;
			GameObject.FindWithTag("secLaneSc").GetComponent<implementationTestSecLaneSC>().nbCarAPop = (int)setSecLaneCS;
		}
	}
}
