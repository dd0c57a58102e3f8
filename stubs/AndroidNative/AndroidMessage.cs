// Stands in for the Android Native plug-in's device dialogs (AndroidNative.showMessage, AndroidMessage): a dialog
// is only kept in a list and logged; the host closes it (CloseNewest), which raises its "complete" event.
using System.Collections.Generic;
using UnityEngine;

public class AndroidMessage : EventDispatcher {

	private static List<AndroidMessage> dialogs = new List<AndroidMessage>();

	// The dialogs open on the device, the newest last (those whose object is gone, e.g. after Engine.Reset, are dropped).
	public static List<AndroidMessage> open {
		get {
			dialogs.RemoveAll(dialog => dialog == null);
			return dialogs;
		}
	}

	public string title;
	public string message;

	public static AndroidMessage Create(string title, string message) {
		GameObject go = new GameObject("AndroidMessage");
		DontDestroyOnLoad(go);
		AndroidMessage dialog = go.AddComponent<AndroidMessage>();
		dialog.title = title;
		dialog.message = message;
		open.Add(dialog);
		Debug.Log("Android: dialog \"" + title + "\": " + message);
		return dialog;
	}

	// The player pressed the dialog's button: "complete" carries AndroidDialogResult.CLOSED.
	public void Close() {
		if (!dialogs.Remove(this)) {
			return;
		}
		Debug.Log("Android: dialog \"" + title + "\" closed");
		dispatch("complete", AndroidDialogResult.CLOSED);
		Destroy(gameObject);
	}

	// Host: closes the newest open dialog; false when none is open.
	public static bool CloseNewest() {
		if (open.Count == 0) {
			return false;
		}
		open[open.Count - 1].Close();
		return true;
	}
}

public static class AndroidNative {

	public static void showMessage(string title, string message) {
		AndroidMessage.Create(title, message);
	}
}
