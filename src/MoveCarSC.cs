/*
 * Drives a car with physics along its local z axis, at a speed set by how fast the player goes,
 * and knocks it aside when the player touches it. Start leaves the component disabled until
 * updatePlayerTransform has a player transform, and gamePaused toggles it with the pause.
 * FixedUpdate drives only while moving is true. Update sets moving once the player is close and
 * aligned, OnTriggerEnter clears it on contact, and orient and collidableDeactivation reset the
 * flags when the car is placed or removed.
 */
using UnityEngine;

public class MoveCarSC : CollidableObject {
	public float acceleration = 3;
	public float speedCar = 1;
	
	public bool launched = false;
	
	/// <summary>
	/// Update sets moving only when the squared distance to the player is below this value. At 0
	/// that check can never pass, so orient starts the car moving right away instead.
	/// </summary>
	public float startMoveSquaredDistance = 0;
	
	public bool itemActive = true;
	
	public bool moveTowardsPlayer;
	
	public float speed;
	
	private GameManager gameManager;
	private bool moving = false;
	private GameObject getplayerForSpeed;
	
	protected int playerLayer;
	protected bool collideWithPlayer;
	
	// "this" values
	private Rigidbody thisRigidbody;

	public override void Awake(){
		base.Awake();
		
		playerLayer = LayerMask.NameToLayer("Player");
	}
	public bool isMoving(){
		return moving;
	}
	
	
	public override void init(){
		base.init ();
		objectType = ObjectType.Obstacle;
	}
	
	
	public virtual void Start(){
		itemActive = true;
	launched = false;
		gameManager = GameManager.instance;
		thisRigidbody = this.rigidbody;
		
		// don't update when Start
		this.enabled = false;
		
		// PlayerController exist else wait for Player to spawn
		if(PlayerController.instance != null){
			updatePlayerTransform();
		}
	// if player re-spwan
		GameManager.instance.onPlayerSpawn += updatePlayerTransform;
GameManager.instance.onPauseGame += gamePaused;	
		// default value (see orient)
		collideWithPlayer = true;
		moving = true;
		

	}
GameObject getPlay;

bool searchDone;

public void LateUpdate(){
// The Player search runs only on the first LateUpdate. Whatever it returns, null included, is
// kept, and FixedUpdate reads speeds only if an object was found.
if(!searchDone){
		getPlay = GameObject.FindWithTag("Player");
	searchDone = true;}

	
	}
	
public void FixedUpdate(){
		if(!moving){
			return;
		}
		
		


if(getPlay != null){
			speedPlayer = getPlay.GetComponent<PlayerController>().totalSpeed();
			maxSpeedplayer = getPlay.GetComponent<PlayerController>().maxSpeedCar;

		}


		
		// reset velocity if paused
		if(gameManager.gamePaused){
			forwardSpeed = 0;
		}
		else
		{
			// Half the player's top speed is the switch. With maxSpeedCar 200, a player at 90 gets
			// a car at 40, and a player at 120 gets a car at 75.
			if(speedPlayer < maxSpeedplayer/2){
					forwardSpeed = 40;
				}
				else{
					forwardSpeed = 75;
				}

		}
		
		// update velocity
		Vector3 speed = Vector3.zero;
		// A quaternion y of 1 or -1 is a half turn about the vertical axis. Such a car drives
		// toward its local +z, and every other car drives toward -z.
		if(thisTransform.rotation.y == 1f || thisTransform.rotation.y == -1f){
			localVelocity = thisTransform.InverseTransformDirection(thisRigidbody.velocity);
			speed.z = forwardSpeed - localVelocity.z;
		}else{
			localVelocity = thisTransform.InverseTransformDirection(thisRigidbody.velocity);
			speed.z = -forwardSpeed - localVelocity.z;
		}

		speed.y = 0f;
		// VelocityChange adds the difference in a single step, so the local z velocity lands
		// exactly on the target. For a target of -75 and a current -70, it adds -5.
		thisRigidbody.AddRelativeForce(speed, ForceMode.VelocityChange);
	}




public float forwardSpeed = 10;
private Vector3 localVelocity;
private int popC = 0;

/// <summary>
/// This runs only while the component is enabled, which in the shown code happens after
/// playerTransform is set. A |dot| above 0.99 means the two headings are within about 8 degrees,
/// same way or opposite. With startMoveSquaredDistance 400, the player must be under 20 units away.
/// </summary>
public void Update(){
	
	

	


		// move if player is closer
		if(collideWithPlayer && Mathf.Abs(Vector3.Dot(thisTransform.forward, playerTransform.forward)) > 0.99f && Vector3.SqrMagnitude(thisTransform.position - playerTransform.position) < startMoveSquaredDistance){
				if(GameManager.instance.gamePaused)
				moving = false;
				else
				moving = true;
			}





}
public void setLaunch(bool launch){
		launched = launch;
	}

	public virtual void OnTriggerEnter(Collider other){
		if(other.gameObject.layer == playerLayer && collideWithPlayer){
			gameManager.obstacleCollisionColi(this, other.ClosestPointOnBounds(transform.position));
		}
		
		
		
		
	
			// This block runs on every player contact, whatever collideWithPlayer holds. It tips
			// the car 10 degrees and turns it 3, with the signs following its facing, then stops
			// it and puts it at local z 9.
			if(other.gameObject.layer == playerLayer){
			
			
		if((thisTransform.rotation.y == -1f)||(thisTransform.rotation.y == 1f)||(thisTransform.rotation.y == -180f)||(thisTransform.rotation.y == 180f)){
			thisTransform.Rotate(Vector3.left* 10);
		thisTransform.Rotate(Vector3.up* 3);
				if(thisRigidbody != null){
			thisRigidbody.velocity = Vector3.zero;
			}
		
		}else{
			thisTransform.Rotate(Vector3.right* 10);
		thisTransform.Rotate(Vector3.down* 3);
				if(thisRigidbody != null){
			thisRigidbody.velocity = Vector3.zero;
			}
		}
			
			
			
			
			moving = false;
			






				collideWithPlayer = false;
			
			thisTransform.localPosition = new Vector3(thisTransform.localPosition.x, thisTransform.localPosition.y, 9f);
		}
	
	}
	
	private void gamePaused(bool paused){
		this.enabled = !paused && playerTransform != null;
		
		if(thisRigidbody != null){
			thisRigidbody.isKinematic = paused;
		}
	}
	
	public override void orient(PlatformObject parent, Vector3 position, Quaternion rotation){
		base.orient(parent, position, rotation);
		
		// start immobile or moving according to the player and the state
		collideWithPlayer = true;
		// a reused car hears the pause again (collidableDeactivation removed its handler)
		GameManager.instance.onPauseGame -= gamePaused;
		GameManager.instance.onPauseGame += gamePaused;
		moving = (startMoveSquaredDistance == 0);
	}
	
	private void updatePlayerTransform(){
		playerTransform = PlayerController.instance.transform;
		this.enabled = true;
	}
	
	public override void collidableDeactivation (){
		base.collidableDeactivation();
		
		collideWithPlayer = true;
		
		if(thisRigidbody != null){
			thisRigidbody.velocity = Vector3.zero;
		}
		
		GameManager.instance.onPauseGame -= gamePaused;	
	}
	
	float speedPlayer;
	private float maxSpeedplayer;
	
	private Transform playerTransform;
}
