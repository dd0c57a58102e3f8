/*
 * Shows floating "+N" bonus popups and removes each one once its motion ends. launchPopup
 * instantiates the prefab under parent, sets its label and scale, records it in objectPool and
 * plays the attached sound. FixedUpdate destroys each recorded popup whose TweenPosition has been
 * disabled, which is taken as the end of its motion.
 */
using UnityEngine;
using System.Collections.Generic;
/// <summary>
/// S'occupe d'afficher les popups dans l'ordre d'apparition !!
/// </summary>
public class DriverFloatingBonus : MonoBehaviour {

	public GameObject spawnObjplus20;
	public Transform parent;
	GameObject popUp;
	public List<GameObject> objectPool;

	public void Start(){

		objectPool = new List<GameObject>();
	}


	public void launchPopup(int bonusAffich) {

		popUp = Instantiate (spawnObjplus20) as GameObject;
		popUp.transform.parent = parent;
		popUp.GetComponent<UILabel>().text = "+"+ bonusAffich;
		popUp.transform.localScale = new Vector3 (1.0f, 1.0f, 1.0f);
		// A popup stays in the list until its tween stops, and the list owns its destruction.
		objectPool.Add(popUp);

		// The source is enabled again before Play because cleanup disables it.
		GetComponent<AudioSource>().enabled = true;
		GetComponent<AudioSource>().volume = 1.0f;
		GetComponent<AudioSource>().Play();

	}

	void FixedUpdate(){

		if(objectPool != null){
			for (int i = 0; i<objectPool.Count; i++) {
				if(objectPool[i] != null){
					if(!objectPool[i].GetComponent<TweenPosition>().enabled){
						GameObject temp = objectPool[i];
						Destroy(objectPool[i]);
						objectPool.Remove(temp);
						
						// The sound is cut as soon as any popup is removed, including when others
						// are still showing.
						GetComponent<AudioSource>().enabled = false;
						
						
					}
				}
			}
		}
	}
}
