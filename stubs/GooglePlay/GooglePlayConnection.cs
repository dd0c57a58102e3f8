// Stands in for the Android Native plug-in's Google Play sign-in (GooglePlayConnection). No account is asked:
// connect() leaves the sign-in pending until the host answers it with FinishConnect.
using UnityEngine;

public class GooglePlayConnection : SA_Singleton<GooglePlayConnection> {

	private GPConnectionState _state = GPConnectionState.STATE_DISCONNECTED;

	public static GPConnectionState state {
		get { return instance._state; }
	}

	public void connect() {
		if (_state == GPConnectionState.STATE_CONNECTED) {
			return;
		}
		_state = GPConnectionState.STATE_CONNECTING;
		Debug.Log("Google Play: sign-in asked");
	}

	public void disconnect() {
		_state = GPConnectionState.STATE_DISCONNECTED;
		Debug.Log("Google Play: signed out");
	}

	// Host: the player's answer to the pending sign-in (true: signed in, false: refused).
	public void FinishConnect(bool signedIn) {
		if (_state != GPConnectionState.STATE_CONNECTING) {
			Debug.Log("Google Play: no sign-in pending");
			return;
		}
		_state = signedIn ? GPConnectionState.STATE_CONNECTED : GPConnectionState.STATE_DISCONNECTED;
		Debug.Log(signedIn ? "Google Play: signed in" : "Google Play: sign-in refused");
	}
}
