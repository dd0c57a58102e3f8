/*
 * Moves a car sideways between two lane x positions at random moments, lighting a left or right
 * indicator object while a change is pending. Start finds which mover component the object
 * carries, and FixedUpdate picks the lane pair from that: fixed -4.5 and -1.5 for MoveCarFirstWAy,
 * the incoming pair for MovingObstacleObject while it reports isMoving, otherwise the outgoing
 * pair. A lane change runs through shared flags: switchLane picks a goal and clears chooseNewGoal,
 * after timePrevention it sets waitingForChange, later calls lerp toward the goal and snap onto
 * it, and waitingFor sets chooseNewGoal back after a pause.
 */
using UnityEngine;
using System.Collections;

public class SwitchingLane : MonoBehaviour {

	public GameObject rightCligno;
	public GameObject leftCligno;
	public bool moveBetweenLane;
	public float timeBetweenSwitchLane = 0.15f;
	private MovingObstacleObject scriptMovingObstacle;
	private MoveCar scriptMoveCar;
	private MoveCarFirstWAy scriptMoveCarWa;
	private bool switchingLane;
	private float goal;
	public bool chooseNewGoal;
	private bool waitingForChange;
	public float timePrevention = 2f;

	public float posRightIncoming = -1.5f;
	public float posLeftIncoming = -4.5f;
	public float posRightOutcoming = 4.5f;
	public float posLeftOutcoming = 1.5f;
	public float movingDelay = 2f;
	public float diff;
	public bool isWaiting;
	public bool careCarRight;
	public bool careCarLeft;
	private Vector3 position;
	private float timeToWait;
	private float incrementToRem;

	void Start () {
		rightCligno.SetActive(false);
		leftCligno.SetActive(false);
		isWaiting = false;
		chooseNewGoal = true;
		waitingForChange = false;
		// Lookup order matters: MoveCar is searched only when there is no MovingObstacleObject,
		// and MoveCarFirstWAy only when no MoveCar was found, which decides the branch FixedUpdate
		// takes.
		scriptMovingObstacle = transform.gameObject.GetComponent<MovingObstacleObject>();
		if(scriptMovingObstacle == null)
		{
			scriptMoveCar = transform.gameObject.GetComponent<MoveCar>();
		}
		if(scriptMoveCar == null)
		{
			scriptMoveCarWa = transform.gameObject.GetComponent<MoveCarFirstWAy>();
		}
	}
	
	void FixedUpdate () {
		if(GameManager.instance.gameActive)
		{
		  if(scriptMovingObstacle == null)
		  {
			if(scriptMoveCarWa == null)
			{
			    if(moveBetweenLane)
				{
			  	if(chooseNewGoal)
					switchingLane = Random.value > .5f;

			    // About half the physics steps start a new switchLane coroutine; once a goal is
			    // chosen, each such start performs one lerp step, so the sideways speed also
			    // depends on how often this coin comes up.
			    if(Random.value > .5f)
				   StartCoroutine(switchLane (posLeftOutcoming, posRightOutcoming));

			    if(!chooseNewGoal && !isWaiting && !waitingForChange)
				   StartCoroutine(waitingFor());
			   }
			}
			else
			{
			    // This MoveCarFirstWAy branch ignores moveBetweenLane and uses the fixed x values
			    // -4.5 and -1.5, the same pair implementationTestFirstLane spawns into.
			    if(chooseNewGoal)
					switchingLane = Random.value > .5f;

			    if(Random.value > .5f)
				   StartCoroutine(switchLane (-4.5f, -1.5f));

			    if(!chooseNewGoal && !isWaiting && !waitingForChange)
				   StartCoroutine(waitingFor());

			}
		  }
		  else
		  {
			if(moveBetweenLane && scriptMovingObstacle.isMoving())
			{
				if(chooseNewGoal)
					switchingLane = Random.value > .5f;

				if(Random.value > .5f)
					StartCoroutine(switchLane (posLeftIncoming, posRightIncoming));

				if(!chooseNewGoal && !isWaiting && !waitingForChange)
					StartCoroutine(waitingFor());
			}
		  }

		  // Both indicators lit at once are reset to neither.
		  if(rightCligno.activeSelf && leftCligno.activeSelf )
			{
				leftCligno.SetActive(false);
				rightCligno.SetActive(false);
			}
	    }
	}

	IEnumerator waitingFor()
	{
		isWaiting = true;
		// The countdown runs 3.0 / 0.5 = 6 waits of timeBetweenSwitchLane, so with the default
		// 0.15 s chooseNewGoal returns to true about 0.9 s later; the countdown lives in fields,
		// so each start resets it for any waitingFor already running.
		timeToWait = 3.0f;
		incrementToRem = 0.5f;

		while(timeToWait > 0)
		{
			yield return new WaitForSeconds(timeBetweenSwitchLane);
			timeToWait -= incrementToRem;
		}
		chooseNewGoal = true;
		isWaiting = false;
	}

	IEnumerator switchLane (float left, float right)
	{
		bool turnLeft = false;

		// switchingLane is rerolled in FixedUpdate only while chooseNewGoal is true, so a false
		// roll keeps every call a no-op until the next reroll.
		if (switchingLane) {

			position = this.transform.position;

			if (chooseNewGoal) {

				turnLeft = Random.value > .5f;

				if (turnLeft) {

					// Heads left only when x is exactly the right lane value and careCarLeft is
					// false; with the outgoing pair a car at 4.5 heads to 1.5, while one at 1.5 or
					// mid-way gets 4.5 as its goal.
					if ((position.x == right) && (!careCarLeft)) {
						position.x = left;
						leftCligno.SetActive(true);
						rightCligno.SetActive(false);
					} else {
						position.x = right;
						leftCligno.SetActive(false);
						rightCligno.SetActive(true);
					}
				} else {

					if ((position.x == left) && (!careCarRight)) {
						position.x = right;
						rightCligno.SetActive(true);
						leftCligno.SetActive (false);
					} else {
						position.x = left;
						rightCligno.SetActive(false);
						leftCligno.SetActive (true);
					}
				}

				goal = position.x;
				chooseNewGoal= false;
				// The indicator shows for timePrevention seconds, 2 by default, before any
				// movement, because the lerp below runs only once waitingForChange is set.
				yield return new WaitForSeconds(timePrevention);
				waitingForChange = true;
			} 

		  if (!chooseNewGoal && waitingForChange) {

			// One Lerp step per call with factor movingDelay * Time.deltaTime; with movingDelay 2
			// and a 0.02 s step that is 0.04, so a 3-unit gap from 1.5 to 4.5 closes by 0.12 on
			// the first step.
			this.transform.localPosition = new Vector3 (Mathf.Lerp (this.transform.localPosition.x, goal, movingDelay * Time.deltaTime), this.transform.localPosition.y, this.transform.localPosition.z);
			diff = Mathf.Abs (this.transform.localPosition.x - goal);

			// Within 0.25 of the goal the car is snapped onto it, the indicators go off and the
			// pause before the next goal starts.
			if (diff < 0.25f) {
				this.transform.localPosition = new Vector3 (goal, this.transform.localPosition.y, this.transform.localPosition.z);
				waitingForChange = false;
				leftCligno.SetActive(false);
				rightCligno.SetActive(false);
				StartCoroutine(waitingFor());
			}
		  }
		}
	}
}
