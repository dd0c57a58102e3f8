/*
 * Keeps the camera behind the player during the race and can shake it briefly. On its first
 * LateUpdate it finds the object tagged "Player", targets it and sets its PlayerController
 * multSensitivity to 15. After that, each frame puts the camera at the target's x, at height 3.3
 * and 6.3 units behind on z, and eases the x rotation toward angle. ActiveShake raises the shake
 * flag, which pauses this placement while the coroutine jitters the camera and then hands control
 * back.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// Caméra de suivi du joueur pendant la course !!
/// </summary>
public class CameraFollow : MonoBehaviour {

	public static CameraFollow instance = null;

	public Transform target;

	public float distance = 0f;

	public float angle = 15f, height = 3.15f;

	float pauseTime = 0f;
	
	public float shakeDuration = 0;		//How long to shake the camera
	public float shakeIntensity = 0;	//How intense to shake the camera

	bool isShaking = false;				//Are we currently shaking the camera
	float shakeStartTime = 0;			//When did we start shaking the camera?

	private Vector3 posCamera;
	private Vector3 angleCam;

	private bool shake = false;
	GameObject getPlay;

	bool searchDone;

	void Start () {

		searchDone =  false;

		// The static field points at whichever camera ran Start last.
		instance = this;

	}
	

	void LateUpdate() {


		// The lookup and the sensitivity change happen only on the first LateUpdate.
		if(!searchDone){
			getPlay = GameObject.FindWithTag("Player");
			
			searchDone = true;
			
			target = getPlay.transform;

			getPlay.GetComponent<PlayerController>().multSensitivity = 15.0f;
		}
		if (target != null) {

			if(!shake){
				posCamera.x = target.position.x;
				posCamera.y = 3.3f;
				posCamera.z = target.position.z - 6.3f;

				transform.position = posCamera;

				angleCam.x = angle;
				angleCam.y = transform.eulerAngles.y;
				angleCam.z = transform.eulerAngles.z;
				
				// The blend factor 3.5 * deltaTime covers about 6% of the remaining gap per frame
				// at 60 fps, so the tilt settles gradually instead of snapping.
				transform.eulerAngles = Vector3.Lerp(transform.eulerAngles, angleCam, 3.5f * Time.deltaTime);
			}
		}
	}

	public void ActiveShake(){

		shake = true;

		StartCoroutine(ShakeCamera());

	}

	IEnumerator ShakeCamera(){

		float count = 0;
		Vector3 pos = Vector3.zero;
		// The loop counts smoothed frame time, so it lasts about 0.2 seconds and moves x randomly
		// by up to 0.05 each frame.
		while(count <= 0.2f){
			count += 1 * Time.smoothDeltaTime;

			pos.x = target.position.x + UnityEngine.Random.Range(-0.05f, 0.05f);
			pos.y = target.position.y + height;
			pos.z = target.position.z + distance - 6.3f;
			transform.position = pos;
			
			yield return 0;
		}

		// The end position uses target y + height and distance, unlike the fixed 3.3 height in
		// LateUpdate, which takes over again once shake is cleared.
		posCamera.x = target.position.x;
		posCamera.y = target.position.y + height;
		posCamera.z = target.position.z + distance - 6.3f;

		transform.position = posCamera;

		angleCam.x = angle;
		angleCam.y = transform.eulerAngles.y;
		angleCam.z = transform.eulerAngles.z;

		transform.eulerAngles = angleCam;

		shake = false;

	}


}
