using UnityEngine;
using System.Collections;

/// <summary>
/// Runs the race: finds the player, counts down, pauses and resumes, counts the hits and ends the
/// run with the end or the win panel. On the object tagged "PanelGame", with DataManager and
/// GUIManager.
/// </summary>
public class GameManager : MonoBehaviour {

	public static GameManager instance;

	public delegate void PlayerSpawnHandler();
	/// <summary>
	/// Raised once the player is found; the traffic then reads its transform.
	/// </summary>
	public event PlayerSpawnHandler onPlayerSpawn;
	public delegate void PauseHandler(bool paused);
	/// <summary>
	/// Raised on pause, on resume and when the run ends; the traffic freezes or moves again.
	/// </summary>
	public event PauseHandler onPauseGame;

	// the run goes on: from the end of the first countdown to the end, except while paused
	public bool gameActive { get; private set; }
	// paused, counting down to resume, or ended
	public bool gamePaused { get; private set; }
	// pedals do nothing while a countdown runs
	public bool lockOnDecompte { get; private set; }
	// countdown at the start / before a resume
	public bool start { get; private set; }
	public bool pass { get; private set; }
	// mission won
	public bool passMiss { get; private set; }

	GUIManager guiManager;
	DataManager dataManager;
	MissionManager missionManager;
	PlayerController player;

	bool gameStarted = false;
	bool gameEnded = false;

	public void Awake() {
		instance = this;
		lockOnDecompte = true;
	}

	//StartGame click
	public void startGame() {
		startGame(true);
	}

	/// <summary>
	/// Finds the player, tells the traffic and starts the countdown, once per scene. With no player
	/// yet it throws, unless quiet: GUIManager calls startGame(false) each fixed step until a call
	/// goes through.
	/// </summary>
	public void startGame(bool quiet) {
		if(gameStarted) {
			return;
		}
		player = PlayerController.instance;
		if(player == null) {
			if(quiet) {
				return;
			}
			throw new System.InvalidOperationException("No player yet");
		}
		// looked up here: the first call may come before this object has started
		guiManager = GUIManager.instance;
		dataManager = DataManager.instance;
		missionManager = MissionManager.instance;
		gameStarted = true;

		if(onPlayerSpawn != null) {
			onPlayerSpawn();
		}
		StartCoroutine(countdown(false));
	}

	/// <summary>
	/// Counts GUIManager.countdoun down 3, 2, 1, a second each (GUIManager shows it while start or
	/// pass holds), then puts it back to 3, where the Pause button works again.
	/// </summary>
	IEnumerator countdown(bool resume) {
		lockOnDecompte = true;
		start = !resume;
		pass = resume;

		guiManager.countdoun = 3f;
		while(guiManager.countdoun > 1f) {
			yield return new WaitForSeconds(1f);
			guiManager.countdoun -= 1f;
		}
		yield return new WaitForSeconds(1f);
		guiManager.countdoun = 3f;

		start = false;
		pass = false;
		lockOnDecompte = false;
		guiManager.desactivCount();

		if(resume) {
			setPaused(false);
			player.GetComponent<CarAudio>().DeMuteSound();
		}
		gameActive = true;
	}

	/// <summary>
	/// Pauses the running game under the pause panel; resuming hides the panel and counts down
	/// first. Nothing happens during a countdown or once the run is over.
	/// </summary>
	public void pauseGame(bool pause) {
		if(gameEnded || lockOnDecompte) {
			return;
		}
		if(pause && gameActive && !gamePaused) {
			setPaused(true);
			player.GetComponent<CarAudio>().MuteSound();
			guiManager.showGUI(GUIState.Pause);
		}
		else if(!pause && gamePaused) {
			InfiniteRunnerStarterPackUtility.ActiveRecursively(guiManager.pausePanel.transform, false);
			StartCoroutine(countdown(true));
		}
	}

	// freezes or frees the traffic and its lane changes
	void setPaused(bool paused) {
		gamePaused = paused;
		gameActive = !paused && !gameEnded;
		if(onPauseGame != null) {
			onPauseGame(paused);
		}
	}

	/// <summary>
	/// A traffic car hit the player: the hit is counted, the camera shakes, and the hit that reaches
	/// maxCollisions ends the run.
	/// </summary>
	public void obstacleCollisionColi(CollidableObject obstacle, Vector3 position) {
		if(!gameActive) {
			return;
		}
		dataManager.obstacleCollision();
		dataManager.obstaclColliGui();
		shakeCamera();

		if(dataManager.getCollisionCount() >= player.maxCollisions) {
			gameOver(GameOverType.Collision, true);
		}
	}

	// shakes whichever camera is on (GUIClickEventReceiver switches them)
	void shakeCamera() {
		GameObject cam = GameObject.FindWithTag("MainCamera");
		if(cam == null) {
			return;
		}
		CameraFollow follow = cam.GetComponent<CameraFollow>();
		if(follow != null && follow.enabled) {
			follow.ActiveShake();
			return;
		}
		CameraStatick statick = cam.GetComponent<CameraStatick>();
		if(statick != null && statick.enabled) {
			statick.ActiveShake();
		}
	}

	/// <summary>
	/// Ends the run lost (type: the road edge, the last hit or the player's End game). The mission is
	/// checked once more first, so a goal met on this frame still wins. crash: the car dies with its
	/// crash sound.
	/// </summary>
	public void gameOver(GameOverType type, bool crash) {
		if(!gameStarted || gameEnded) {
			return;
		}
		// MissionManager is on only in mission mode (ActivateMission)
		if(missionManager != null && missionManager.enabled) {
			missionManager.gameOver();
			if(gameEnded) {
				return;
			}
		}
		Debug.Log("Game over: " + type);
		endRun();
		if(crash) {
			player.GetComponent<Car>().isDead = true;
		}
		// the panel first: it shows the record beaten and its badge before the save raises it
		guiManager.showGUI(GUIState.EndGame);
		dataManager.saveResults();
	}

	/// <summary>
	/// Ends the run won (mission goal met, boss left behind); the objective stays shown.
	/// </summary>
	public void WinGame() {
		if(!gameStarted || gameEnded) {
			return;
		}
		passMiss = true;
		endRun();
		dataManager.saveResults();
		guiManager.showGUI(GUIState.Win);
	}

	// no more countdown, pedals, bonuses or traffic; the player's car stops; the pause panel closes
	void endRun() {
		gameEnded = true;
		InfiniteRunnerStarterPackUtility.ActiveRecursively(guiManager.pausePanel.transform, false);
		StopAllCoroutines();
		gameActive = false;
		lockOnDecompte = true;
		start = false;
		pass = false;
		player.gameOv = true;
		if(!gamePaused) {
			setPaused(true);
		}
	}
}
