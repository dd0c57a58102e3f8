// Stand-in for NGUI's UIToggle: an on/off checkbox. A click flips it; each change runs onChange
// with UIToggle.current pointing at this toggle.
using System.Collections.Generic;
using UnityEngine;

public class UIToggle : MonoBehaviour {

	// The toggle whose onChange is running.
	public static UIToggle current;

	public List<EventDelegate> onChange = new List<EventDelegate>();

	bool mValue;

	public bool value {
		get { return mValue; }
		set {
			if (mValue == value) return;
			mValue = value;
			UIToggle previous = current;
			current = this;
			EventDelegate.Execute(onChange);
			current = previous;
		}
	}

	void OnClick() {
		if (enabled) value = !value;
	}
}
