/*
 * Opens the Google Play leaderboards on click. When the player is disconnected or unconfigured, it
 * also shows a message, and closing that message starts a sign-in.
 */
using UnityEngine;

public class RankingButton : MonoBehaviour {

	public void OnClick(){
		if(GooglePlayConnection.state == GPConnectionState.STATE_DISCONNECTED || GooglePlayConnection.state == GPConnectionState.STATE_UNCONFIGURED){
			AndroidMessage msg = AndroidMessage.Create("Google Play connection required", "To get Rankings you should connect to your google account first");
			msg.addEventListener("complete", OnMessageClose);
		}
		GooglePlayManager.instance.showLeaderBoardsUI();
	}

	void OnMessageClose(CEvent e){
		(e.dispatcher as AndroidMessage).removeEventListener("complete", OnMessageClose);
		// Signs in through the BoutonGPS button when one exists, and otherwise connects directly.
		if(BoutonGPS.instance != null){
			BoutonGPS.instance.OnClick();
		} else {
			GooglePlayConnection.instance.connect();
		}
	}
}
