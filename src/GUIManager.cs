/*
 * Runs the NGUI heads-up display and the end, pause and win panels for a run. Start caches the
 * manager singletons and hides the pause and end panels. FixedUpdate then polls the player and
 * managers every physics step and rewrites labels only when their text would change. It also
 * retries starting the game and keeps the mission objective and bonus counter in sync. showGUI
 * opens a panel for a given GUIState, and the desactiv methods hide them again. Every toggle
 * through activateObject also rereads two PlayerPrefs choices that FixedUpdate branches on.
 */
using UnityEngine;

public class GUIManager : MonoBehaviour
{
    /// <summary>
    /// Set in Awake so other scripts can reach the active manager without a scene lookup.
    /// </summary>
    public static GUIManager instance;
	public GameObject endGamePanel, pausePanel, winPanel, Combo;
	public UILabel multiplyCo;
	public UILabel inGameScore,inGameDistance, inGameVitesse;
    public GameObject inGamePanel;

	// EndGame WIN
	public UILabel endGametitleWin, endGameScoreW, endGameTimeW,endGameRecordW,endGameTotalW, endGameBonusW;
	// ENDGAME
	public UILabel endGametitlegameov, endGameScore,endGameTime,endGameRecord,endGameTotal, endGameBonus;
	// START GAME
	public UILabel countdownL;
	public GameObject countGaMO;
	//MISSION
	public UILabel objectifMis;
	public GameObject objectMOn;

	// AFFICHAGE MISSION DEBLOQUAGE DE LA VOITURE
	public GameObject afficheDebloqCar;


	GameManager gameManager = null;
	DataManager dataManager = null;
	MissionManager missionManage = null;
	/// <summary>
	/// Found lazily in FixedUpdate, because PlayerController.instance may still be null when Start
	/// runs.
	/// </summary>
	private PlayerController getPlayC = null;
	/// <summary>
	/// Shown as its integer part only, so 2.7 displays as "2".
	/// </summary>
	public float countdoun=3.0f;
    public float countDownAffichageMission = 6.0f;

	/// <summary>
	/// Set true in Start and cleared only after startGame returns without throwing.
	/// </summary>
	private bool pass = false;
	private bool foundP = false;
	/// <summary>
	/// Makes the end time be captured once, so repeated showGUI calls all show the same seconds.
	/// </summary>
	private bool isTimeSet;
	private int timeEndGame;


	//BONUS VOIE OPPOSEE
    public UILabel bonusVoieOppos;
	public GameObject bonusVoieOpposGameObj;

	//BONUS MAX VITESSE

	public UILabel bonusMaxVite;
	public GameObject bonusMaxViteGameObj;

	private MissionManager getMission = null;

	private string TmpValTotal;

	/// <summary>
	/// dejapass captures the total score once and is shared by the EndGame and Win cases; dejapass2
	/// and dejapass3 each guard one panel's money text.
	/// </summary>
	private bool dejapass = false;
	private bool dejapass2 = false;
	private bool dejapass3 = false;

	public UILabel compteurBonus;
	public GameObject comptGameObj;

	public GameObject bestrecord;

	/// <summary>
	/// Cached PlayerPrefs values refreshed by activateObject. They stay 0 until the first toggle,
	/// so the opposite-lane and mission branches stay inactive until then.
	/// </summary>
	int choixSenses, choixMiss;

    public void Awake()
    {
        GUIManager.instance = this;
    }
    // Use this for initialization
	public void Start () {

		dejapass = false;
		dejapass2 = false;
		dejapass3 = false;

		foundP = false;
		pass = true;
		gameManager = GameManager.instance;


		dataManager = DataManager.instance;
		missionManage = MissionManager.instance;

		//desactivate pause & endgame
		InfiniteRunnerStarterPackUtility.ActiveRecursively(endGamePanel.transform, false);
		InfiniteRunnerStarterPackUtility.ActiveRecursively(pausePanel.transform, false);

		// MISSIONS
		getMission = MissionManager.instance;



		// Keeps the device screen from dimming while the game runs.
		UnityEngine.Screen.sleepTimeout = SleepTimeout.NeverSleep;
	}

	private void  activateObject(GameObject obj, bool activate){
		InfiniteRunnerStarterPackUtility.ActiveRecursively(obj.transform, activate);
		// Rereading here means the cached choices can only change when some object is toggled.
		choixSenses = PlayerPrefs.GetInt("choixSens");
		choixMiss = PlayerPrefs.GetInt("MissionOnRoad");
	}

	public void FixedUpdate () {



		if(gameManager != null  && getPlayC !=null){
			 
			// Compares before assigning so an unchanged label is not rewritten every step.
			if (!gameManager.gamePaused && inGameVitesse.text != ""+ (int)(getPlayC.totalSpeed()))
				inGameVitesse.text= ""+ (int)(getPlayC.totalSpeed());
		}

		//START GAME
		if(pass)
		{
			// Any exception is swallowed and the call is retried on the next step, because pass
			// stays true.
			try{
				gameManager.startGame(false);
				pass=false;
			}catch{

			}


		}

		//AUTO FIND PLAYER
		if(!foundP)
		{
			getPlayC = PlayerController.instance;
			if(getPlayC != null)
			{
				foundP = true;
			}
		}

		// --------- GAME IS RUNNING  ---------------------
		if(!gameManager.gamePaused)
		{
			//Distance
			if(getPlayC != null && inGameDistance.text != ""+ (int)(getPlayC.totalMoveDistance) + " m")
				inGameDistance.text= ""+ (int)(getPlayC.totalMoveDistance) + " m";
			//Nb Bonus
			if(inGameScore.text != ""+ dataManager.getTotalBonus() + " bonus")
				inGameScore.text="" + dataManager.getTotalBonus()+ " bonus";
			// count bonus VOIE OPPO
			if(choixSenses == 1 || choixSenses == 3) // mode 1 senses OU mode 2 senses 
				if(choixMiss == 1) // and mission actived
					if(bonusVoieOppos.enabled){ //IF BONUS VOIE OPPOSEE APPARAIT
						
						// Updated only in one- or two-direction mode with the road mission
						// enabled, and only while the label is enabled.
						if(bonusVoieOppos.text != ""+ (int)(dataManager.tmpBonusvoieOpo) + " pts")
							bonusVoieOppos.text="" + (int)(dataManager.tmpBonusvoieOpo) + " pts";

					}
			// count bonus VITESSE MAX
			if(bonusMaxVite.enabled){ //IF BONUS VITESSE MAX APPARAIT
				if(bonusMaxVite.text != ""+ (int)(dataManager.bonusMaxSpeed) + " pts Speed")
					bonusMaxVite.text="" + (int)(dataManager.bonusMaxSpeed) + " pts Speed";
			}
			// niveau bonus combo
			// Set combo
			if(multiplyCo.text != "X"+ (int)(dataManager.comboMulti))
				multiplyCo.text= "X"+ (int)(dataManager.comboMulti);


		}
		else
		{
			// Pause
			// MISSION
			if(gameManager.gamePaused && getMission != null && choixMiss == 1){
				// Reloads the objective with the current job, but the following check hides it
				// again, so it ends up hidden during pause with its term updated.
				if(objectMOn.activeSelf){

					activateObject(objectMOn, false);
					objectMOn.GetComponent<I2.Loc.Localize>().Term = getMission.currentJob;
					activateObject(objectMOn, true);
					objectMOn.GetComponent<I2.Loc.Localize>().Term = getMission.currentJob;
				}
				if(objectMOn.activeSelf){
					activateObject(objectMOn, false);
				}
			}
		}

		//Missions
		if((!gameManager.gamePaused)&&(!gameManager.pass) && getMission != null && choixMiss == 1){
			// While running and not counting down, the objective is refreshed if it is visible and
			// shown if it is hidden.
			if(objectMOn.activeSelf){
			activateObject(objectMOn, false);
			objectMOn.GetComponent<I2.Loc.Localize>().Term = getMission.currentJob;
			activateObject(objectMOn, true);
			objectMOn.GetComponent<I2.Loc.Localize>().Term = getMission.currentJob;
			}
			if(!objectMOn.activeSelf){
			activateObject(objectMOn, true);
			}
		}
		//Missions FIN affichage
		// SI MISSION REUSSI
		if(gameManager.passMiss && getMission != null && choixMiss==1){
			//GESTION de restart de la mission a plusieurs reprise
			if(objectifMis.text != getMission.currentJob){
				// Reloads the objective when the label text differs from the current job, so a
				// restarted mission shows its new job.
				activateObject(objectMOn, false);
				objectMOn.GetComponent<I2.Loc.Localize>().Term = getMission.currentJob;
				activateObject(objectMOn, true);
				objectMOn.GetComponent<I2.Loc.Localize>().Term = getMission.currentJob;
			}
			if(!objectMOn.activeSelf)
				activateObject(objectMOn, true);
		}

		// COUNT DOWN


		if(gameManager.start)
		{
			 
			// The start and pass blocks are identical; either flag keeps the countdown label
			// synced and its object active.
			if (countdownL.text != "" + (int)(countdoun))
			{


				countdownL.text = "" + (int)(countdoun);
				activateObject(countGaMO, true);
			}

		}
		if(gameManager.pass)
		{
			 
			if (countdownL.text != "" + (int)(countdoun))
			{
				countdownL.text = "" + (int)(countdoun);
				activateObject(countGaMO, true);
			}
		}



//		   COMPTEUR BONUS
		if(missionManage.afficheNbBonus){
			//navigation dans le menu
			//si pas afficher
			if(!comptGameObj.activeSelf)
				activateObject(comptGameObj, true);

			// Counts normal bonus cars, or opposite-direction ones when afficheOppo is set,
			// against the same target nbBonusToDo.
			if(!missionManage.afficheOppo){
				if(compteurBonus.text != ""+ dataManager.nbBonusGet +"/"+ missionManage.nbBonusToDo+  " car left")
					compteurBonus.text = string.Empty+dataManager.nbBonusGet+"/"+ missionManage.nbBonusToDo+  " car left";

			}else{ // si affiche contre sens
				if(compteurBonus.text != ""+ dataManager.bonusContreSens +"/"+ missionManage.nbBonusToDo+" car left")
					compteurBonus.text = string.Empty+dataManager.bonusContreSens+"/"+missionManage.nbBonusToDo+" car left";
			}

		}else{
			if(comptGameObj.activeSelf)
				activateObject(comptGameObj, false);
		}


    }

	//GUIs
	public void showGUI(GUIState state)
	{

	
		// InGame does nothing; the remaining cases only activate objects, apart from EndGame and
		// Win, which also fill in text.
		switch(state)
		{
		case GUIState.InGame:
			break;
		//END GAME
		case GUIState.EndGame:


			//TEXT
			if(!isTimeSet){
				timeEndGame = (int)(dataManager.getTemps());
				isTimeSet = true;
			}


		
			if(!dejapass){
				// Stored as a string so a later change to the total cannot alter what either panel
				// shows.
				TmpValTotal = string.Empty + dataManager.getTotalScore().ToString();
				dejapass = true;
			}
			// ENDGAME
			endGametitlegameov.text = "Mission Failed";
			endGameScore.text = (dataManager.getScore(false).ToString() + " m");
			endGameBonus.text = TmpValTotal +  " pts";

			if(!dejapass2){
				// The money text is set only on the first EndGame call, so later calls leave the
				// earned amount as it was.
				endGameTotal.text = (dataManager.getMoneyEarned().ToString() + " $");
				dejapass2 = true;
			}


			endGameTime.text = timeEndGame+ " secs";
			endGameRecord.text =  PlayerPrefs.GetInt("HighScore").ToString() + " m";


			activateObject(endGamePanel, true);

			// The badge appears only when the score is strictly above the saved HighScore; an
			// equal score hides it.
			if (PlayerPrefs.GetInt("HighScore") < dataManager.getScore(false)) {
				activateObject(bestrecord, true);
			} else {
				activateObject(bestrecord, false);
			}

			desactivIngame();
			break;
			//PAUSE
		case GUIState.Pause:
			activateObject(pausePanel, true);
			break;
			// WIN AU TERMINUS
		case GUIState.Win:
			//TEXT

			if(!isTimeSet){
				timeEndGame = (int)(dataManager.getTemps());
				isTimeSet = true;
			}


			
			if(!dejapass){
				TmpValTotal = string.Empty + dataManager.getTotalScore().ToString();
				dejapass = true;
			}

			// ENDGAME
			endGametitleWin.text = "Mission Success";
			endGameScoreW.text = (dataManager.getScore(false).ToString() + " m");
			endGameBonusW.text = TmpValTotal +  " pts";

			if(!dejapass3){
				endGameTotalW.text = (dataManager.getMoneyEarned().ToString() + " $");
				dejapass3 = true;
			}



			endGameTimeW.text = timeEndGame+ " secs";
			endGameRecordW.text = PlayerPrefs.GetInt("HighScore").ToString() + " m";
			


			activateObject(winPanel, true);
			desactivIngame();
		
			// Both the player and the object tagged savePlayerCar must exist and carry a CarAudio
			// for both sounds to be stopped.
			GameObject savedCarPlayer = GameObject.FindWithTag ("savePlayerCar");
			this.getPlayC.GetComponent<CarAudio>().StopSound();
			savedCarPlayer.GetComponent<CarAudio>().StopSound();
			break;
			//COMBO
		case GUIState.Combo:
			activateObject(Combo, true);
			break;
			//VOIE OPPO
		case GUIState.VoieOppo:
			// Reads MissionOnRoad directly instead of the cached choixMiss, so the check is
			// current even before any toggle.
			if( PlayerPrefs.GetInt("MissionOnRoad") == 1)
				activateObject(bonusVoieOpposGameObj, true);
			break;
			//BONUS SPEED

		case GUIState.maxVit:
			activateObject(bonusMaxViteGameObj, true);
			break;
		}

	}

	//Deactivate Combo UI
	public void desactivCombo()
	{
		// Hiding also goes through activateObject, so it refreshes the cached PlayerPrefs choices.
		activateObject(Combo, false);
	}
	public void desactivObjectifMiss()
	{
		activateObject(objectMOn, false);
	}
	public void desactivCount()
	{
		activateObject(countGaMO, false);
	}
	public void desactivVoieOppo()
	{
		activateObject(bonusVoieOpposGameObj, false);
	}
	public void desactivMaxVit()
	{
		activateObject(bonusMaxViteGameObj, false);
	}

	public void desactivIngame()
	{
		// Uses SetActive directly, so unlike activateObject it does not reload the cached choices.
		inGamePanel.SetActive(false);
	}
	public void activIngame()
	{
		inGamePanel.SetActive(true);
	}

	/// <summary>
	/// Recurses through all descendants but leaves obj's own layer unchanged.
	/// </summary>
	void changeLayers(Transform obj, int layer)
	{
		foreach (Transform child in obj)
		{
			child.gameObject.layer = layer;
			changeLayers(child, layer);
		}
	}

	void activateWidget(Behaviour widget, bool activate)
	{
		// Toggles the widget's whole GameObject, not just the component.
		widget.gameObject.SetActive (activate);
	}

}
