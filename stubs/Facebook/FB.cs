// Stands in for the Facebook SDK's dialogs (FB.Feed, FB.AppRequest), FBResult and Util.Log. A dialog is only kept
// and logged; the host closes it with FinishDialog, whose text goes to the dialog's callback.
using System.Collections.Generic;
using UnityEngine;

public delegate void FacebookDelegate(FBResult result);

public static class FB {

	// The dialog open on the device (null when none) and its callback.
	public static string openDialog;
	private static FacebookDelegate openCallback;

	public static void Feed(
		string toId = "",
		string link = "",
		string linkName = "",
		string linkCaption = "",
		string linkDescription = "",
		string picture = "",
		string mediaSource = "",
		string actionName = "",
		string actionLink = "",
		string reference = "",
		Dictionary<string, string[]> properties = null,
		FacebookDelegate callback = null) {
		Open("feed: " + linkName + " - " + linkCaption + " (" + link + ")", callback);
	}

	public static void AppRequest(
		string message,
		string[] to = null,
		List<object> filters = null,
		string[] excludeIds = null,
		int? maxRecipients = null,
		string data = "",
		string title = "",
		FacebookDelegate callback = null) {
		Open("app request: " + title + " - " + message, callback);
	}

	private static void Open(string dialog, FacebookDelegate callback) {
		openDialog = dialog;
		openCallback = callback;
		Debug.Log("Facebook: dialog " + dialog);
	}

	// Test: forgets a dialog left open by an earlier run.
	public static void Reset() {
		openDialog = null;
		openCallback = null;
	}

	// Host: the player closed the open dialog; resultText is the JSON the dialog answers with
	// (e.g. {"request":"1","to":["2"]} when sent, {"cancelled":true} when cancelled).
	public static void FinishDialog(string resultText) {
		if (openDialog == null) {
			Debug.Log("Facebook: no dialog open");
			return;
		}
		FacebookDelegate callback = openCallback;
		Debug.Log("Facebook: dialog closed: " + resultText);
		openDialog = null;
		openCallback = null;
		if (callback != null) {
			callback(new FBResult(resultText));
		}
	}
}

public class FBResult {
	public string Text;
	public string Error;

	public FBResult(string text, string error = null) {
		Text = text;
		Error = error;
	}
}

public static class Util {

	public static void Log(string message) {
		Debug.Log(message);
	}
}
