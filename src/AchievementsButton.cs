/*
 * Opens the Google Play achievements screen on click. The private loader registers for
 * ACHIEVEMENTS_LOADED and then requests the load. Its handler unhooks itself and shows a dialog:
 * either every achievement's fields or the error message.
 */
using UnityEngine;

public class AchievementsButton : MonoBehaviour {
	
	
	//--------------------------------------
	// PUBLIC METHODS
	//--------------------------------------
	
	public void OnClick() {
		GooglePlayManager.instance.showAchievementsUI();
	}
	
	
	private void loadAchievements() {
		GooglePlayManager.instance.addEventListener (GooglePlayManager.ACHIEVEMENTS_LOADED, OnAchievementsLoaded);
		GooglePlayManager.instance.loadAchievements ();
	}
	
	private void OnAchievementsLoaded(CEvent e) {
		string message = string.Empty;
		
		// The listener is removed before the result is read, so each registration handles exactly
		// one answer.
		GooglePlayManager.instance.removeEventListener (GooglePlayManager.ACHIEVEMENTS_LOADED, OnAchievementsLoaded);
		GooglePlayResult result = e.data as GooglePlayResult;
		if(result.isSuccess) {
			foreach(string key in GooglePlayManager.instance.achievements.Keys) {
				GPAchievement achievement = GooglePlayManager.instance.GetAchievement(key);
				
				// Fields are joined with no separator, so each achievement becomes one
				// run-together line ended by the newline below; each field is also logged on its
				// own.
				message+= achievement.id;  Debug.Log(achievement.id);
				message+= achievement.name;  Debug.Log(achievement.name);
				message+= achievement.description;  Debug.Log(achievement.description);
				message+= achievement.type;  Debug.Log(achievement.type);
				message+= achievement.state;  Debug.Log(achievement.state);
				message+= achievement.currentSteps;  Debug.Log(achievement.currentSteps);
				message+= achievement.totalSteps;  Debug.Log(achievement.totalSteps);
				message+= "\n";
			}
			
			AndroidNative.showMessage("Achievements Loaded", message);
		} else {
			AndroidNative.showMessage("Achievements Loaded error: ", result.message);
		}
	}
}
