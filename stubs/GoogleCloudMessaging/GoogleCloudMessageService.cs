// Stands in for the Android Native plug-in's push messages (GoogleCloudMessageService). No message comes from a
// server: the host delivers one with ReceiveMessage; LoadLastMessage answers once a message is there.
using UnityEngine;

public class GoogleCloudMessageService : SA_Singleton<GoogleCloudMessageService> {

	public const string CLOUD_MESSAGE_SERVICE_REGISTRATION_FAILED = "cloud_message_service_registration_failed";
	public const string CLOUD_MESSAGE_SERVICE_REGISTRATION_RECIVED = "cloud_message_service_registration_recived";
	public const string CLOUD_MESSAGE_LOADED = "cloud_message_loaded";

	public string registrationId;
	// The last push message received; null while none has come.
	public string lastMessage;
	public bool loadAsked;

	// Nothing answers a registration here.
	public void RgisterDevice() {
		Debug.Log("GCM: device registration asked");
	}

	public void LoadLastMessage() {
		if (lastMessage == null) {
			loadAsked = true;
			Debug.Log("GCM: last message asked, none received yet");
			return;
		}
		Debug.Log("GCM: last message loaded: " + lastMessage);
		dispatch(CLOUD_MESSAGE_LOADED);
	}

	// Host: a push message arrives; it answers a LoadLastMessage still waiting.
	public void ReceiveMessage(string message) {
		lastMessage = message;
		Debug.Log("GCM: message received: " + message);
		if (loadAsked) {
			loadAsked = false;
			dispatch(CLOUD_MESSAGE_LOADED);
		}
	}
}
