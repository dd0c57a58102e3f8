// Stands in for Unity Ads (UnityEngine.Advertisements.Advertisement). No ad comes from a server: after Initialize the
// host makes one ready with FinishLoading; Show shows it and uses it up.

namespace UnityEngine.Advertisements {

	public static class Advertisement {

		public static string gameId;
		public static bool ready;
		public static int shown;

		public static void Initialize(string gameId) {
			Advertisement.gameId = gameId;
			Debug.Log("Unity Ads: started (" + gameId + ")");
		}

		public static bool isReady(string zoneId) {
			return ready;
		}

		public static void Show() {
			if (!ready) {
				Debug.Log("Unity Ads: no ad ready, none shown");
				return;
			}
			ready = false;
			shown++;
			Debug.Log("Unity Ads: ad shown");
		}

		// Test: forgets an earlier run.
		public static void Reset() {
			gameId = null;
			ready = false;
			shown = 0;
		}

		// Host: an ad has arrived (only once Initialize was called).
		public static void FinishLoading() {
			if (gameId == null) {
				Debug.Log("Unity Ads: not started");
				return;
			}
			ready = true;
			Debug.Log("Unity Ads: ad ready");
		}
	}
}
