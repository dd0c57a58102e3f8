// Stands in for the Google Play Games plug-in (GooglePlayGames.PlayGamesPlatform, BasicApi.OnStateLoadedListener):
// Activate makes it Social.Active; it keeps the bytes of each cloud slot and answers the listener at once.
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SocialPlatforms;
using GooglePlayGames.BasicApi;

namespace GooglePlayGames {

	public class PlayGamesPlatform : ISocialPlatform {

		public static bool DebugLogEnabled;

		private static PlayGamesPlatform sInstance;

		public Dictionary<int, byte[]> states = new Dictionary<int, byte[]>();

		public static PlayGamesPlatform Instance {
			get {
				if (sInstance == null) {
					sInstance = new PlayGamesPlatform();
				}
				return sInstance;
			}
		}

		public static PlayGamesPlatform Activate() {
			Social.Active = Instance;
			Debug.Log("Play Games: activated");
			return Instance;
		}

		// Test: forgets the slots of an earlier run (Activate makes a fresh platform).
		public static void Reset() {
			sInstance = null;
		}

		public void SignOut() {
			Debug.Log("Play Games: signed out");
		}

		public void UpdateState(int slot, byte[] data, OnStateLoadedListener listener) {
			states[slot] = data;
			Debug.Log("Play Games: slot " + slot + " saved (" + data.Length + " bytes)");
			listener.OnStateSaved(true, slot);
		}

		public void LoadState(int slot, OnStateLoadedListener listener) {
			byte[] data;
			bool found = states.TryGetValue(slot, out data);
			Debug.Log("Play Games: slot " + slot + (found ? " loaded" : " is empty"));
			listener.OnStateLoaded(found, slot, data);
		}
	}
}

namespace GooglePlayGames.BasicApi {

	public interface OnStateLoadedListener {
		void OnStateLoaded(bool success, int slot, byte[] data);
		byte[] OnStateConflict(int slot, byte[] local, byte[] server);
		void OnStateSaved(bool success, int slot);
	}
}
