// Stand-in for NGUI's UIPopupList: a drop-down of strings. Choosing an item (setting value) runs
// onChange with UIPopupList.current pointing at this list.
using System.Collections.Generic;
using UnityEngine;

public class UIPopupList : MonoBehaviour {

	// The list whose onChange is running.
	public static UIPopupList current;

	public List<string> items = new List<string>();
	public List<EventDelegate> onChange = new List<EventDelegate>();

	string mValue;

	public string value {
		get { return mValue; }
		set {
			if (mValue == value) return;
			mValue = value;
			UIPopupList previous = current;
			current = this;
			EventDelegate.Execute(onChange);
			current = previous;
		}
	}
}
