using UnityEngine;

/// <summary>
/// Calcule les frames par seconde ) utilité Debug
/// </summary>
public class CalCulRealFPS : MonoBehaviour {
	
	public float updateInterval = 0.5F;
	
	private float accum   = 0; // FPS accumulated over the interval
	private float frames  = 0; // Frames drawn over the interval
	private float timeleft; // Left time for current interval
	
	void Start()
	{
		// The first readout appears after one full interval.
		timeleft = updateInterval;
	}
	
	void Update()
	{
		timeleft -= Time.deltaTime;
		// This averages per-frame rates, not frames over elapsed time. At timeScale 0 the reading
		// is 0.
		accum += Time.deltaTime > 0 ? Time.timeScale/Time.deltaTime : 0;
		++frames;
		
		// Interval ended - update GUI text and start new interval
		if( timeleft <= 0.0 )
		{
			// display two fractional digits (f2 format)
			GetComponent<UILabel>().text = "" + (accum/frames).ToString("f2") + "fps";
			timeleft = updateInterval;
			accum = 0.0F;
			frames = 0;
		}
	}
}
