// Stands in for the Android Native plug-in's SA_Singleton<T>: one service object per type, its GameObject made
// the first time instance is asked, kept across scene loads.
using UnityEngine;

public abstract class SA_Singleton<T> : EventDispatcher where T : MonoBehaviour {

	private static T _instance;

	// Destroying the object drops the service and what it kept; the next call makes a fresh one.
	public static T instance {
		get {
			if (_instance == null) {
				GameObject go = new GameObject(typeof(T).Name);
				DontDestroyOnLoad(go);
				_instance = go.AddComponent<T>();
			}
			return _instance;
		}
	}
}
