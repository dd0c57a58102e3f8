/*
 * In Start, sends nameView once as a screen view to Android Google Analytics.
 */
using UnityEngine;

public class GoogleAnalyticsScene : MonoBehaviour {

    public string nameView;

    void Start()
    {
        SA_Singleton<AndroidGoogleAnalytics>.instance.SendView(nameView);
    }

}
