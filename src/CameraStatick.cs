using UnityEngine;
using System.Collections;

/// <summary>
/// Camera statick ) Elle ne bouge pas elle ne suit pas le joueur !!
/// </summary>
public class CameraStatick : MonoBehaviour {
	
	public static CameraStatick instance = null;
	
	public Transform target;
	
	public float distance = 0f;
	
	public float angle = 15f, height = 3.15f;
	
	float pauseTime = 0f;
	
	public float shakeDuration = 0;		//How long to shake the camera
	public float shakeIntensity = 0;	//How intense to shake the camera
	
	bool isShaking = false;				//Are we currently shaking the camera
	float shakeStartTime = 0;			//When did we start shaking the camera?
	
	float shakeDelta =0;
	float currentShakeIntensity = 0;	
	
	private Vector3 targetPosition;
	private Quaternion targetRotation;
	
	private Vector3 posCamera;
	private Vector3 angleCam;
	
	private bool shake = false;
	private bool switc = false;
	GameObject getPlay;
	
	bool searchDone;
	

	public void ActiveShake(){
		
		shake = true;
		
		StartCoroutine(ShakeCamera());
		
	}

	public void LateUpdate() {

		// This is skipped while shaking so the coroutine's positions are not overwritten.
		if (!shake) {
			// Only x is tested, so any drift in x sends the camera back to (0, 3.3, 0).
			if(transform.position.x != 0){
				transform.position = new Vector3(0, 3.3f, 0);
			}
		}

	}

	IEnumerator ShakeCamera(){
		
		float count = 0;
		Vector3 pos = Vector3.zero;
		while(count <= 0.2f){
			count += 1 * Time.smoothDeltaTime;
			
			// The shake jitters around target's position, so target must be set before
			// ActiveShake.
			pos.x = target.position.x + UnityEngine.Random.Range(-0.05f, 0.05f);
			pos.y = target.position.y;
			pos.z = target.position.z;
			transform.position = pos;
			
			yield return 0;
		}
		
		transform.position = posCamera;

		// The shake ends by snapping back to the fixed spot and resetting pitch to angle.
		posCamera.x =  0;
		posCamera.y =  3.3f;
		posCamera.z =  0;
		
		transform.position = posCamera;

		angleCam.x = angle;
		angleCam.y = transform.eulerAngles.y;
		angleCam.z = transform.eulerAngles.z;

		transform.eulerAngles = angleCam;
		
		shake = false;
		
	}
	
	
}
