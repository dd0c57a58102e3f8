// Stand-in for NGUI's TweenPosition: moves its object's local position from "from" to "to" over
// "duration" seconds of game time, then turns itself off (enabled = false).
using UnityEngine;

public class TweenPosition : MonoBehaviour {

	public Vector3 from;
	public Vector3 to;
	public float duration = 1f;

	float elapsed;

	// Turning the tween on again plays it again from the start.
	void OnEnable() {
		elapsed = 0f;
	}

	void Update() {
		elapsed += Time.deltaTime;
		float factor = (duration > 0f) ? elapsed / duration : 1f;
		if (factor > 1f) factor = 1f;
		transform.localPosition = Vector3.Lerp(from, to, factor);
		if (factor >= 1f) enabled = false;
	}
}
