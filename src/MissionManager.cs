/*
 * Tracks the one mission chosen for the current run and checks whether its goal has been met.
 * Start reads the selected mission and map from PlayerPrefs, runs a first check to fill numMiss,
 * and sets the enemy AI difficulty from it. LateUpdate then repeats the same check every frame,
 * and gameOver runs it once more on demand. Each map-and-mission case sets the public display
 * fields, tests one goal against DataManager, PlayerController or a timer, and on success calls
 * missionComplete and saves progress to PlayerPrefs. Maps unlock in a chain: the tenth mission of
 * each map sets the flag that the next map's block requires.
 */
using UnityEngine;

public class MissionManager : MonoBehaviour {

	public static MissionManager instance;				// Singleton reference

	public delegate void MissionCompleteHandler(MissionType missionType);	// Define a delegate
	public event MissionCompleteHandler onMissionComplete;					// Define a mission complete event

	/// <summary>
	/// Holds exactly one entry, created in Start; every check and getMission read only index 0.
	/// </summary>
	private MissionType[] activeMissions;					// Active missions

	// Attributes used for checking completed missions
	public int missionInProgress;
	/// <summary>
	/// Cached from DataManager.instance in Start; the goal tests read score, bonus counts, combo
	/// multiplier and the AI-race flag from it.
	/// </summary>
	DataManager dataManager;
	/// <summary>
	/// Found by the tag PanelIaEnnemi in Start. Its MoveIaEnnemi component gets the boss difficulty
	/// in Start and is enabled by the AI-race cases.
	/// </summary>
	GameObject panelIA;
	/// <summary>
	/// Set to "M" followed by numMiss on each matched case, for example "M13" for A4 Mission3.
	/// </summary>
	public string currentJob;
	/// <summary>
	/// Set true by the cases that enable the enemy AI. Start clears it after the first check, but
	/// the next LateUpdate sets it true again for those cases.
	/// </summary>
	public bool nextToMapMenu { get; set; }
	/// <summary>
	/// True only on the bonus-count cases, which also set nbBonusToDo to the target count; every
	/// other case sets it false.
	/// </summary>
	public bool afficheNbBonus;
	public int nbBonusToDo;
	/// <summary>
	/// Set true by the bonusContreSens cases and by PeriphNord Mission4, and false by the
	/// bonus-count cases. Other cases leave it unchanged.
	/// </summary>
	public bool afficheOppo;
	/// <summary>
	/// Index of the mission across all maps: (map position - 1) * 10 + mission number, with Paris
	/// first and PeriphNord fifth. For example, PeriphSud Mission6 gives 26. It stays 0 when no
	/// block or case matches.
	/// </summary>
	public int numMiss;
	/// <summary>
	/// Map name from the CarteSelect preference, compared exactly, case included, against Paris,
	/// A4, PeriphSud, A3 and PeriphNord.
	/// </summary>
	public string activeCart;

	/// <summary>
	/// Seconds that the current timed goal has held without a break. It is shared by every timed
	/// case and reset to 0 in Start and on any frame where the condition fails.
	/// </summary>
	float tempInc;
	// Instantiate Singleton
	public void Awake() {
		// Assigned in Awake, which runs before any Start, so other scripts can reach
		// MissionManager.instance from their Start. A later instance overwrites the reference.
		instance = this;
	}

	public void Start()
	{
		// Clears the timer so that a timed goal counts only from the start of this run.
		tempInc = 0;
		dataManager = DataManager.instance;
		panelIA = GameObject.FindWithTag ("PanelIaEnnemi");
		afficheNbBonus = false;
		activeMissions = new MissionType[1];
		// The stored int is cast straight to MissionType. A value that matches none of the cases
		// falls to a default branch and changes nothing.
		activeMissions[0] = (MissionType)PlayerPrefs.GetInt ("SelectedMission");
		// If the key is missing, the result matches none of the map names, so no block runs and
		// numMiss stays 0.
		activeCart = PlayerPrefs.GetString ("CarteSelect");

		// The first check sets numMiss from the chosen map and mission. 10 and 20 pick the two
		// special difficulty values; any other value gives 7.5.
		checkForCompletedMissions();
		// 10 is Paris Mission10 and 20 is A4 Mission10. Other AI races, such as PeriphSud Mission5
		// (numMiss 25), fall to 7.5.
		if (numMiss == 10) {
			panelIA.GetComponent<MoveIaEnnemi> ().difficultyBoss = 5.5f;
		} else if (numMiss == 20) {
			panelIA.GetComponent<MoveIaEnnemi> ().difficultyBoss = 4.5f;
		} else {
			panelIA.GetComponent<MoveIaEnnemi> ().difficultyBoss = 7.5f;
		}
		// Cleared after the first check; the AI-race cases set it true again on the next
		// LateUpdate.
		nextToMapMenu = false;
	}

	public void gameOver()
	{
		// Runs the same check once more, using the current DataManager, player and timer values. A
		// goal that is already met completes here too.
		checkForCompletedMissions();
	}

	public void LateUpdate ()
	{
		// Runs after every Update in the frame, so the score, speed and position it reads include
		// that frame's changes. activeMissions[0] never changes during the run, so the same case
		// is checked on every frame, including after completion.
		checkForCompletedMissions();
	}

	/// <summary>
	/// Runs the block whose map name equals activeCart and whose unlock flag is 1, then the case
	/// for activeMissions[0]. Each case first sets numMiss and the display fields, then tests its
	/// goal. On success it calls missionComplete, which writes SelectedMission = -1, and only
	/// afterwards writes the next mission number, so the next number is what stays stored.
	/// </summary>
	void checkForCompletedMissions()
	{
		//////////*********************************************Paris**********************************************/////////
		if (activeCart == "Paris") {
			// Within Paris, numMiss and missionInProgress are both equal to the mission number.
			switch (activeMissions [0]) {
			case MissionType.Mission1:
				numMiss = 1;
				missionInProgress = 1;
				afficheNbBonus = false;
				currentJob = "M1";
				// Compares with 119.9 rather than 120, so a reading of 119.95 passes.
				if (PlayerController.instance.totalSpeed () >= 119.9f) {
					missionComplete (MissionType.Mission1, (int)activeMissions [0]);
					// Records the mission as done under Mis1_1 and sets PlayerLevel to the global
					// index numMiss. SelectedMission then points at the following mission.
					PlayerPrefs.SetInt ("PlayerLevel", 1);
					PlayerPrefs.SetInt ("Mis1_1", 1);
					PlayerPrefs.SetInt ("SelectedMission", 2);
					// afficheDebloqCar is hidden on ordinary missions and shown only by the
					// AI-race cases.
					GUIManager.instance.afficheDebloqCar.SetActive (false);
				}
				break;
			case MissionType.Mission2:
				numMiss = 2;
				missionInProgress = 2;
				afficheNbBonus = true;
				nbBonusToDo = 4;
				afficheOppo = false;
				currentJob = "M2";
				// Uses ==, so only a count of exactly 4 completes it; Paris Mission8 below uses >=
				// 10 instead.
				if (dataManager.nbBonusGet == 4) {
					missionComplete (MissionType.Mission2, (int)activeMissions [0]);
					PlayerPrefs.SetInt ("Mis1_2", 1);
					PlayerPrefs.SetInt ("SelectedMission", 3);
					PlayerPrefs.SetInt ("PlayerLevel", 2);
					GUIManager.instance.afficheDebloqCar.SetActive (false);
				}
				break;
			case MissionType.Mission3:
				numMiss = 3;
				missionInProgress = 3;
				afficheNbBonus = false;
				currentJob = "M3";
				// Needs a combo multiplier of at least 3.0; A4 Mission3 raises this to 6.0.
				if (dataManager.comboMulti >= 3.0f) {
					missionComplete (MissionType.Mission3, (int)activeMissions [0]);
					PlayerPrefs.SetInt ("Mis1_3", 1);
					PlayerPrefs.SetInt ("SelectedMission", 4);
					PlayerPrefs.SetInt ("PlayerLevel", 3);
					GUIManager.instance.afficheDebloqCar.SetActive (false);
				}
				break;
			case MissionType.Mission4:
				numMiss = 4;
				missionInProgress = 4;
				afficheNbBonus = false;
				currentJob = "M4";
				// Score thresholds rise through the maps: 1000 here, 2000 at Mission7, up to 20000
				// at PeriphNord Mission7.
				if (dataManager.getScore (false) >= 1000) {
					missionComplete (MissionType.Mission4, (int)activeMissions [0]);
					PlayerPrefs.SetInt ("Mis1_4", 1);
					PlayerPrefs.SetInt ("SelectedMission", 5);
					PlayerPrefs.SetInt ("PlayerLevel", 4);
					GUIManager.instance.afficheDebloqCar.SetActive (false);
				}
				break;
			case MissionType.Mission5:
				numMiss = 5;
				missionInProgress = 5;
				afficheNbBonus = false;
				nextToMapMenu = true;
				currentJob = "M5";
				// The enemy AI component is enabled on every check of this case, not only once.
				// Completion waits for DataManager's Ia_1_done flag.
				panelIA.GetComponent<MoveIaEnnemi> ().enabled = true;
				if (dataManager.Ia_1_done) {
					missionComplete (MissionType.Mission5, (int)activeMissions [0]);
					PlayerPrefs.SetInt ("Mis1_5", 1);
					PlayerPrefs.SetInt ("SelectedMission", 6);
					PlayerPrefs.SetInt ("PlayerLevel", 5);
					GUIManager.instance.afficheDebloqCar.SetActive (true);
				}
				break;
			case MissionType.Mission6:
				numMiss = 6;
				missionInProgress = 6;
				afficheNbBonus = false;

				currentJob = "M6";
				// Needs a total bonus of at least 150; later maps ask for 250, 500, 800 and 1000.
				if (dataManager.getTotalBonus () >= 150) {
					missionComplete (MissionType.Mission6, (int)activeMissions [0]);
					PlayerPrefs.SetInt ("Mis1_6", 1);
					PlayerPrefs.SetInt ("SelectedMission", 7);
					PlayerPrefs.SetInt ("PlayerLevel", 6);
					GUIManager.instance.afficheDebloqCar.SetActive (false);
				}
				break;
			case MissionType.Mission7:
				numMiss = 7;
				missionInProgress = 7;
				afficheNbBonus = false;
				currentJob = "M7";
				if (dataManager.getScore (false) >= 2000) {
					missionComplete (MissionType.Mission7, (int)activeMissions [0]);
					PlayerPrefs.SetInt ("Mis1_7", 1);
					PlayerPrefs.SetInt ("SelectedMission", 8);
					PlayerPrefs.SetInt ("PlayerLevel", 7);
					GUIManager.instance.afficheDebloqCar.SetActive (false);
				}
				break;
			case MissionType.Mission8:
				numMiss = 8;
				missionInProgress = 8;
				afficheNbBonus = true;
				nbBonusToDo = 10;
				afficheOppo = false;
				currentJob = "M8";
				if (dataManager.nbBonusGet >= 10) {
					missionComplete (MissionType.Mission8, (int)activeMissions [0]);
					PlayerPrefs.SetInt ("Mis1_8", 1);
					PlayerPrefs.SetInt ("SelectedMission", 9);
					PlayerPrefs.SetInt ("PlayerLevel", 8);
					GUIManager.instance.afficheDebloqCar.SetActive (false);
				}
				break;
			case MissionType.Mission9:
				numMiss = 9;
				missionInProgress = 9;
				afficheNbBonus = false;
				currentJob = "M9";
				// Same speed test as Mission1, with the bar at 139.9.
				if (PlayerController.instance.totalSpeed () >= 139.9f) {
					missionComplete (MissionType.Mission9, (int)activeMissions [0]);
					PlayerPrefs.SetInt ("Mis1_9", 1);
					PlayerPrefs.SetInt ("SelectedMission", 10);
					PlayerPrefs.SetInt ("PlayerLevel", 9);
					GUIManager.instance.afficheDebloqCar.SetActive (false);
				}
				break;
			case MissionType.Mission10:
				missionInProgress = 10;
				numMiss = 10;
				afficheNbBonus = false;
				nextToMapMenu = true;
				currentJob = "M10";
				panelIA.GetComponent<MoveIaEnnemi> ().enabled = true;
				if (dataManager.Ia_1_done) {
					missionComplete (MissionType.Mission10, (int)activeMissions [0]);
					PlayerPrefs.SetInt ("PlayerLevel", 10);
					PlayerPrefs.SetInt ("Mis1_10", 1);
					// Carte2 = 1 opens the A4 block, and SelectedMission goes back to 1 so the
					// next map starts at its first mission.
					PlayerPrefs.SetInt ("Carte2", 1);
					PlayerPrefs.SetInt ("SelectedMission", 1);
					nextToMapMenu = true;
					GUIManager.instance.afficheDebloqCar.SetActive (true);
				}
				break;
			default:
				break;
			}
		}
		/*********************************************A4**************************************************/
		if (activeCart == "A4" && PlayerPrefs.GetInt ("Carte2") == 1) {
			switch (activeMissions [0]) {
			case MissionType.Mission1:
				numMiss = 11;
				missionInProgress = 1;
				afficheNbBonus = false;
				currentJob = "M11";
				if (dataManager.getScore (false) >= 3000) {
					missionComplete (MissionType.Mission1, (int)activeMissions [0]);
					PlayerPrefs.SetInt ("Mis2_1", 1);
					PlayerPrefs.SetInt ("SelectedMission", 2);
					PlayerPrefs.SetInt ("PlayerLevel", 11);
					GUIManager.instance.afficheDebloqCar.SetActive (false);
				}
				break;
			case MissionType.Mission2:
				numMiss = 12;
				missionInProgress = 2;
				afficheNbBonus = false;
				currentJob = "M12";
				// Timed goal. While the game is not paused, tempInc adds Time.deltaTime on each
				// frame the speed stays at or above 139.8 and drops to 0 on any frame below it.
				// The threshold test runs before the increment, so completion is seen on the frame
				// after tempInc reaches 10, about 600 unbroken frames at 60 fps. While paused,
				// neither step runs and the timer keeps its value.
				if (!GameManager.instance.gamePaused) {
					if (tempInc >= 10.0f) {
						missionComplete (MissionType.Mission2, (int)activeMissions [0]);
						PlayerPrefs.SetInt ("Mis2_2", 1);
						PlayerPrefs.SetInt ("PlayerLevel", 12);
						PlayerPrefs.SetInt ("SelectedMission", 3);
						GUIManager.instance.afficheDebloqCar.SetActive (false);
					}


					if (PlayerController.instance.totalSpeed () >= 139.8f) {
						tempInc += Time.deltaTime;
					} else {
						tempInc = 0;
					}
				}
				break;
			case MissionType.Mission3:
				numMiss = 13;
				missionInProgress = 3;
				afficheNbBonus = false;
				currentJob = "M13";
				// Same combo test as Paris Mission3, with the bar at 6.0.
				if (dataManager.comboMulti >= 6.0f) {
					missionComplete (MissionType.Mission3, (int)activeMissions [0]);
					PlayerPrefs.SetInt ("Mis2_3", 1);
					PlayerPrefs.SetInt ("PlayerLevel", 13);
					PlayerPrefs.SetInt ("SelectedMission", 4);
					GUIManager.instance.afficheDebloqCar.SetActive (false);
				}
				break;
			case MissionType.Mission4:
				numMiss = 14;
				missionInProgress = 4;
				afficheNbBonus = false;
				currentJob = "M14";
				if (dataManager.getTotalBonus () >= 250) {
					missionComplete (MissionType.Mission4, (int)activeMissions [0]);
					PlayerPrefs.SetInt ("Mis2_4", 1);
					PlayerPrefs.SetInt ("PlayerLevel", 14);
					PlayerPrefs.SetInt ("SelectedMission", 5);
					GUIManager.instance.afficheDebloqCar.SetActive (false);
				}
				break;
			case MissionType.Mission5:
				numMiss = 15;
				missionInProgress = 5;
				afficheNbBonus = false;
				currentJob = "M15";
				nextToMapMenu = true;
				panelIA.GetComponent<MoveIaEnnemi> ().enabled = true;
				if (dataManager.Ia_1_done) {
					missionComplete (MissionType.Mission5, (int)activeMissions [0]);
					PlayerPrefs.SetInt ("Mis2_5", 1);
					PlayerPrefs.SetInt ("PlayerLevel", 15);
					PlayerPrefs.SetInt ("SelectedMission", 6);
					GUIManager.instance.afficheDebloqCar.SetActive (true);
				}
				break;
			case MissionType.Mission6:
				numMiss = 16;
				missionInProgress = 6;
				afficheNbBonus = false;
				currentJob = "M16";
				if (dataManager.getScore (false) >= 4000) {
					missionComplete (MissionType.Mission6, (int)activeMissions [0]);
					PlayerPrefs.SetInt ("Mis2_6", 1);
					PlayerPrefs.SetInt ("PlayerLevel", 16);
					PlayerPrefs.SetInt ("SelectedMission", 7);
					GUIManager.instance.afficheDebloqCar.SetActive (false);
				}
				break;
			case MissionType.Mission7:
				numMiss = 17;
				missionInProgress = 7;
				afficheNbBonus = true;
				afficheOppo = false;
				nbBonusToDo = 20;
				currentJob = "M17";
				// Uses >=, so overshooting 20 still completes, unlike the exact-count tests of
				// Paris Mission2 and the later maps.
				if (dataManager.nbBonusGet >= 20) {
					missionComplete (MissionType.Mission7, (int)activeMissions [0]);
					PlayerPrefs.SetInt ("Mis2_7", 1);
					PlayerPrefs.SetInt ("PlayerLevel", 17);
					PlayerPrefs.SetInt ("SelectedMission", 8);
					GUIManager.instance.afficheDebloqCar.SetActive (false);
				}
				break;
			case MissionType.Mission8:
				numMiss = 18;
				missionInProgress = 8;
				afficheNbBonus = false;
				currentJob = "M18";
				// Speed bar of 159.8; PeriphSud Mission1 later asks for 159.9 held for ten
				// seconds.
				if (PlayerController.instance.totalSpeed () >= 159.8f) {
					missionComplete (MissionType.Mission8, (int)activeMissions [0]);
					PlayerPrefs.SetInt ("Mis2_8", 1);
					PlayerPrefs.SetInt ("PlayerLevel", 18);
					PlayerPrefs.SetInt ("SelectedMission", 9);
					GUIManager.instance.afficheDebloqCar.SetActive (false);
				}
				break;
			case MissionType.Mission9:
				numMiss = 19;
				missionInProgress = 9;
				afficheNbBonus = false;
				currentJob = "M19";
				if (dataManager.getTotalBonus () >= 500) {
					missionComplete (MissionType.Mission9, (int)activeMissions [0]);
					PlayerPrefs.SetInt ("Mis2_9", 1);
					PlayerPrefs.SetInt ("PlayerLevel", 19);
					PlayerPrefs.SetInt ("SelectedMission", 10);
					GUIManager.instance.afficheDebloqCar.SetActive (false);
				}
				break;
			case MissionType.Mission10:
				numMiss = 20;
				missionInProgress = 10;
				afficheNbBonus = false;
				currentJob = "M20";
				nextToMapMenu = true;
				panelIA.GetComponent<MoveIaEnnemi> ().enabled = true;
				if (dataManager.Ia_1_done) {
					missionComplete (MissionType.Mission10, (int)activeMissions [0]);
					PlayerPrefs.SetInt ("Mis2_10", 1);
					PlayerPrefs.SetInt ("PlayerLevel", 20);
					PlayerPrefs.SetInt ("SelectedMission", 1);
					// Carte3 = 1 opens the PeriphSud block.
					PlayerPrefs.SetInt ("Carte3", 1);
					nextToMapMenu = true;
					GUIManager.instance.afficheDebloqCar.SetActive (true);
				}
				break;
			default:
				break;
			}
		}
		/*********************************************PeriphSud**************************************************/
		if (activeCart == "PeriphSud" && PlayerPrefs.GetInt ("Carte3") == 1) {
			switch (activeMissions [0]) {
			case MissionType.Mission1:
				numMiss = 21;
				missionInProgress = 1;
				afficheNbBonus = false;
				currentJob = "M21";
				if (!GameManager.instance.gamePaused) {
					if (tempInc >= 10.0f) {
						missionComplete (MissionType.Mission1, (int)activeMissions [0]);
						PlayerPrefs.SetInt ("Mis3_1", 1);
						PlayerPrefs.SetInt ("PlayerLevel", 21);
						PlayerPrefs.SetInt ("SelectedMission", 2);
						GUIManager.instance.afficheDebloqCar.SetActive (false);
					}


					// Same timer pattern as A4 Mission2: ten seconds in a row at 159.9 or more.
					if (PlayerController.instance.totalSpeed () >= 159.9f) {
						tempInc += Time.deltaTime;
					} else {
						tempInc = 0;
					}
				}
				break;
			case MissionType.Mission2:
				numMiss = 22;
				missionInProgress = 2;
				afficheNbBonus = false;
				currentJob = "M22";
				if (dataManager.getScore (false) >= 5000) {
					missionComplete (MissionType.Mission2, (int)activeMissions [0]);
					PlayerPrefs.SetInt ("Mis3_2", 1);
					PlayerPrefs.SetInt ("PlayerLevel", 22);
					PlayerPrefs.SetInt ("SelectedMission", 3);
					GUIManager.instance.afficheDebloqCar.SetActive (false);
				}
				break;
			case MissionType.Mission3:
				numMiss = 23;
				missionInProgress = 3;
				afficheNbBonus = false;
				currentJob = "M23";
				if (!GameManager.instance.gamePaused) {
					if (tempInc >= 10.0f) {
						missionComplete (MissionType.Mission3, (int)activeMissions [0]);
						PlayerPrefs.SetInt ("Mis3_3", 1);
						PlayerPrefs.SetInt ("PlayerLevel", 23);
						PlayerPrefs.SetInt ("SelectedMission", 4);
						GUIManager.instance.afficheDebloqCar.SetActive (false);
					}

					// Counts only while positiXPlaye is strictly between -5.2 and -1.0. A value of
					// exactly -1.0 or -5.2 resets the timer to 0.
					if (PlayerController.instance.positiXPlaye < -1.0f && PlayerController.instance.positiXPlaye > -5.2f) {
						tempInc += Time.deltaTime;
					} else {
						tempInc = 0;
					}
				}
				break;
			case MissionType.Mission4:
				numMiss = 24;
				missionInProgress = 4;
				afficheNbBonus = false;
				currentJob = "M24";
				// Plain speed test with no timer: a single frame at 179.9 or more completes it.
				if (PlayerController.instance.totalSpeed () >= 179.9f) {
					missionComplete (MissionType.Mission4, (int)activeMissions [0]);
					PlayerPrefs.SetInt ("Mis3_4", 1);
					PlayerPrefs.SetInt ("PlayerLevel", 24);
					PlayerPrefs.SetInt ("SelectedMission", 5);
					GUIManager.instance.afficheDebloqCar.SetActive (false);
				}
				break;
			case MissionType.Mission5:
				numMiss = 25;
				missionInProgress = 5;
				afficheNbBonus = false;
				currentJob = "M25";
				nextToMapMenu = true;
				panelIA.GetComponent<MoveIaEnnemi> ().enabled = true;
				if (dataManager.Ia_1_done) {
					missionComplete (MissionType.Mission5, (int)activeMissions [0]);
					PlayerPrefs.SetInt ("Mis3_5", 1);
					PlayerPrefs.SetInt ("PlayerLevel", 25);
					PlayerPrefs.SetInt ("SelectedMission", 6);
					GUIManager.instance.afficheDebloqCar.SetActive (true);
				}
				break;
			case MissionType.Mission6:
				numMiss = 26;
				missionInProgress = 6;
				afficheNbBonus = false;
				afficheOppo = true;
				currentJob = "M26";
				// Goal is 10 on DataManager's bonusContreSens counter; Mission9 raises it to 15.
				// afficheOppo is set true above for both cases.
				if (dataManager.bonusContreSens >= 10) {
					missionComplete (MissionType.Mission6, (int)activeMissions [0]);
					PlayerPrefs.SetInt ("Mis3_6", 1);
					PlayerPrefs.SetInt ("PlayerLevel", 26);
					PlayerPrefs.SetInt ("SelectedMission", 7);
					GUIManager.instance.afficheDebloqCar.SetActive (false);
				}
				break;
			case MissionType.Mission7:
				numMiss = 27;
				missionInProgress = 7;
				afficheNbBonus = false;
				currentJob = "M27";
				if (dataManager.getTotalBonus () >= 800) {
					missionComplete (MissionType.Mission7, (int)activeMissions [0]);
					PlayerPrefs.SetInt ("Mis3_7", 1);
					PlayerPrefs.SetInt ("PlayerLevel", 27);
					PlayerPrefs.SetInt ("SelectedMission", 8);
					GUIManager.instance.afficheDebloqCar.SetActive (false);
				}
				break;
			case MissionType.Mission8:
				numMiss = 28;
				missionInProgress = 8;
				afficheNbBonus = false;
				currentJob = "M28";
				if (!GameManager.instance.gamePaused) {
					// Same position range as Mission3, but held for 15 seconds instead of 10.
					if (tempInc >= 15.0f) {
						missionComplete (MissionType.Mission8, (int)activeMissions [0]);
						PlayerPrefs.SetInt ("Mis3_8", 1);
						PlayerPrefs.SetInt ("PlayerLevel", 28);
						PlayerPrefs.SetInt ("SelectedMission", 9);
						GUIManager.instance.afficheDebloqCar.SetActive (false);
					}

					if (PlayerController.instance.positiXPlaye < -1.0f && PlayerController.instance.positiXPlaye > -5.2f) {
						tempInc += Time.deltaTime;
					} else {
						tempInc = 0;
					}
				}
				break;
			case MissionType.Mission9:
				numMiss = 29;
				missionInProgress = 9;
				afficheNbBonus = false;
				currentJob = "M29";
				afficheOppo = true;
				if (dataManager.bonusContreSens >= 15) {
					missionComplete (MissionType.Mission9, (int)activeMissions [0]);
					PlayerPrefs.SetInt ("Mis3_9", 1);
					PlayerPrefs.SetInt ("PlayerLevel", 29);
					PlayerPrefs.SetInt ("SelectedMission", 10);
					GUIManager.instance.afficheDebloqCar.SetActive (false);
				}
				break;
			case MissionType.Mission10:
				numMiss = 30;
				missionInProgress = 10;
				afficheNbBonus = false;
				currentJob = "M30";
				nextToMapMenu = true;

				panelIA.GetComponent<MoveIaEnnemi> ().enabled = true;
				if (dataManager.Ia_1_done) {
					missionComplete (MissionType.Mission10, (int)activeMissions [0]);
					PlayerPrefs.SetInt ("Mis3_10", 1);
					PlayerPrefs.SetInt ("PlayerLevel", 30);
					PlayerPrefs.SetInt ("SelectedMission", 1);
					// Carte4 = 1 opens the A3 block.
					PlayerPrefs.SetInt ("Carte4", 1);
					nextToMapMenu = true;
					GUIManager.instance.afficheDebloqCar.SetActive (true);
				}
				break;
			default:
				break;
			}
		}
		// Needs Carte4 from PeriphSud Mission10; numMiss here is 30 plus the mission number.
		if (activeCart == "A3" && PlayerPrefs.GetInt ("Carte4") == 1) {
			switch (activeMissions [0]) {
			case MissionType.Mission1:
				numMiss = 31;
				afficheNbBonus = false;
				currentJob = "M31";
				if (dataManager.getScore (false) >= 10000) {
					missionComplete (MissionType.Mission1, (int)activeMissions [0]);
					PlayerPrefs.SetInt ("Mis4_1", 1);
					PlayerPrefs.SetInt ("PlayerLevel", 31);
					PlayerPrefs.SetInt ("SelectedMission", 2);
					GUIManager.instance.afficheDebloqCar.SetActive (false);
				}
				break;
			case MissionType.Mission2:
				numMiss = 32;
				afficheNbBonus = true;
				nbBonusToDo = 30;
				afficheOppo = false;
				currentJob = "M32";
				// Exact match again: the count must equal 30 on the frame the check runs.
				if (dataManager.nbBonusGet == 30) {
					missionComplete (MissionType.Mission2, (int)activeMissions [0]);
					PlayerPrefs.SetInt ("Mis4_2", 1);
					PlayerPrefs.SetInt ("PlayerLevel", 32);
					PlayerPrefs.SetInt ("SelectedMission", 3);
					GUIManager.instance.afficheDebloqCar.SetActive (false);
				}
				break;
			case MissionType.Mission3:
				numMiss = 33;
				missionInProgress = 3;
				afficheNbBonus = false;
				currentJob = "M33";
				if (dataManager.getTotalBonus () >= 1000) {
					missionComplete (MissionType.Mission3, (int)activeMissions [0]);
					PlayerPrefs.SetInt ("Mis4_3", 1);
					PlayerPrefs.SetInt ("PlayerLevel", 33);
					PlayerPrefs.SetInt ("SelectedMission", 4);
					GUIManager.instance.afficheDebloqCar.SetActive (false);
				}
				break;
			case MissionType.Mission4:
				numMiss = 34;
				afficheNbBonus = false;
				missionInProgress = 4;
				currentJob = "M34";
				if (!GameManager.instance.gamePaused) {
					if (tempInc >= 10.0f) {
						missionComplete (MissionType.Mission4, (int)activeMissions [0]);
						PlayerPrefs.SetInt ("Mis4_4", 1);
						PlayerPrefs.SetInt ("PlayerLevel", 34);
						PlayerPrefs.SetInt ("SelectedMission", 5);
						GUIManager.instance.afficheDebloqCar.SetActive (false);
					}

					// Both parts must hold in the same frame: speed at least 179.9 and
					// positiXPlaye strictly between -5.2 and -1.0. If either fails, the 10-second
					// timer resets.
					if (PlayerController.instance.totalSpeed () >= 179.9f && PlayerController.instance.positiXPlaye < -1.0f && PlayerController.instance.positiXPlaye > -5.2f) {
						tempInc += Time.deltaTime;
					} else {
						tempInc = 0;
					}
				}
				break;
			case MissionType.Mission5:
				numMiss = 35;
				afficheNbBonus = false;
				missionInProgress = 5;
				currentJob = "M35";
				nextToMapMenu = true;

				panelIA.GetComponent<MoveIaEnnemi> ().enabled = true;
				if (dataManager.Ia_1_done) {
					missionComplete (MissionType.Mission5, (int)activeMissions [0]);
					PlayerPrefs.SetInt ("Mis4_5", 1);
					PlayerPrefs.SetInt ("PlayerLevel", 35);
					PlayerPrefs.SetInt ("SelectedMission", 6);
					GUIManager.instance.afficheDebloqCar.SetActive (true);
				}
				break;
			case MissionType.Mission6:
				numMiss = 36;
				missionInProgress = 6;
				afficheNbBonus = false;
				currentJob = "M36";
				if (!GameManager.instance.gamePaused) {
					if (tempInc >= 15.0f) {
						missionComplete (MissionType.Mission6, (int)activeMissions [0]);
						PlayerPrefs.SetInt ("Mis4_6", 1);
						PlayerPrefs.SetInt ("PlayerLevel", 36);
						PlayerPrefs.SetInt ("SelectedMission", 7);
						GUIManager.instance.afficheDebloqCar.SetActive (false);
					}

					if (PlayerController.instance.positiXPlaye < -1.0f && PlayerController.instance.positiXPlaye > -5.2f) {
						tempInc += Time.deltaTime;
					} else {
						tempInc = 0;
					}
				}
				break;
			case MissionType.Mission7:
				numMiss = 37;
				missionInProgress = 7;
				afficheNbBonus = false;
				currentJob = "M37";
				if (dataManager.getScore (false) >= 15000) {
					missionComplete (MissionType.Mission7, (int)activeMissions [0]);
					PlayerPrefs.SetInt ("Mis4_7", 1);
					PlayerPrefs.SetInt ("PlayerLevel", 37);
					PlayerPrefs.SetInt ("SelectedMission", 8);
					GUIManager.instance.afficheDebloqCar.SetActive (false);
				}
				break;
			case MissionType.Mission8:
				numMiss = 38;
				missionInProgress = 8;
				afficheNbBonus = false;
				currentJob = "M38";
				// Single-frame speed test at 199.9.
				if (PlayerController.instance.totalSpeed () >= 199.9f) {
					missionComplete (MissionType.Mission8, (int)activeMissions [0]);
					PlayerPrefs.SetInt ("Mis4_8", 1);
					PlayerPrefs.SetInt ("PlayerLevel", 38);
					PlayerPrefs.SetInt ("SelectedMission", 9);
					GUIManager.instance.afficheDebloqCar.SetActive (false);
				}
				break;
			case MissionType.Mission9:
				numMiss = 39;
				missionInProgress = 9;
				afficheNbBonus = true;
				nbBonusToDo = 40;
				afficheOppo = false;
				currentJob = "M39";
				// Exact count of 40 on nbBonusGet, shown to the player through nbBonusToDo.
				if (dataManager.nbBonusGet == 40) {
					missionComplete (MissionType.Mission9, (int)activeMissions [0]);
					PlayerPrefs.SetInt ("Mis4_9", 1);
					PlayerPrefs.SetInt ("PlayerLevel", 39);
					PlayerPrefs.SetInt ("SelectedMission", 10);
					GUIManager.instance.afficheDebloqCar.SetActive (false);
				}
				break;
			case MissionType.Mission10:
				numMiss = 40;
				missionInProgress = 10;
				afficheNbBonus = false;
				currentJob = "M40";
				nextToMapMenu = true;
				panelIA.GetComponent<MoveIaEnnemi> ().enabled = true;
				if (dataManager.Ia_1_done) {
					missionComplete (MissionType.Mission10, (int)activeMissions [0]);
					PlayerPrefs.SetInt ("Mis4_10", 1);
					PlayerPrefs.SetInt ("PlayerLevel", 40);
					PlayerPrefs.SetInt ("SelectedMission", 1);
					// Carte5 = 1 opens the PeriphNord block.
					PlayerPrefs.SetInt ("Carte5", 1);
					nextToMapMenu = true;
					GUIManager.instance.afficheDebloqCar.SetActive (true);
				}
				break;
			default:
				break;
			}
		}
		/*********************************************PeriphNord**************************************************/
		if (activeCart == "PeriphNord" && PlayerPrefs.GetInt ("Carte5") == 1) {
			switch (activeMissions [0]) {
			case MissionType.Mission1:
				numMiss = 41;
				afficheNbBonus = false;
				missionInProgress = 1;
				currentJob = "M41";
				if (dataManager.getScore (false) >= 17000) {
					missionComplete (MissionType.Mission1, (int)activeMissions [0]);
					PlayerPrefs.SetInt ("Mis5_1", 1);
					PlayerPrefs.SetInt ("PlayerLevel", 41);
					PlayerPrefs.SetInt ("SelectedMission", 2);
					GUIManager.instance.afficheDebloqCar.SetActive (false);
				}
				break;
			case MissionType.Mission2:
				numMiss = 42;
				afficheNbBonus = true;
				nbBonusToDo = 50;
				missionInProgress = 2;
				afficheOppo = false;
				currentJob = "M42";
				// Exact count of 50 on nbBonusGet.
				if (dataManager.nbBonusGet == 50) {
					missionComplete (MissionType.Mission2, (int)activeMissions [0]);
					PlayerPrefs.SetInt ("Mis5_2", 1);
					PlayerPrefs.SetInt ("PlayerLevel", 42);
					PlayerPrefs.SetInt ("SelectedMission", 3);
					GUIManager.instance.afficheDebloqCar.SetActive (false);
				}
				break;
			case MissionType.Mission3:
				numMiss = 43;
				afficheNbBonus = false;
				missionInProgress = 3;
				currentJob = "M43";
				if (!GameManager.instance.gamePaused) {
					if (tempInc >= 15.0f) {
						missionComplete (MissionType.Mission3, (int)activeMissions [0]);
						PlayerPrefs.SetInt ("Mis5_3", 1);
						PlayerPrefs.SetInt ("PlayerLevel", 43);
						PlayerPrefs.SetInt ("SelectedMission", 4);
						GUIManager.instance.afficheDebloqCar.SetActive (false);
					}

					// Speed at least 199.9 inside the position range, held without a break for 15
					// seconds.
					if (PlayerController.instance.totalSpeed () >= 199.9f && PlayerController.instance.positiXPlaye < -1.0f && PlayerController.instance.positiXPlaye > -5.2f) {
						tempInc += Time.deltaTime;
					} else {
						tempInc = 0;
					}
				}
				break;
			case MissionType.Mission4:
				numMiss = 44;
				afficheNbBonus = false;
				missionInProgress = 4;
				afficheOppo = true;
				currentJob = "M44";
				// Single-frame speed test at 219.9; this case also sets afficheOppo true.
				if (PlayerController.instance.totalSpeed () >= 219.9f) {
					missionComplete (MissionType.Mission4, (int)activeMissions [0]);
					PlayerPrefs.SetInt ("Mis5_4", 1);
					PlayerPrefs.SetInt ("PlayerLevel", 44);
					PlayerPrefs.SetInt ("SelectedMission", 5);
					GUIManager.instance.afficheDebloqCar.SetActive (false);
				}
				break;
			case MissionType.Mission5:
				numMiss = 45;
				afficheNbBonus = false;
				missionInProgress = 5;
				currentJob = "M45";
				nextToMapMenu = true;

				panelIA.GetComponent<MoveIaEnnemi> ().enabled = true;
				if (dataManager.Ia_1_done) {
					missionComplete (MissionType.Mission5, (int)activeMissions [0]);
					PlayerPrefs.SetInt ("Mis5_5", 1);
					PlayerPrefs.SetInt ("PlayerLevel", 45);
					PlayerPrefs.SetInt ("SelectedMission", 6);
					GUIManager.instance.afficheDebloqCar.SetActive (true);
				}
				break;
			case MissionType.Mission6:
				// A second AI race on this map, tested the same way as Mission5 with the Ia_1_done
				// flag.
				numMiss = 46;
				afficheNbBonus = false;
				missionInProgress = 6;
				currentJob = "M46";
				nextToMapMenu = true;

				panelIA.GetComponent<MoveIaEnnemi> ().enabled = true;
				if (dataManager.Ia_1_done) {
					missionComplete (MissionType.Mission6, (int)activeMissions [0]);
					PlayerPrefs.SetInt ("Mis5_6", 1);
					PlayerPrefs.SetInt ("PlayerLevel", 46);
					PlayerPrefs.SetInt ("SelectedMission", 7);
					GUIManager.instance.afficheDebloqCar.SetActive (true);
				}
				break;
			case MissionType.Mission7:
				numMiss = 47;
				missionInProgress = 7;
				afficheNbBonus = false;
				currentJob = "M47";
				if (dataManager.getScore (false) >= 20000) {
					missionComplete (MissionType.Mission7, (int)activeMissions [0]);
					PlayerPrefs.SetInt ("Mis5_7", 1);
					PlayerPrefs.SetInt ("PlayerLevel", 47);
					PlayerPrefs.SetInt ("SelectedMission", 8);
					GUIManager.instance.afficheDebloqCar.SetActive (false);
				}
				break;
			case MissionType.Mission8:
				numMiss = 48;
				missionInProgress = 8;
				afficheNbBonus = false;
				currentJob = "M48";
				// Highest speed bar in the class, at 239.9.
				if (PlayerController.instance.totalSpeed () >= 239.9f) {
					missionComplete (MissionType.Mission8, (int)activeMissions [0]);
					PlayerPrefs.SetInt ("Mis5_8", 1);
					PlayerPrefs.SetInt ("PlayerLevel", 48);
					PlayerPrefs.SetInt ("SelectedMission", 9);
					GUIManager.instance.afficheDebloqCar.SetActive (false);
				}
				break;
			case MissionType.Mission9:
				numMiss = 49;
				missionInProgress = 9;
				afficheNbBonus = false;
				currentJob = "M49";
				if (!GameManager.instance.gamePaused) {
					// The longest timed goal: 60 seconds inside the position range, about 3600
					// consecutive frames at 60 fps.
					if (tempInc >= 60.0f) {
						missionComplete (MissionType.Mission9, (int)activeMissions [0]);
						PlayerPrefs.SetInt ("Mis5_9", 1);
						PlayerPrefs.SetInt ("PlayerLevel", 49);
						PlayerPrefs.SetInt ("SelectedMission", 10);
						GUIManager.instance.afficheDebloqCar.SetActive (false);
					}


					if (PlayerController.instance.positiXPlaye < -1.0f && PlayerController.instance.positiXPlaye > -5.2f) {
						tempInc += Time.deltaTime;
					} else {
						tempInc = 0;
					}
				}
				break;
			case MissionType.Mission10:
				numMiss = 50;
				missionInProgress = 10;
				afficheNbBonus = false;
				currentJob = "M50";
				nextToMapMenu = true;

				panelIA.GetComponent<MoveIaEnnemi> ().enabled = true;
				if (dataManager.Ia_1_done) {
					missionComplete (MissionType.Mission10, (int)activeMissions [0]);
					PlayerPrefs.SetInt ("Mis5_10", 1);
					PlayerPrefs.SetInt ("PlayerLevel", 50);
					PlayerPrefs.SetInt ("SelectedMission", 1);
					// Carte6 is written here, but no block in this class reads it.
					PlayerPrefs.SetInt ("Carte6", 1);
					nextToMapMenu = true;
					GUIManager.instance.afficheDebloqCar.SetActive (true);
				}
				break;
			default:
				break;
			}
		}
	}

	/// <summary>
	/// Writes SelectedMission = -1, asks GameManager to end the run as a win, then raises
	/// onMissionComplete with missionType. Each calling case writes the next SelectedMission
	/// afterwards, which replaces the -1. The null check skips the event when nothing has
	/// subscribed.
	/// </summary>
	void missionComplete(MissionType missionType, int nbMiss)
	{
		PlayerPrefs.SetInt ("SelectedMission", -1);

		GameManager.instance.WinGame();

		if (onMissionComplete != null) {
			onMissionComplete(missionType);
		}
	}
	/// <summary>
	/// Returns the single mission read in Start. Before Start runs, activeMissions is still null,
	/// so a call at that point throws.
	/// </summary>
	public MissionType getMission()
	{
		return activeMissions [0];
	}
}
