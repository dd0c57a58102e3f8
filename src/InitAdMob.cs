/*
 * Initialises AdMob in Start with the interstitial id and either a single banner id or, when
 * multipleBanners is set, an array of five.
 */
using UnityEngine;

public class InitAdMob : MonoBehaviour
{
    public bool multipleBanners;
    public string idBanner; 
    public string idBannerGarage;
    public string idBannerMissions;
    public string idBannerSens;
    public string idBannerEndTop;
    public string idBannerEndBot;
    private string[] idBanners;

    public string idInterstitial = "YOUR_ADMOB_INTERSTITIAL_ID";

    private void Start()
    {
        if (multipleBanners)
        {
            // Order is fixed: idBannerGarage, idBannerMissions, idBannerSens, idBannerEndTop and
            // idBannerEndBot at indices 0 to 4. idBanner is ignored in this mode.
            idBanners = new string[5];
            idBanners[0] = idBannerGarage;
            idBanners[1] = idBannerMissions;
            idBanners[2] = idBannerSens;
            idBanners[3] = idBannerEndTop;
            idBanners[4] = idBannerEndBot;
            AdMob.Init(idBanners, idInterstitial);
        }
        else
        {
            AdMob.Init(idBanner, idInterstitial);
        }
    }
}
