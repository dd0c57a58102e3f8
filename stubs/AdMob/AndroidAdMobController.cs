// Stands in for the Android Native plug-in's AdMob (AndroidAdMobController): it keeps the banners made and their
// visibility, and one interstitial that is asked for, arrives when the host calls FinishInterstitialLoad, then is shown.
using System.Collections.Generic;
using UnityEngine;

public class AndroidAdMobController : SA_Singleton<AndroidAdMobController> {

	public string bannersUnitId;
	public string interstitialUnitId;
	public List<GoogleMobileAdBanner> banners = new List<GoogleMobileAdBanner>();
	public bool interstitialLoading;
	public bool interstitialLoaded;
	public int interstitialsShown;

	public void Init(string bannersUnitId) {
		this.bannersUnitId = bannersUnitId;
		Debug.Log("AdMob: started, banner unit " + bannersUnitId);
	}

	public void SetBannersUnitID(string bannersUnitId) {
		this.bannersUnitId = bannersUnitId;
	}

	public void SetInterstisialsUnitID(string interstitialUnitId) {
		this.interstitialUnitId = interstitialUnitId;
	}

	public GoogleMobileAdBanner CreateAdBanner(TextAnchor anchor, GADBannerSize size) {
		return AddBanner(new GoogleMobileAdBanner(banners.Count + 1, bannersUnitId, anchor.ToString(), size));
	}

	public GoogleMobileAdBanner CreateAdBanner(int x, int y, GADBannerSize size) {
		return AddBanner(new GoogleMobileAdBanner(banners.Count + 1, bannersUnitId, x + "," + y, size));
	}

	private GoogleMobileAdBanner AddBanner(GoogleMobileAdBanner banner) {
		banners.Add(banner);
		Debug.Log("AdMob: banner " + banner.id + " created at " + banner.position + " (" + banner.size + ") and shown");
		return banner;
	}

	// Asks for an interstitial; showing it is the caller's part, on "on_interstitial_ad_loaded".
	public void StartInterstitialAd() {
		LoadInterstitialAd();
	}

	public void LoadInterstitialAd() {
		if (interstitialLoading || interstitialLoaded) {
			return;
		}
		interstitialLoading = true;
		Debug.Log("AdMob: interstitial asked");
	}

	public void ShowInterstitialAd() {
		if (!interstitialLoaded) {
			Debug.Log("AdMob: no interstitial loaded, none shown");
			return;
		}
		interstitialLoaded = false;
		interstitialsShown++;
		Debug.Log("AdMob: interstitial shown");
		dispatch("on_interstitial_ad_opened");
	}

	// Host: the interstitial asked for has arrived.
	public void FinishInterstitialLoad() {
		if (!interstitialLoading) {
			Debug.Log("AdMob: no interstitial asked");
			return;
		}
		interstitialLoading = false;
		interstitialLoaded = true;
		Debug.Log("AdMob: interstitial loaded");
		dispatch("on_interstitial_ad_loaded");
	}
}
