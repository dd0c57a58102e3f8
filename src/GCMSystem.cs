/*
 * Checks for a newer app build through Google Cloud Messaging. Awake hooks the registration and
 * message events, and Start asks for the last message. When the message arrives, the handler
 * unhooks itself and tests whether its text contains appVersion. If it does not, a dialog
 * announces an update, and closing the dialog opens the Google Play Store page. Registration
 * results are shown in a dialog and written to the log.
 */
using UnityEngine;

public class GCMSystem : MonoBehaviour {

    /// <summary>
    /// Set in the Inspector and compared as a plain substring of the received message text.
    /// </summary>
    public string appVersion;
	
	void Awake() {
		SA_Singleton<GoogleCloudMessageService>.instance.addEventListener (GoogleCloudMessageService.CLOUD_MESSAGE_SERVICE_REGISTRATION_FAILED, OnRegFailed);
		SA_Singleton<GoogleCloudMessageService>.instance.addEventListener (GoogleCloudMessageService.CLOUD_MESSAGE_SERVICE_REGISTRATION_RECIVED, OnRegstred);
		SA_Singleton<GoogleCloudMessageService>.instance.addEventListener (GoogleCloudMessageService.CLOUD_MESSAGE_LOADED, OnMessageLoaded);
	}

	void Start() {
		LoadLastMessage ();
	}
	
	
	//--------------------------------------
	// PUBLIC METHODS
	//--------------------------------------
	
	private void Reg() {
		SA_Singleton<GoogleCloudMessageService>.instance.RgisterDevice();
	}


	private void LoadLastMessage() {
		SA_Singleton<GoogleCloudMessageService>.instance.LoadLastMessage();
	}
	 
	
	
	//--------------------------------------
	// EVENTS
	//--------------------------------------
	
	private void OnRegFailed() {
		AndroidNative.showMessage("Reg Failed", "GCM Registration failed :(");
	}
	
	
	
	private void OnRegstred() {
		AndroidNative.showMessage("Regstred", "GCM REG ID: " + SA_Singleton<GoogleCloudMessageService>.instance.registrationId);
        Debug.Log("GCM REG ID: " + SA_Singleton<GoogleCloudMessageService>.instance.registrationId);
	}

	
	private void OnMessageLoaded() {
		
		bool newVersion = false;
		// Removed first, so any later message event does not raise the update dialog again.
		SA_Singleton<GoogleCloudMessageService>.instance.removeEventListener (GoogleCloudMessageService.CLOUD_MESSAGE_LOADED, OnMessageLoaded);
		

		// Example: appVersion "1.2" and a message reading "1.3" gives false, so the update dialog
		// appears; any message containing "1.2" counts as current.
		newVersion = SA_Singleton<GoogleCloudMessageService>.instance.lastMessage.Contains(appVersion);

		if (!newVersion) {
            AndroidMessage dialog = AndroidMessage.Create("New update available", "A new update is now available.\nRedirection to Google Play Store...");
			dialog.addEventListener ("complete", OnMessageClose);
		}
		
	}

    /// <summary>
    /// Unhooks the dialog listener before opening the store page, so the page opens once per
    /// dialog.
    /// </summary>
    private void OnMessageClose(CEvent e)
    {
        (e.dispatcher as AndroidMessage).removeEventListener ("complete", OnMessageClose);
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.Normerix.TrafficHighway&hl=en");
    }
}
