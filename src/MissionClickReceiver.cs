/*
 * Handles a click on a mission button. It hides ads, saves the button's mission number (1 to 10)
 * under the PlayerPrefs key "SelectedMission", and loads the scene "Game_SceneParis". The next
 * scene can then read which mission was chosen.
 */
using UnityEngine;

public class MissionClickReceiver : MonoBehaviour
{
    /// <summary>
    /// Set per button, usually in the Inspector, and this value decides which number is saved.
    /// </summary>
    public MissionType missionType;

    public void OnClick()
    {
        // Runs before the switch, so ads are hidden even when missionType matches no case.
        AdMob.HideAll();
		
		switch(missionType)
		{
            case MissionType.Mission1:
                // The saved number is the mission's ordinal, with Mission1 saved as 1.
                PlayerPrefs.SetInt("SelectedMission", 1);
                                        
                // Every case loads this same scene, so only the saved number tells the missions
                // apart.
                Application.LoadLevel("Game_SceneParis");
                break;

            case MissionType.Mission2:
                PlayerPrefs.SetInt("SelectedMission", 2);

                Application.LoadLevel("Game_SceneParis");
                break;

            case MissionType.Mission3:
                PlayerPrefs.SetInt("SelectedMission", 3);

                Application.LoadLevel("Game_SceneParis");
                break;

            case MissionType.Mission4:
                PlayerPrefs.SetInt("SelectedMission", 4);

                Application.LoadLevel("Game_SceneParis");
                break;

            case MissionType.Mission5:
                PlayerPrefs.SetInt("SelectedMission", 5);

                Application.LoadLevel("Game_SceneParis");
                break;

            case MissionType.Mission6:
                PlayerPrefs.SetInt("SelectedMission", 6);

                Application.LoadLevel("Game_SceneParis");
                break;

            case MissionType.Mission7:
                PlayerPrefs.SetInt("SelectedMission", 7);

                Application.LoadLevel("Game_SceneParis");
                break;

            case MissionType.Mission8:
                PlayerPrefs.SetInt("SelectedMission", 8);

                Application.LoadLevel("Game_SceneParis");
                break;

            case MissionType.Mission9:
                PlayerPrefs.SetInt("SelectedMission", 9);

                Application.LoadLevel("Game_SceneParis");
                break;
				
			// This is the last handled value. With no default case, any other missionType saves
			// nothing and loads nothing.
			case MissionType.Mission10:
                PlayerPrefs.SetInt("SelectedMission", 10);

                Application.LoadLevel("Game_SceneParis");
                break;
        }
    }
}
