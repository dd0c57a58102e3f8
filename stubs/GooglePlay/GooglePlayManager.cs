// Stands in for the Android Native plug-in's Google Play games services (GooglePlayManager): it keeps the
// achievements unlocked and the best score submitted to each leaderboard while signed in, and answers from them.
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// loadAchievements fetches nothing and only reports whether the player is signed in, while the
/// plug-in's manager loads the account's achievements from the Google Play games service; here the
/// achievements and scores exist only as reported or submitted in this session.
/// </summary>
public class GooglePlayManager : SA_Singleton<GooglePlayManager> {

	public const string ACHIEVEMENTS_LOADED = "achievements_loaded";
	private const string SCORE_SUBMITED = "score_submited";

	// The account's achievements: those reported so far.
	public Dictionary<string, GPAchievement> achievements = new Dictionary<string, GPAchievement>();
	public Dictionary<string, GPLeaderBoard> leaderBoards = new Dictionary<string, GPLeaderBoard>();

	private static bool connected {
		get { return GooglePlayConnection.state == GPConnectionState.STATE_CONNECTED; }
	}

	public void loadAchievements() {
		GooglePlayResult result;
		if (connected) {
			result = new GooglePlayResult(true, "achievements loaded");
		} else {
			result = new GooglePlayResult(false, "not signed in to Google Play");
		}
		Debug.Log("Google Play: achievements load: " + result.message);
		dispatch(ACHIEVEMENTS_LOADED, result);
	}

	public GPAchievement GetAchievement(string id) {
		GPAchievement achievement;
		achievements.TryGetValue(id, out achievement);
		return achievement;
	}

	public void reportAchievementById(string id) {
		if (!connected) {
			Debug.Log("Google Play: achievement " + id + " not reported, signed out");
			return;
		}
		if (achievements.ContainsKey(id)) {
			return;
		}
		achievements[id] = new GPAchievement(id);
		Debug.Log("Google Play: achievement " + id + " unlocked");
	}

	public void submitScoreById(string leaderboardId, long score) {
		if (!connected) {
			Debug.Log("Google Play: score " + score + " for " + leaderboardId + " not submitted, signed out");
			dispatch(SCORE_SUBMITED, new GooglePlayResult(false, "not signed in to Google Play"));
			return;
		}
		GetLeaderBoard(leaderboardId).Submit(score);
		Debug.Log("Google Play: score " + score + " submitted to " + leaderboardId);
		dispatch(SCORE_SUBMITED, new GooglePlayResult(true, "score submitted"));
	}

	public GPLeaderBoard GetLeaderBoard(string leaderboardId) {
		if (!leaderBoards.ContainsKey(leaderboardId)) {
			leaderBoards[leaderboardId] = new GPLeaderBoard(leaderboardId);
		}
		return leaderBoards[leaderboardId];
	}

	public void showAchievementsUI() {
		if (!connected) {
			Debug.Log("Google Play: achievements screen asked while signed out, not shown");
			return;
		}
		Debug.Log("Google Play: achievements screen shown, " + achievements.Count + " unlocked");
	}

	public void showLeaderBoardsUI() {
		if (!connected) {
			Debug.Log("Google Play: leaderboards screen asked while signed out, not shown");
			return;
		}
		string text = "Google Play: leaderboards screen shown";
		foreach (GPLeaderBoard board in leaderBoards.Values) {
			text += "\n  " + board.id + ": " + board.GetCurrentPlayerScore(GPBoardTimeSpan.ALL_TIME, GPCollectionType.GLOBAL).score;
		}
		Debug.Log(text);
	}
}
