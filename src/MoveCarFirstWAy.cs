/*
 * An obstacle car in the first lane that drives itself along its local z axis and reacts once to
 * hitting the player. Start keeps the component disabled until updatePlayerTransform runs, either
 * at once or on the onPlayerSpawn event. Each physics step then picks a speed from the player's
 * speed and the pause state, and applies it as a velocity change. A hit on the player reports the
 * collision to GameManager, tilts the car, stops it and turns off further reports. orient and
 * collidableDeactivation rearm this car and its pause handler when it is reused.
 */
using UnityEngine;

/// <summary>
/// Déplace les voitures de première lane
/// </summary>
public class MoveCarFirstWAy : CollidableObject
	{
		public float startMoveSquaredDistance;			
		public bool launched = false;
		
		public bool itemActive = false;
		
		public bool moveTowardsPlayer = false;						
		
		private GameManager gameManager;
		
		private bool moving = false;
		
		private Rigidbody thisRigidbody;

		GameObject getplayerForSpeed;
		
		/// <summary>
		/// This is resolved once in Awake and compared with the layer of each trigger collider.
		/// </summary>
		protected int playerLayer;			
		protected bool collideWithPlayer;	
		
		
		public float acceleration = 3f;
		
		// The speed of the car
		public float speedCar = 1f;
		
		// The forward speed of the platform
		public float forwardSpeed = 10f;

		public float speed;
		int popC;
		bool searchDone;
		
		GameObject getPlay;

		float speedPlayer;

		float maxSpeedplayer;

		private Transform playerTransform;

		private Vector3 localVelocity;
		
		public override void Awake()
		{
			base.Awake();
			
			playerLayer = LayerMask.NameToLayer("Player");
		}
		
		public bool isMoving()
		{
			return moving;
		}
		
		public override void init()
		{
			base.init();
			objectType = ObjectType.Obstacle;
		}
		
		public virtual void Start()
		{	
			itemActive = true;
			launched = false;
			gameManager = GameManager.instance;
			
			thisRigidbody = rigidbody;
			
			// Update reads playerTransform, so the component stays off until updatePlayerTransform
			// assigns it and enables it.
			enabled = false;
			
			if(PlayerController.instance != null)
				updatePlayerTransform();
			GameManager.instance.onPlayerSpawn += updatePlayerTransform;
			GameManager.instance.onPauseGame += gamePaused;
			
			collideWithPlayer = true;
			
			moving = true;
			
		}
		
		public void LateUpdate()
		{
			// Until this lookup finds the player, both speeds stay 0, and 0 < 0 / 2 is false, so
			// forwardSpeed is 30.
			if(!searchDone){
				getPlay = GameObject.FindWithTag("Player");
				
				searchDone = true;
				
			}
		}
		
		public void FixedUpdate()
		{

			if(getPlay != null){
				speedPlayer = getPlay.GetComponent<PlayerController>().totalSpeed();

				maxSpeedplayer = getPlay.GetComponent<PlayerController>().maxSpeedCar;
				
			}
			if(gameManager.gamePaused)
			{
				forwardSpeed = 0;
				
			} 
			else 
			{

				// Example: with maxSpeedCar 200, a player below 100 makes cars come at 50, and one
				// at 100 or more makes them come at 30.
				if(speedPlayer < maxSpeedplayer/ 2){
					
					forwardSpeed = 50;
					
				}else{
					
					forwardSpeed = 30;
					
				}

			}
			if(!moving)
				return;
			
			Vector3 tempVelocity = Vector3.zero;

				// Here rotation.y is the quaternion's y part, and ±1 means a half turn about y.
				// Such cars aim for +forwardSpeed on local z, and all others aim for
				// -forwardSpeed.
				if(thisTransform.rotation.y == 1 || thisTransform.rotation.y == -1){
						localVelocity = thisTransform.InverseTransformDirection(thisRigidbody.velocity);
						// This is the gap between the wanted and the current local z speed. With
						// VelocityChange, the local z speed reaches the target in one step; for
						// example, a target of 30 from a current 25 adds 5.
						tempVelocity.z = forwardSpeed - localVelocity.z;
					
				}else{
						localVelocity = thisTransform.InverseTransformDirection(thisRigidbody.velocity);
						tempVelocity.z =-forwardSpeed - localVelocity.z;

				}

			tempVelocity.y = 0;

			
			thisRigidbody.AddRelativeForce (tempVelocity, ForceMode.VelocityChange);
		}
		
		public void Update()
		{

			// The car moves when it is nearly parallel to the player (|dot| > 0.99, within about
			// 8°) and closer than startMoveSquaredDistance, a squared length where 400 means 20
			// units.
			if(collideWithPlayer && Mathf.Abs(Vector3.Dot(thisTransform.forward, playerTransform.forward)) > 0.99f && 
				Vector3.SqrMagnitude(thisTransform.position - playerTransform.position) < startMoveSquaredDistance) {

					if (GameManager.instance.gamePaused) {
							moving = false;
					} else {
						moving = true;
					}
			}
		}
		
		public void setLaunch(bool launch){
			
			launched = launch;
			
		}
		
		public virtual void OnTriggerEnter(Collider other)
		{

			// The report needs collideWithPlayer, which is cleared below, so each activation
			// reports at most once.
			if(other.gameObject.layer == playerLayer && collideWithPlayer)
			{
				gameManager.obstacleCollisionColi(this, other.ClosestPointOnBounds(transform.position));
			}
			if(other.gameObject.layer == playerLayer){
				if(thisTransform.rotation.y == -1 || thisTransform.rotation.y == 1 || thisTransform.rotation.y == -180 || thisTransform.rotation.y == 180 ){
					thisTransform.Rotate(Vector3.left * 10);
					thisTransform.Rotate(Vector3.up * 3);
					
					if(thisRigidbody != null)
						thisRigidbody.velocity = Vector3.zero;
					
				} else {
					thisTransform.Rotate(Vector3.right * 10);
					thisTransform.Rotate(Vector3.down * 3);
					
					if(thisRigidbody != null)
						thisRigidbody.velocity =Vector3.zero;
				}
				
				moving = false;
				collideWithPlayer = false;
				// The crashed car is pinned at local z 9 within its parent.
				thisTransform.localPosition = new Vector3(thisTransform.localPosition.x,thisTransform.localPosition.y, 9);
				
			}
			
		}
		
		private void gamePaused(bool paused)
		{
			// Unpausing re-enables the car only if a player transform is already known.
			enabled = !paused && playerTransform != null;
			if(thisRigidbody != null)
				thisRigidbody.isKinematic = paused;
		}
		
		public override void orient(PlatformObject parent, Vector3 position, Quaternion rotation)
		{
			base.orient(parent, position, rotation);
			
			collideWithPlayer = true;
			// a reused car hears the pause again (collidableDeactivation removed its handler)
			GameManager.instance.onPauseGame -= gamePaused;
			GameManager.instance.onPauseGame += gamePaused;
			
			// A start distance of 0 starts the car moving at once; any other value waits for the
			// proximity check in Update.
			moving = startMoveSquaredDistance == 0;
		}
		
		private void updatePlayerTransform()
		{
			playerTransform = PlayerController.instance.transform;
			enabled = true;
		}
		
		public override void collidableDeactivation()
		{

			base.collidableDeactivation();
			collideWithPlayer = true;
			if(thisRigidbody != null)
				thisRigidbody.velocity = Vector3.zero;
			// orient subscribes the handler again when the car is reused.
			GameManager.instance.onPauseGame -= gamePaused;
		}
		
		
	}
