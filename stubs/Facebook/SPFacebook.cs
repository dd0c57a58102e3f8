// Stands in for the Android Native plug-in's Facebook sign-in (SPFacebook). No account is asked: Login leaves the
// sign-in pending until the host answers it with FinishLogin.
using UnityEngine;

public class SPFacebook : SA_Singleton<SPFacebook> {

	public const string FACEBOOK_INITED = "facebook_inited";
	public const string AUTHENTICATION_SUCCEEDED = "authentication_succeeded";
	public const string AUTHENTICATION_FAILED = "authentication_failed";
	public const string USER_DATA_LOADED = "user_data_loaded";
	public const string USER_DATA_FAILED_TO_LOAD = "user_data_failed_to_load";

	private bool _isLoggedIn;
	public bool loginAsked;
	public FacebookUserInfo userInfo;

	public bool IsLoggedIn {
		get { return _isLoggedIn; }
	}

	public void Init() {
		Debug.Log("Facebook: started");
		dispatch(FACEBOOK_INITED);
	}

	public void Login(string scopes) {
		loginAsked = true;
		Debug.Log("Facebook: sign-in asked (" + scopes + ")");
	}

	// Host: the player's answer to the pending sign-in (true: signed in, false: refused).
	public void FinishLogin(bool signedIn) {
		if (!loginAsked) {
			Debug.Log("Facebook: no sign-in pending");
			return;
		}
		loginAsked = false;
		_isLoggedIn = signedIn;
		Debug.Log(signedIn ? "Facebook: signed in" : "Facebook: sign-in refused");
		dispatch(signedIn ? AUTHENTICATION_SUCCEEDED : AUTHENTICATION_FAILED);
	}

	public void Logout() {
		_isLoggedIn = false;
		userInfo = null;
		Debug.Log("Facebook: signed out");
	}

	public void LoadUserData() {
		if (_isLoggedIn) {
			userInfo = new FacebookUserInfo();
			Debug.Log("Facebook: user data loaded");
			dispatch(USER_DATA_LOADED);
		} else {
			Debug.Log("Facebook: user data asked while signed out");
			dispatch(USER_DATA_FAILED_TO_LOAD);
		}
	}
}

// The signed-in user; the stand-in knows nothing of them.
public class FacebookUserInfo {
	public FacebookProfileImageSize profileImageAsked;

	public void LoadProfileImage(FacebookProfileImageSize size) {
		profileImageAsked = size;
		Debug.Log("Facebook: profile picture (" + size + ") asked");
	}
}
