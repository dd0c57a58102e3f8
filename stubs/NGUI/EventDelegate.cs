// Stand-in for NGUI's EventDelegate: one callback of a widget's event list (a popup list's or a
// toggle's onChange), and the helpers that fill such a list and run it.
using System.Collections.Generic;

public class EventDelegate {

	public delegate void Callback();

	Callback mCallback;

	public EventDelegate(Callback callback) {
		mCallback = callback;
	}

	public void Execute() {
		if (mCallback != null) mCallback();
	}

	// Adds the callback once: a callback already in the list is not added again.
	public static void Add(List<EventDelegate> list, Callback callback) {
		if (list == null || callback == null) return;
		for (int i = 0; i < list.Count; i++) {
			if (list[i].mCallback == callback) return;
		}
		list.Add(new EventDelegate(callback));
	}

	// Runs every callback of the list in order; a callback may change the list while it runs.
	public static void Execute(List<EventDelegate> list) {
		if (list == null) return;
		List<EventDelegate> copy = new List<EventDelegate>(list);
		for (int i = 0; i < copy.Count; i++) {
			copy[i].Execute();
		}
	}
}
