// Stands in for the Android Native plug-in's AdMob banner (GoogleMobileAdBanner): on screen from its creation
// until hidden; it keeps whether it is shown.
using UnityEngine;

public class GoogleMobileAdBanner {
	public int id;
	public string unitId;
	public string position;
	public GADBannerSize size;
	public bool IsVisible = true;

	public GoogleMobileAdBanner(int id, string unitId, string position, GADBannerSize size) {
		this.id = id;
		this.unitId = unitId;
		this.position = position;
		this.size = size;
	}

	public void Show() {
		if (!IsVisible) {
			IsVisible = true;
			Debug.Log("AdMob: banner " + id + " shown");
		}
	}

	public void Hide() {
		if (IsVisible) {
			IsVisible = false;
			Debug.Log("AdMob: banner " + id + " hidden");
		}
	}
}
