// Stands in for the Android Native plug-in's event dispatching (addEventListener, removeEventListener, dispatch),
// the base of its services and dialogs. A small working replacement written from the callers.
using System.Collections.Generic;
using UnityEngine;

public class EventDispatcher : MonoBehaviour {

	private Dictionary<string, List<EventHandlerFunction>> listeners = new Dictionary<string, List<EventHandlerFunction>>();
	private Dictionary<string, List<DataEventHandlerFunction>> dataListeners = new Dictionary<string, List<DataEventHandlerFunction>>();

	// A listener already added for the event is not added a second time, so it runs once per dispatch.
	public void addEventListener(string eventName, EventHandlerFunction handler) {
		Add(listeners, eventName, handler);
	}

	public void addEventListener(string eventName, DataEventHandlerFunction handler) {
		Add(dataListeners, eventName, handler);
	}

	public void removeEventListener(string eventName, EventHandlerFunction handler) {
		if (listeners.ContainsKey(eventName)) {
			listeners[eventName].Remove(handler);
		}
	}

	public void removeEventListener(string eventName, DataEventHandlerFunction handler) {
		if (dataListeners.ContainsKey(eventName)) {
			dataListeners[eventName].Remove(handler);
		}
	}

	public void dispatch(string eventName) {
		dispatch(eventName, null);
	}

	// Listeners may remove themselves (or add others) while the event is dispatched: those called are the ones added before.
	public void dispatch(string eventName, object data) {
		if (listeners.ContainsKey(eventName)) {
			foreach (EventHandlerFunction handler in listeners[eventName].ToArray()) {
				handler();
			}
		}
		if (dataListeners.ContainsKey(eventName)) {
			CEvent e = new CEvent(eventName, data, this);
			foreach (DataEventHandlerFunction handler in dataListeners[eventName].ToArray()) {
				handler(e);
			}
		}
	}

	private static void Add<T>(Dictionary<string, List<T>> table, string eventName, T handler) {
		if (!table.ContainsKey(eventName)) {
			table[eventName] = new List<T>();
		}
		if (!table[eventName].Contains(handler)) {
			table[eventName].Add(handler);
		}
	}
}
