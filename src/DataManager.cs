/*
 * Tracks one run's results and turns them into scores, coins and saved records. Awake publishes
 * the component as a static instance. Start sets the encryption keys, clears the counters and
 * loads the saved best time. Update picks up the player controller and its collision allowance
 * once it exists. Score comes from the controller's distance and time from the scene clock;
 * getTotalScore, getMoneyEarned and getTotalMoney build on these. saveResults writes records and
 * coins and forwards everything to the Google Play saving call.
 */
using UnityEngine;

public class DataManager : MonoBehaviour {

	/// <summary>
	/// Set in Awake; if several instances wake, the last one wins.
	/// </summary>
	public static DataManager instance;
	//distance
	public float scoreMult;
	float score = 0;
	public int collisions= 0;
	/// <summary>
	/// Seeded from the controller's maxCollisions and counted down by obstaclColliGui, while
	/// collisions counts up.
	/// </summary>
	public int collisionsConta = 0;
	StaticData staticData;
	PlayerController playerController;

	float distance = 0;

	public float temps;

	float oldTime = 0;
	float tmp;


	
	//bonus
	public int totalBonus
	{
		get;
		set;
	}

	int levelCoins { get; set; }


	public int comboInc { get; set; }

	public int nbBonusGet { get; set; }


	public bool onCombo { get; set; }

	public float comboMulti { get; set; }
	//bonus voie opo
	public float bonusVoieOpo { get; set; }
	//bonus max speed
	public float bonusMaxSpeed { get; set; }
	//use for bonusVoieOpo calcul
	public float tmpBonusvoieOpo { get; set; }

	public int bonusContreSens { get; set; }

	public bool Ia_1_done = false;
	public bool Ia_2_done = false;
	public bool Ia_3_done = false;

	public float multMoneyEarned = 1.0f;
	public int moneyEarned;
	public int playerMoney;
	public int totalMoney;

	public string idLeaderboard;

	public void Awake() {
		instance = this;
	}

	/// <summary>
	/// The keys array is assigned here, before getTotalMoney and saveResults use the encrypted
	/// store.
	/// </summary>
	public void Start() {
		//créer un tableau publique de string de mes clees de cryptage
		EncryptedPlayerPrefs.keys = new string[]{"KEY_PLACEHOLDER_1", "KEY_PLACEHOLDER_2", "KEY_PLACEHOLDER_3", "KEY_PLACEHOLDER_4", "KEY_PLACEHOLDER_5"};

		staticData = StaticData.instance;

		bonusMaxSpeed = 0.0f;

		comboInc = 0;
		//distance
		score = 0;
		levelCoins = 0;
		collisions = 0;
		totalBonus = 0;
		bonusVoieOpo = 0.0f;

		// PlayerPrefs.GetFloat yields 0 when no record exists, so the first run with any positive
		// time becomes the record.
		oldTime = PlayerPrefs.GetFloat("tempsRecord");
	}

	public void Update() {
		// The lookup retries every frame while null; collisionsConta is seeded only on the frame
		// the controller is found.
		if(playerController == null) {
			playerController = PlayerController.instance;
			collisionsConta = playerController.maxCollisions;
		}
	}



	public void addToScore(float amount) {
		score += amount * scoreMult;
	}

	/// <summary>
	/// Truncates the controller's distance, so 123.9 becomes 123; returns 0 until Update has found
	/// the controller.
	/// </summary>
	public int getScore(bool withMultiplier = false) {
		if(playerController == null) {
			return 0;
		}
		return (int)playerController.getDistanceTraveled();
	}

	public void obstaclColliGui(){
		collisionsConta--;
	}

	public void obstacleCollision() {
		collisions++;
	}

	public int getCollisionCount() {
		return collisions;
	}

	public void addToBonus(int amount, int multi) {
		totalBonus += amount + (multi);
	}

	public void delToBonus(int amount, int multi) {
		totalBonus -= amount;
	}

	public int getHighScore() {
		return PlayerPrefs.GetInt("HighScore");
	}

	/// <summary>
	/// Each call compares the current scene time with the record and saves a better one, e.g.
	/// record 40.0 and time 52.5 saves and returns 52.5.
	/// </summary>
	public float getHighTime() {

		tmp = getTemps ();
		if (tmp > oldTime) {
			oldTime = tmp;
			PlayerPrefs.SetFloat ("tempsRecord", oldTime);
		}
		return oldTime;
	}

	public int getPlayCount() {
		return PlayerPrefs.GetInt("PlayCount");
	}

	public int getTotalScore()
	{
		// Each term truncates separately: totalBonus 10, distance 90, bonusVoieOpo 7.9,
		// bonusMaxSpeed 3, comboInc 4 give 2 + 60 + 1 + 1 + 0 = 64.
		return   (totalBonus / 4) + (int)(getScore() / 1.5f) + ((int)bonusVoieOpo / 5) + ((int)bonusMaxSpeed / 2) + (comboInc /5) ;
	}

	public int getTotalBonus()
	{
		return totalBonus + (int)bonusVoieOpo + (int)bonusMaxSpeed ;
	}

	public int getMoneyEarned() {
		// A total score of 64 gives 64 / 4.3 = 14.88, stored and returned as 14.
		moneyEarned = (int)(getTotalScore() / 4.3f);

		return moneyEarned;
	}

	public int getTotalMoney() {
		// Only reads the stored balance and adds this run's earnings; nothing is written here.
		playerMoney = EncryptedPlayerPrefs.GetInt("Sticker");
		totalMoney = playerMoney + getMoneyEarned();

		return totalMoney;
	}

	/// <summary>
	/// Sticker becomes the stored balance plus earnings, so every call adds this run's earnings
	/// again.
	/// </summary>
	public void saveResults() {

		AdMob.ShowBannerEndBot ();
		AdMob.StartInterstitialAd ();
		//créer un highscore si le score actuel est plus grand que le highscore enregistré
		if(getScore() > getHighScore()) 
		{
			PlayerPrefs.SetInt("HighScore", getScore());
		}

		//on enregistre la somme d'argent gagné à la fin de la partie dans le tableau de cryptage
		EncryptedPlayerPrefs.SetInt ("Sticker", getTotalMoney ());

		//******** leaderBorad GooglePlay***********
		int score = getScore ();
		int totalScore = getTotalScore ();
		float mTime = getTemps ();
		int mCoin = getMoneyEarned ();
		int mTotalBonus = getTotalBonus ();

		// the offline scores keep the best of each
		PlayerPrefs.SetInt ("TopDistance", Mathf.Max (score, PlayerPrefs.GetInt ("TopDistance")));
		// The time is cast to int, so 52.9 seconds is kept as 52.
		PlayerPrefs.SetInt ("TopTime", Mathf.Max ((int)mTime, PlayerPrefs.GetInt ("TopTime")));
		PlayerPrefs.SetInt ("TopMoney", Mathf.Max (mCoin, PlayerPrefs.GetInt ("TopMoney")));
		PlayerPrefs.SetInt ("TopScore", Mathf.Max (totalScore, PlayerPrefs.GetInt ("TopScore")));

		GooglePlaySavingScoring.SaveAndScore (idLeaderboard, score, totalScore, mTime, mCoin, mTotalBonus);

		//******** leaderBorad GooglePlay***********
	}

	/// <summary>
	/// Bonuses, combo values and collisionsConta keep their values.
	/// </summary>
	public void reset() {
		score = 0;
		levelCoins = 0;
		collisions = 0;
	}

	public GameObject getCharacterPrefab(){
		return staticData.getCharacterPrefab(0);
	}

	public string getMissionDescription(MissionType missionType) {
		return staticData.getMissionDescription(missionType);
	}

	/// <summary>
	/// Time.timeSinceLevelLoad restarts at each scene load, so this measures the current level
	/// only.
	/// </summary>
	public float getTemps() 
	{
		temps = Time.timeSinceLevelLoad;

		return temps;
	}

	
}
