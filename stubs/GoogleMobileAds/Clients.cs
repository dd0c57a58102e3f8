// Stands in for the Google Mobile Ads plug-in's common interfaces and Android clients, as far as
// src/GoogleMobileAds/GoogleMobileAdsClientFactory.cs names them (nothing in src calls the factory).

namespace GoogleMobileAds.Common {

	public interface IAdListener {
	}

	public interface IGoogleMobileAdsBannerClient {
	}

	public interface IGoogleMobileAdsInterstitialClient {
	}
}

namespace GoogleMobileAds.Android {

	using GoogleMobileAds.Common;

	public class AndroidBannerClient : IGoogleMobileAdsBannerClient {
		public IAdListener listener;

		public AndroidBannerClient(IAdListener listener) {
			this.listener = listener;
		}
	}

	public class AndroidInterstitialClient : IGoogleMobileAdsInterstitialClient {
		public IAdListener listener;

		public AndroidInterstitialClient(IAdListener listener) {
			this.listener = listener;
		}
	}
}
