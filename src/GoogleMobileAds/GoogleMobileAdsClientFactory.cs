#if (UNITY_ANDROID || UNITY_IPHONE || UNITY_EDITOR) && !UNITY_MANAGED
using UnityEngine;
#endif
using GoogleMobileAds.Common;

namespace GoogleMobileAds
{
    // This class constructs the right type of GoogleMobileAds wrapper
    // based on the platform.
    class GoogleMobileAdsClientFactory
    {
        // Default constructor.
        public GoogleMobileAdsClientFactory()
        {
        }

        // Constructs a BannerClient based on the platform.
        internal static IGoogleMobileAdsBannerClient GetGoogleMobileAdsBannerClient(IAdListener listener)
        {
#if UNITY_ANDROID
				return new GoogleMobileAds.Android.AndroidBannerClient(listener);
#else
            return new GoogleMobileAds.Ios.IOSBannerClient(listener);
#endif
        }

        // Constructs an InterstitialClient based on the platform.
        internal static IGoogleMobileAdsInterstitialClient GetGoogleMobileAdsInterstitialClient(IAdListener listener)
        {
#if UNITY_ANDROID
				return new GoogleMobileAds.Android.AndroidInterstitialClient(listener);
#else
            return new GoogleMobileAds.Ios.IOSInterstitialClient(listener);
#endif
        }
    }
}
