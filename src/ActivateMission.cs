/*
 * Enables this object's MissionManager only when the stored MissionOnRoad flag is nonzero; zero or
 * an unset key disables it.
 */
using UnityEngine;

public class ActivateMission : MonoBehaviour {

	void Start () 
    {
        if (PlayerPrefs.GetInt("MissionOnRoad") == 0)
        {
            GetComponent<MissionManager>().enabled = false;
        }
        else
        {
            GetComponent<MissionManager>().enabled = true;
        }
	}
}
