// Stands in for the AdColony video ads SDK (AdColony). No video comes from a server: the host makes one ready in a
// zone with FinishLoading, and ends the video playing with FinishVideo, which calls OnVideoFinished.
using System.Collections.Generic;
using UnityEngine;

public static class AdColony {

	public delegate void VideoFinishedDelegate(bool ad_was_shown);

	public static VideoFinishedDelegate OnVideoFinished;

	public static List<string> zones = new List<string>();
	// Zones with a video ready to show.
	public static List<string> ready = new List<string>();
	// The zone whose video is playing; null when none.
	public static string playing;
	public static int videosFinished;

	public static void Configure(string appVersion, string appId, string[] zoneIds) {
		zones = new List<string>(zoneIds);
		Debug.Log("AdColony: started (" + appId + "), zones " + string.Join(", ", zoneIds));
	}

	public static bool IsVideoAvailable(string zoneId) {
		return ready.Contains(zoneId);
	}

	public static void ShowVideoAd(string zoneId) {
		Play(zoneId, "video");
	}

	public static void ShowV4VC(bool popup, string zoneId) {
		Play(zoneId, popup ? "reward video (with pop-up)" : "reward video");
	}

	private static void Play(string zoneId, string kind) {
		if (!ready.Remove(zoneId)) {
			Debug.Log("AdColony: no video ready in " + zoneId);
			return;
		}
		playing = zoneId;
		Debug.Log("AdColony: " + kind + " playing in " + zoneId);
	}

	// Test: forgets the zones, videos and callback of an earlier run.
	public static void Reset() {
		OnVideoFinished = null;
		zones = new List<string>();
		ready = new List<string>();
		playing = null;
		videosFinished = 0;
	}

	// Host: a video has arrived for the zone.
	public static void FinishLoading(string zoneId) {
		if (!zones.Contains(zoneId)) {
			Debug.Log("AdColony: zone " + zoneId + " not configured");
			return;
		}
		if (!ready.Contains(zoneId)) {
			ready.Add(zoneId);
		}
		Debug.Log("AdColony: video ready in " + zoneId);
	}

	// Host: the video playing ends (shown: watched to the end).
	public static void FinishVideo(bool shown) {
		if (playing == null) {
			Debug.Log("AdColony: no video playing");
			return;
		}
		Debug.Log("AdColony: video in " + playing + (shown ? " finished" : " skipped"));
		playing = null;
		videosFinished++;
		if (OnVideoFinished != null) {
			OnVideoFinished(shown);
		}
	}
}
