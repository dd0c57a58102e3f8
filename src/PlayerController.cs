using UnityEngine;

/// <summary>
/// The player's car: the pedals set its speed, the tilt steers it, and the speed adds up to the
/// distance driven, which is the run's score. The car keeps its z; the traffic comes to it.
/// </summary>
public class PlayerController : MonoBehaviour {

	/// <summary>
	/// The car tagged Player. The garage cars carry this component too (CarAudio needs it), but
	/// only the instance drives.
	/// </summary>
	public static PlayerController instance;

	// top speed (km/h) at the car's upgrade level
	[HideInInspector]
	public float maxSpeedCar;
	// steering multiplier (CameraFollow sets 15)
	public float multSensitivity = 10f;
	// hits that end the run
	public int maxCollisions = 3;
	// the run is over
	[HideInInspector]
	public bool gameOv;
	// metres driven
	[HideInInspector]
	public float totalMoveDistance;
	// x on the road: lanes at -4.5, -1.5, 1.5, 4.5
	[HideInInspector]
	public float positiXPlaye;
	// for CarAudio: the share of the top speed on 0..10 (engine pitch) and 0..1 (skid pitch)
	[HideInInspector]
	public float coefSpeed;
	[HideInInspector]
	public float coefAccel;

	// km/h per second for a point of acceleration or of bracking; km/h per second lost without
	// pedal; metres per second sideways for a point of tilt x sensitivity x direction
	const float accelRate = 10f;
	const float brakeRate = 1f;
	const float rollingDrag = 8f;
	const float steerRate = 0.1f;

	float speed = 0;
	Car car;
	// the car whose upgrades count: the one carried from the garage, else this one
	Car statsCar;
	GameManager gameManager;

	public void Awake() {
		if(gameObject.tag == "Player") {
			instance = this;
		}
	}

	public void Start() {
		if(instance != this) {
			return;
		}
		gameManager = GameManager.instance;
		car = GetComponent<Car>();
		statsCar = car;

		// the car carried from the garage is the one chosen, with its upgrades; its Car is off
		// since the garage, so its stats are read here
		GameObject saved = GameObject.FindWithTag("savePlayerCar");
		if(saved != null && saved.GetComponent<Car>() != null) {
			statsCar = saved.GetComponent<Car>();
		}
		statsCar.setStats();
		maxSpeedCar = statsCar.getSpeed();

		if(SystemInfo.supportsGyroscope) {
			Input.gyro.enabled = true;
		}
	}

	// the car answers only while the run goes on
	bool running() {
		return instance == this && gameManager != null && gameManager.gameActive && !gameManager.gamePaused && !gameOv;
	}

	// km/h
	public float totalSpeed() {
		return speed;
	}

	public float getDistanceTraveled() {
		return totalMoveDistance;
	}

	/// <summary>
	/// Gas held, each frame: the first acceleration up to half the top speed, the second above.
	/// </summary>
	public void SpeedUp() {
		if(!running()) {
			return;
		}
		car.isAccelerating = true;
		car.isBracking = false;
		car.isDecelerating = false;

		float accel = (speed < maxSpeedCar / 2) ? statsCar.getFirstAcceleration() : statsCar.getSecondAcceleration();
		speed = Mathf.Min(speed + accel * accelRate * Time.deltaTime, maxSpeedCar);
	}

	/// <summary>
	/// Brake held, each frame (PressButtonFre calls it twice). Standing still, it no longer skids.
	/// </summary>
	public void Slow() {
		if(!running()) {
			return;
		}
		car.isAccelerating = false;
		car.isBracking = speed > 0;
		car.isDecelerating = !car.isBracking;

		speed = Mathf.Max(speed - statsCar.getBracking() * brakeRate * Time.deltaTime, 0);
	}

	/// <summary>
	/// No pedal, each physics step (Repos): the car rolls and slows down.
	/// </summary>
	public void Deceleration() {
		if(!running()) {
			return;
		}
		car.isAccelerating = false;
		car.isBracking = false;
		car.isDecelerating = true;

		speed = Mathf.Max(speed - rollingDrag * Time.deltaTime, 0);
	}

	public void Update() {
		if(instance != this) {
			return;
		}
		// the run is over: the car stops
		if(gameOv) {
			speed = 0;
		}
		if(running()) {
			// tilt: the gravity's x, as GyroController reads it; no grip standing still
			float tilt = SystemInfo.supportsGyroscope ? Input.gyro.gravity.x : 0f;
			float grip = Mathf.Clamp01(speed / 60f);
			transform.position += Vector3.right * (tilt * multSensitivity * statsCar.getDirection() * grip * steerRate * Time.deltaTime);

			totalMoveDistance += speed / 3.6f * Time.deltaTime;
		}
		positiXPlaye = transform.position.x;

		coefAccel = (maxSpeedCar > 0) ? speed / maxSpeedCar : 0;
		coefSpeed = coefAccel * 10f;
	}
}
