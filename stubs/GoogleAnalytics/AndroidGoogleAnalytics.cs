// Stands in for the Android Native plug-in's Google Analytics (AndroidGoogleAnalytics): it keeps and logs the hits sent.
using System.Collections.Generic;
using UnityEngine;

public class AndroidGoogleAnalytics : SA_Singleton<AndroidGoogleAnalytics> {

	public bool tracking;
	public List<string> hits = new List<string>();

	public void StartTracking() {
		tracking = true;
		Debug.Log("Analytics: tracking started");
	}

	public void SendView(string screenName) {
		Send("view " + screenName);
	}

	public void SendEvent(string category, string action, string label) {
		Send("event " + category + " / " + action + " / " + label);
	}

	private void Send(string hit) {
		hits.Add(hit);
		Debug.Log("Analytics: " + hit);
	}
}
