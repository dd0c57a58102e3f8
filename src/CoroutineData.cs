/*
 * Tracks a remaining duration, reduced by the time elapsed since startTime whenever it is
 * recalculated.
 */
using UnityEngine;

public class CoroutineData {

	public float startTime;
	public float duration;

	public CoroutineData()
	{
		duration = 0.0f;
		startTime = 0.0f;
	}
	
	public void calcuateNewDuration()
	{
		duration -= Time.time - startTime;
	}
}
