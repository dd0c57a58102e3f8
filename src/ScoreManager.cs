/*
 * Fills four labels with the player's best distance, time, money and score. When connected, the
 * values come from the Google Play leaderboards; otherwise they come from locally stored
 * PlayerPrefs. Start picks the source once, so the labels are not refreshed later in the scene.
 * Both paths fill the public fields before formatting them with unit suffixes, so other scripts
 * can read the same numbers.
 */
using UnityEngine;


public class ScoreManager : MonoBehaviour {
	public string idDistanceLeaderboard;
	public string idTimeLeaderboard;
	public string idMoneyLeaderboard;
	public string idScoreLeaderboard;
	public UILabel labelConnection;
	public UILabel labelDistance;
	public UILabel labelTime;
	public UILabel labelMoney;
	public UILabel labelScore;
	[HideInInspector] public long distance;
	[HideInInspector] public long time;
	[HideInInspector] public long money;
	[HideInInspector] public long score;
	
	void Start(){
		// Any state other than connected, including connecting, falls back to the local values.
		if(GooglePlayConnection.state != GPConnectionState.STATE_CONNECTED){
			ShowOfflineScores();
		}
		else{
			ShowOnlineScores();
		}
	}
	
	void ShowOnlineScores(){
		labelConnection.text = "Online";
		// Each lookup takes the current player's all-time entry in the global collection of the
		// configured board.
		distance = GooglePlayManager.instance.GetLeaderBoard (idDistanceLeaderboard).GetCurrentPlayerScore(GPBoardTimeSpan.ALL_TIME, GPCollectionType.GLOBAL).score;
		time = GooglePlayManager.instance.GetLeaderBoard (idTimeLeaderboard).GetCurrentPlayerScore(GPBoardTimeSpan.ALL_TIME, GPCollectionType.GLOBAL).score;
		money = GooglePlayManager.instance.GetLeaderBoard (idMoneyLeaderboard).GetCurrentPlayerScore(GPBoardTimeSpan.ALL_TIME, GPCollectionType.GLOBAL).score;
		score = GooglePlayManager.instance.GetLeaderBoard (idScoreLeaderboard).GetCurrentPlayerScore(GPBoardTimeSpan.ALL_TIME, GPCollectionType.GLOBAL).score;
		labelDistance.text = distance.ToString() + " m";
		labelTime.text = time.ToString() + " s";
		labelMoney.text = money.ToString() + " $";
		labelScore.text = score.ToString() + " pts";
	}
	
	void ShowOfflineScores(){
		labelConnection.text = "Offline";
		// A missing key gives 0, so a first launch shows 0 m, 0 s, 0 $ and 0 pts.
		if(PlayerPrefs.HasKey("TopDistance")){
			// PlayerPrefs returns an int, which widens into the long field.
			distance = PlayerPrefs.GetInt("TopDistance");
		}
		else{
			distance = 0;
		}
		if(PlayerPrefs.HasKey("TopTime")){
			time = PlayerPrefs.GetInt("TopTime");
		}
		else{
			time = 0;
		}
		if(PlayerPrefs.HasKey("TopMoney")){
			money = PlayerPrefs.GetInt("TopMoney");
		}
		else{
			money = 0;
		}
		if(PlayerPrefs.HasKey("TopScore")){
			score = PlayerPrefs.GetInt("TopScore");
		}
		else{
			score = 0;
		}
		labelDistance.text = distance.ToString() + " m";
		labelTime.text = time.ToString() + " s";
		labelMoney.text = money.ToString() + " $";
		labelScore.text = score.ToString() + " pts";
	}
}
