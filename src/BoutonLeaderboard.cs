/*
 * Shows scores on click. While Google Play is disconnected or unconfigured, it builds an offline
 * summary of the best distance, time, money and score stored in PlayerPrefs. Otherwise, it opens
 * the Google Play leaderboards screen.
 */
using UnityEngine;

public class BoutonLeaderboard : MonoBehaviour {

    public string idDistanceLeaderboard = "YOUR_LEADERBOARD_ID_DISTANCE";
    public string idTimeLeaderboard = "YOUR_LEADERBOARD_ID_TIME";
    public string idMoneyLeaderboard = "YOUR_LEADERBOARD_ID_MONEY";
    public string idScoreLeaderboard = "YOUR_LEADERBOARD_ID_SCORE";

	private string message;
    /// <summary>
    /// Hidden from the Inspector and refilled on each offline display, so these fields hold the
    /// last values shown.
    /// </summary>
    [HideInInspector]
	public int distance;
    [HideInInspector]
	public int time;
    [HideInInspector]
	public int money;
    [HideInInspector]
	public int score;

    void OnClick()
    {
        if (GooglePlayConnection.state == GPConnectionState.STATE_DISCONNECTED || GooglePlayConnection.state == GPConnectionState.STATE_UNCONFIGURED)
        {
            ShowOfflineScores();
        }
        else
        {
            ShowOnlineScores();
        }
    }

    private void ShowOnlineScores()
    {
        GooglePlayManager.instance.showLeaderBoardsUI();
    }

    private void ShowOfflineScores()
    {
        // Each HasKey check falls back to 0, the same value PlayerPrefs.GetInt gives for a missing
        // key.
        if (PlayerPrefs.HasKey("TopDistance"))
        {
            distance = PlayerPrefs.GetInt("TopDistance");
        }
        else
        {
            distance = 0;
        }

        if (PlayerPrefs.HasKey("TopTime"))
        {
            time = PlayerPrefs.GetInt("TopTime");
        }
        else
        {
            time = 0;
        }

        if (PlayerPrefs.HasKey("TopMoney"))
        {
            money = PlayerPrefs.GetInt("TopMoney");
        }
        else
        {
            money = 0;
        }

        if (PlayerPrefs.HasKey("TopScore"))
        {
            score = PlayerPrefs.GetInt("TopScore");
        }
        else
        {
            score = 0;
        }

        // Example: TopDistance 1200 and no other keys gives "Distance : 1200 m", followed by time,
        // money and score lines of 0 with their s, $ and pts units.
        message = "Distance : " + distance.ToString() + " m\n" + "Time : " + time.ToString() + " s\n" +
            "Money : " + money.ToString() + " $\n" + "Score : " + score.ToString() + " pts\n";

        AndroidNative.showMessage("Offline Scores", message);
    }
}
