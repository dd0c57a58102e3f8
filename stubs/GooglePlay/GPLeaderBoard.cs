// Stands in for the Android Native plug-in's leaderboard and score types (GooglePlayManager.GetLeaderBoard,
// GetCurrentPlayerScore): a board keeps the player's best submitted score.

public class GPLeaderBoard {
	public string id;
	private long best;
	private bool hasScore;

	public GPLeaderBoard(string id) {
		this.id = id;
	}

	public void Submit(long score) {
		if (!hasScore || score > best) {
			best = score;
			hasScore = true;
		}
	}

	// The same best score for every time span and collection; 0 while the player has submitted none.
	public GPScore GetCurrentPlayerScore(GPBoardTimeSpan timeSpan, GPCollectionType collection) {
		return new GPScore(id, hasScore ? best : 0);
	}
}

public class GPScore {
	public string leaderboardId;
	public long score;

	public GPScore(string leaderboardId, long score) {
		this.leaderboardId = leaderboardId;
		this.score = score;
	}
}
