// Stands in for the Android Native plug-in's CEvent: what a listener added with addEventListener receives.

public class CEvent {
	public string name;
	public object data;
	public EventDispatcher dispatcher;

	public CEvent(string name, object data, EventDispatcher dispatcher) {
		this.name = name;
		this.data = data;
		this.dispatcher = dispatcher;
	}
}
