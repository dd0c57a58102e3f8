/*
 * On click, always opens the Google Play achievements screen. When the connection is disconnected
 * or unconfigured, it also shows a dialog. Closing that dialog unhooks the listener and connects,
 * through BoutonGPS's OnClick if one exists and directly through GooglePlayConnection otherwise.
 */
using UnityEngine;

public class BoutonAchievementSelectMode : MonoBehaviour {
	
	//--------------------------------------
	// PUBLIC METHODS
	//--------------------------------------
	
	public void OnClick() {
		if (GooglePlayConnection.state == GPConnectionState.STATE_DISCONNECTED || GooglePlayConnection.state == GPConnectionState.STATE_UNCONFIGURED) {
			AndroidMessage dialog = AndroidMessage.Create ("Google Play connection required", "To get Rankings you should connect to your google account first");
			dialog.addEventListener ("complete", OnMessageClose);
		} 
		
		GooglePlayManager.instance.showAchievementsUI();
	}


	//--------------------------------------
	// EVENTS
	//--------------------------------------

	private void OnMessageClose(CEvent e) {
		(e.dispatcher as AndroidMessage).removeEventListener ("complete", OnMessageClose);
        if (BoutonGPS.instance != null)
        { BoutonGPS.instance.OnClick(); }
        else
        {  GooglePlayConnection.instance.connect();  }
	}
	
}
