/*
 * On click, sends an analytics event in the ButtonClick category with this object's nameEvent and
 * messageEvent.
 */
using UnityEngine;

public class GoogleanalyticsButton : MonoBehaviour {

    public string nameEvent;
    public string messageEvent;

	void OnClick()
    {
        SA_Singleton<AndroidGoogleAnalytics>.instance.SendEvent(GoogleAnalyticsManager.ButtonClick, nameEvent, messageEvent);
    }

}
