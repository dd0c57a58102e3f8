/*
 * Reports a finished run to Google Play: achievements, four leaderboards and two cloud state keys.
 * SaveAndScore copies its arguments into static fields, then starts three steps in order. The
 * achievement step waits for an achievements_loaded event before comparing the stored fields with
 * fixed thresholds, so it reads whatever the fields hold when that event arrives. Scores are
 * submitted straight away. UpdateState writes the sticker value to key 0 and the player level to
 * key 1 as UTF-8 text.
 */
using System.Text;  
using UnityEngine;

public static class GooglePlaySavingScoring {
	
	private static string idLeaderboard;
	private static int distance;
	private static int score;
	/// <summary>
	/// Compared with the time thresholds as a float, so 29.9 misses the first one. It is truncated
	/// to int for the survival leaderboard, so 59.9 is posted as 59.
	/// </summary>
	private static float time;
	private static int money;
	private static int bonus;
	/// <summary>
	/// Leaderboard ids used by postScoreToLeaderboard, one for each posted value.
	/// </summary>
	private static string idSurvivalLeaderboard = "LEADERBOARD_SURVIVAL_ID";
	private static string idDistanceLeaderboard = "LEADERBOARD_DISTANCE_ID";
	private static string idMoneyLeaderboard = "LEADERBOARD_MONEY_ID";
	private static string idHighscoreLeaderboard = "LEADERBOARD_HIGHSCORE_ID";

	/// <summary>
	/// Calling this again before achievements_loaded fires overwrites the fields that the pending
	/// check will read.
	/// </summary>
	public static void SaveAndScore(string leaderboardId,int playerDistance, int playerScore, float survivalTime, int moneyEarned, int bonusTotal) {
		idLeaderboard = leaderboardId;
		distance = playerDistance;
		score = playerScore;
		time = survivalTime;
		money = moneyEarned;
		bonus = bonusTotal;

		UnlockAchievements ();
		postScoreToLeaderboard ();
		SaveData ();
	}

	private static void UnlockAchievements() {
		loadAchievements ();
	}

	private static void SaveData () {
		UpdateState ();
	}


	private static void loadAchievements() {
		// Added without a prior remove. OnAchievementsLoaded removes it when the first event
		// arrives, making it a one-shot listener for each loadAchievements call.
		GooglePlayManager.instance.addEventListener ("achievements_loaded", OnAchievementsLoaded);
		GooglePlayManager.instance.loadAchievements ();	
	}

	private static void OnAchievementsLoaded(CEvent e) {
		GooglePlayManager.instance.removeEventListener ("achievements_loaded", OnAchievementsLoaded);
		
		
		GooglePlayResult response = e.data as GooglePlayResult;
		// On failure, no achievement is checked for this run, and the message is shown in a native
		// dialog.
		if(response.isSuccess) {	
			CheckAchievements();
		} else {
			AndroidNative.showMessage("Achievments Loaded error: ", response.message);
		}
	}

	/// <summary>
	/// Each check is independent and cumulative: every threshold reached is reported, including
	/// ones reached in earlier runs. For example, distance 2500 reports the first two distance
	/// achievements, and time 100 reports Time1 and Time2.
	/// </summary>
	private static void CheckAchievements() {
		
		//Distance
		unlockOneKilometer();
		unlockTwoKilometers();
		unlockThreeKilometers();
		unlockFourKilometers();
		unlockFiveKilometers();
		
		//Bonus
		unlockBonus1();
		unlockBonus2();
		unlockBonus3();
		unlockBonus4();
		unlockBonus5();
		
		//Score
		unlockScore1();
		unlockScore2();
		unlockScore3();
		unlockScore4();
		unlockScore5();
		
		//Money
		unlockMoney1();
		unlockMoney2();
		unlockMoney3();
		unlockMoney4();
		unlockMoney5();
		
		//Time
		unlockTime1();
		unlockTime2();
		unlockTime3();
		unlockTime4();
		unlockTime5();
		unlockTime6();
	}

	private static void unlockOneKilometer() {
		
		// Distance tiers step by 1000 metres of the distance field.
		if(distance >= 1000)
			GooglePlayManager.instance.reportAchievementById ("ACHIEVEMENT_DISTANCE_1_ID");
	}

	private static void unlockTwoKilometers() {
		
		if(distance >= 2000)
			GooglePlayManager.instance.reportAchievementById ("ACHIEVEMENT_DISTANCE_2_ID");
	}

	private static void unlockThreeKilometers() {
		
		if(distance >= 3000)
			GooglePlayManager.instance.reportAchievementById ("ACHIEVEMENT_DISTANCE_3_ID");
	}

	private static void unlockFourKilometers() {
		
		if(distance >= 4000)
			GooglePlayManager.instance.reportAchievementById ("ACHIEVEMENT_DISTANCE_4_ID");
	}

	private static void unlockFiveKilometers() {
		
		if(distance >= 5000)
			GooglePlayManager.instance.reportAchievementById ("ACHIEVEMENT_DISTANCE_5_ID");
	}

	private static void unlockSixKilometers() {
		
		if(distance >= 6000)
			GooglePlayManager.instance.reportAchievementById ("ACHIEVEMENT_DISTANCE_6_ID");
	}

	private static void unlockSevenKilometers() {
		
		if(distance >= 7000)
			GooglePlayManager.instance.reportAchievementById ("ACHIEVEMENT_DISTANCE_7_ID");
	}

	private static void unlockEightKilometers() {
		
		if(distance >= 8000)
			GooglePlayManager.instance.reportAchievementById ("ACHIEVEMENT_DISTANCE_8_ID");
	}

	private static void unlockNineKilometers() {
		
		if(distance >= 9000)
			GooglePlayManager.instance.reportAchievementById ("ACHIEVEMENT_DISTANCE_9_ID");
	}

	private static void unlockTenKilometers() {
		
		if(distance >= 10000)
			GooglePlayManager.instance.reportAchievementById ("ACHIEVEMENT_DISTANCE_10_ID");
	}

	private static void unlockBonus1() {

		// Bonus, score and money thresholds double from 1000 to 16000, so a value of 5000 reaches
		// the first three tiers.
		if(bonus >= 1000)
			GooglePlayManager.instance.reportAchievementById ("ACHIEVEMENT_BONUS_1_ID");
	}

	private static void unlockBonus2() {

		if(bonus >= 2000)
			GooglePlayManager.instance.reportAchievementById ("ACHIEVEMENT_BONUS_2_ID");
	}

	private static void unlockBonus3() {

		if(bonus >= 4000)
			GooglePlayManager.instance.reportAchievementById ("ACHIEVEMENT_BONUS_3_ID");
	}

	private static void unlockBonus4() {

		if(bonus >= 8000)
			GooglePlayManager.instance.reportAchievementById ("ACHIEVEMENT_BONUS_4_ID");
	}

	private static void unlockBonus5() {

		if(bonus >= 16000)
			GooglePlayManager.instance.reportAchievementById ("ACHIEVEMENT_BONUS_5_ID");
	}

	private static void unlockScore1() {

		if(score >= 1000)
			GooglePlayManager.instance.reportAchievementById ("ACHIEVEMENT_SCORE_1_ID");
	}

	private static void unlockScore2() {

		if(score >= 2000)
			GooglePlayManager.instance.reportAchievementById ("ACHIEVEMENT_SCORE_2_ID");
	}

	private static void unlockScore3() {

		if(score >= 4000)
			GooglePlayManager.instance.reportAchievementById ("ACHIEVEMENT_SCORE_3_ID");
	}

	private static void unlockScore4() {

		if(score >= 8000)
			GooglePlayManager.instance.reportAchievementById ("ACHIEVEMENT_SCORE_4_ID");
	}

	private static void unlockScore5() {

		if(score >= 16000)
			GooglePlayManager.instance.reportAchievementById ("ACHIEVEMENT_SCORE_5_ID");
	}

	private static void unlockMoney1() {

		if(money >= 1000)
			GooglePlayManager.instance.reportAchievementById ("ACHIEVEMENT_MONEY_1_ID");
	}

	private static void unlockMoney2() {

		if(money >= 2000)
			GooglePlayManager.instance.reportAchievementById ("ACHIEVEMENT_MONEY_2_ID");
	}

	private static void unlockMoney3() {

		if(money >= 4000)
			GooglePlayManager.instance.reportAchievementById ("ACHIEVEMENT_MONEY_3_ID");
	}

	private static void unlockMoney4() {

		if(money >= 8000)
			GooglePlayManager.instance.reportAchievementById ("ACHIEVEMENT_MONEY_4_ID");
	}

	private static void unlockMoney5() {

		if(money >= 16000)
			GooglePlayManager.instance.reportAchievementById ("ACHIEVEMENT_MONEY_5_ID");
	}

	private static void unlockTime1() {

		// Time thresholds double from 30 to 960.
		if(time >= 30)
			GooglePlayManager.instance.reportAchievementById ("ACHIEVEMENT_TIME_1_ID");
	}

	private static void unlockTime2() {

		if(time >= 60)
			GooglePlayManager.instance.reportAchievementById ("ACHIEVEMENT_TIME_2_ID");
	}

	private static void unlockTime3() {

		if(time >= 120)
			GooglePlayManager.instance.reportAchievementById ("ACHIEVEMENT_TIME_3_ID");
	}

	private static void unlockTime4() {

		if(time >= 240)
			GooglePlayManager.instance.reportAchievementById ("ACHIEVEMENT_TIME_4_ID");
	}

	private static void unlockTime5() {

		if(time >= 480)
			GooglePlayManager.instance.reportAchievementById ("ACHIEVEMENT_TIME_5_ID");
	}

	private static void unlockTime6() {

		if(time >= 960)
			GooglePlayManager.instance.reportAchievementById ("ACHIEVEMENT_TIME_6_ID");
	}

	private static void postScoreToLeaderboard() {
		// Removing first keeps a single registration when scores are posted on several runs; all
		// four submissions below share that listener.
		GooglePlayManager.instance.removeEventListener ("score_submited", OnScoreSubmited);
		GooglePlayManager.instance.addEventListener ("score_submited", OnScoreSubmited);
		// Submitted one after another with no wait between calls; each result arrives through
		// OnScoreSubmited.
		GooglePlayManager.instance.submitScoreById (idDistanceLeaderboard, distance);
		GooglePlayManager.instance.submitScoreById (idHighscoreLeaderboard, score);
		GooglePlayManager.instance.submitScoreById (idSurvivalLeaderboard, (int)time);
		GooglePlayManager.instance.submitScoreById (idMoneyLeaderboard, money);
	}
 
	private static void OnScoreSubmited(CEvent e) {
		GooglePlayResult response = e.data as GooglePlayResult;		
	}

	//--------------------------------------
	// CloudManager 
	//--------------------------------------


	private static void UpdateState () {
		// Each run adds the listeners again: those of an earlier run are removed first.
		GoogleCloudManager.instance.removeEventListener ("state_updated", OnStateUpdated);
		// state_loaded and state_resolved go to the same handler as state_updated; only conflicts
		// have their own handler.
		GoogleCloudManager.instance.removeEventListener ("state_loaded", OnStateUpdated);
		GoogleCloudManager.instance.removeEventListener ("state_resolved", OnStateUpdated);
		GoogleCloudManager.instance.removeEventListener ("state_conflict", OnStateConflict);
		GoogleCloudManager.instance.addEventListener ("state_updated", OnStateUpdated);
		GoogleCloudManager.instance.addEventListener ("state_loaded", OnStateUpdated);
		GoogleCloudManager.instance.addEventListener ("state_resolved", OnStateUpdated);
		GoogleCloudManager.instance.addEventListener ("state_conflict", OnStateConflict);
		
		// The sticker value comes from EncryptedPlayerPrefs and the level from plain PlayerPrefs.
		// Both are sent as decimal text, so level 12 becomes the two UTF-8 bytes of 12.
		string _StickerString = EncryptedPlayerPrefs.GetInt ("Sticker").ToString ();
		string _PlayerLevelString = PlayerPrefs.GetInt ("PlayerLevel").ToString ();

		UTF8Encoding encoding = new UTF8Encoding();
		
		byte[] _StickerBytes = encoding.GetBytes(_StickerString);
		byte[] _PlayerLevelBytes = encoding.GetBytes(_PlayerLevelString);

		// Anything reading these keys must parse UTF-8 decimal text, not a binary int.
		GoogleCloudManager.instance.updateState (0, _StickerBytes);
		GoogleCloudManager.instance.updateState (1, _PlayerLevelBytes);
	}
	
	private static void OnStateUpdated(CEvent e) {
  		GoogleCloudResult res = e.data as GoogleCloudResult;
	
		if(res.isSuccess) {
		}
	}
	
	private static void OnStateConflict(CEvent e) {
		
		GoogleCloudResult res = e.data as GoogleCloudResult;
		
		// Resolves using the key, data and version carried in the conflict result, passing them
		// straight back without merging.
		GoogleCloudManager.instance.resolveState (res.stateKey, res.stateData, res.resolvedVersion);
	}
}
