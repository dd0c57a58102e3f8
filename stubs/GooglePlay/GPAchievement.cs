// Stands in for the Android Native plug-in's GPAchievement: an achievement of the account, here one that was
// reported (unlocked); the stand-in knows no name or description beyond its id.

public class GPAchievement {
	public string id;
	public string name;
	public string description = string.Empty;
	public GPAchievementType type = GPAchievementType.TYPE_STANDARD;
	public GPAchievementState state = GPAchievementState.STATE_UNLOCKED;
	public int currentSteps;
	public int totalSteps;

	public GPAchievement(string id) {
		this.id = id;
		name = id;
	}
}
