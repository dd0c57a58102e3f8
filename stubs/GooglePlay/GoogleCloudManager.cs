// Stands in for the Android Native plug-in's Google cloud save (GoogleCloudManager): it keeps the bytes written
// to each slot while signed in to Google Play and answers each write at once.
using System.Collections.Generic;
using UnityEngine;

public class GoogleCloudManager : SA_Singleton<GoogleCloudManager> {

	// The cloud slots: key -> bytes last written.
	public Dictionary<int, byte[]> states = new Dictionary<int, byte[]>();

	public void updateState(int stateKey, byte[] data) {
		Write("state_updated", stateKey, data, null);
	}

	public void resolveState(int stateKey, byte[] resolvedData, string resolvedVersion) {
		Write("state_resolved", stateKey, resolvedData, resolvedVersion);
	}

	private void Write(string eventName, int stateKey, byte[] data, string version) {
		bool ok = GooglePlayConnection.state == GPConnectionState.STATE_CONNECTED;
		if (ok) {
			states[stateKey] = data;
			Debug.Log("Google Cloud: slot " + stateKey + " saved (" + data.Length + " bytes)");
		} else {
			Debug.Log("Google Cloud: slot " + stateKey + " not saved, signed out");
		}
		dispatch(eventName, new GoogleCloudResult(ok, stateKey, ok ? data : null, version));
	}
}
