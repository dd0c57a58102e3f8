/*
 * Passes a fixed French invitation text to FB.AppRequest. The callback parses result.Text as a
 * JSON object and logs according to which key is present.
 */
using UnityEngine;
using System.Collections.Generic;
using Facebook.MiniJSON;


/// <summary>
/// Facebook invite button; InviteFriends sends the request, appRequestCallback reads its answer.
/// </summary>
public class BoutonInvite : MonoBehaviour {

	public void OnClick()
	{
		InviteFriends();
	}

	private void InviteFriends()
	{
		FB.AppRequest("Viens jouer avec moi !", callback: appRequestCallback);
	}	

	private void appRequestCallback(FBResult result) {
		if (result != null)
		{
			var responseObject = Json.Deserialize(result.Text) as Dictionary<string, object>;
			object obj = 0;
			// Only the presence of the keys matters, and obj's value is ignored. cancelled is
			// checked first, and an answer with neither key logs nothing.
			if (responseObject.TryGetValue ("cancelled", out obj))
			{
				Util.Log ("Request cancelled");
			}
			else if (responseObject.TryGetValue ("request", out obj))
			{
				Util.Log ("Request sent");
			}
		}
	}
}
