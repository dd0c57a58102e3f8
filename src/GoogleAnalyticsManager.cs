/*
 * Starts Android Google Analytics tracking in Start. It also exposes ButtonClick, the category
 * string that GoogleanalyticsButton sends with its events.
 */
using UnityEngine;

public class GoogleAnalyticsManager : MonoBehaviour {

    [HideInInspector]
    public static string ButtonClick = "Button Click";

	//--------------------------------------
	// INITIALIZE
	//--------------------------------------
	
	public void Start() {
		InitAnalytics();
	}
	
	
	public void InitAnalytics() {
      
		SA_Singleton<AndroidGoogleAnalytics>.instance.StartTracking();
	}

}
