using UnityEngine;

/// <summary>
/// The Show and Hide methods use the banner fields, which only the string[] overload of Init
/// assigns.
/// </summary>
public static class AdMob
{
	static GoogleMobileAdBanner bannerGarage;
	static GoogleMobileAdBanner bannerMissions;
	static GoogleMobileAdBanner bannerSens;
	static GoogleMobileAdBanner bannerEndTop;
	static GoogleMobileAdBanner bannerEndBot;
	
	static bool IsInterstisialsAdReady;
	public static bool isInit = false;
	/// <summary>
	/// Counts interstitial attempts. With a frequency of 3, every third call to StartInterstitialAd
	/// starts a load.
	/// </summary>
	static int frequenceCount=0;
	static int frequenceInterstitial = 3; //Frequence à laquelle on intercale des pubs plein écran
	
	/// <summary>
	/// The first call sets up the ads. Each later call only counts as one interstitial attempt.
	/// </summary>
	public static void Init(string idBanner, string idInterstitial)
	{
		if(!isInit)
		{
			AdMobManager.Initialisation(idBanner);
			AdMobManager.CreateBannerTopRight ();
			AdMobManager.CreateBannerTopMiddle ();
			AdMobManager.CreateBannerBotMiddle ();
			AdMobManager.CreateSmartBannerBottom ();
			AdMobManager.CreateSmartBannerTop ();
			
			InitInterstitial (idInterstitial);
			isInit = true;
		}
		else
			StartInterstitialAd(); //Tentative de chargement d'une pub en fond
	}

	/// <summary>
	/// idBanners needs at least five entries. Each banner is created with the id that was set just
	/// before it.
	/// </summary>
	public static void Init(string[] idBanners, string idInterstitial)
	{
		if(!isInit)
		{
			AdMobManager.Initialisation(idBanners[0]);
			CreateBannerGarage();
			AdMobManager.ChangeIdBanner(idBanners[1]);
			CreateBannerMissions();
			AdMobManager.ChangeIdBanner(idBanners[2]);
			CreateBannerSens();
			AdMobManager.ChangeIdBanner(idBanners[3]);
			CreateBannerEndTop();
			AdMobManager.ChangeIdBanner(idBanners[4]);
			CreateBannerEndBot();
			
			InitInterstitial (idInterstitial);
			isInit = true;
		}
		else
			StartInterstitialAd(); //Tentative de chargement d'une pub en fond
	}
	
	/// <summary>
	/// The first attempt brings the counter from 0 to 1, so no load starts here yet. The listeners
	/// are added for later loads.
	/// </summary>
	private static void InitInterstitial(string idInterstitial)
	{
		//Initialisation de la publicité plein écran
		SA_Singleton<AndroidAdMobController>.instance.SetInterstisialsUnitID (idInterstitial);
		
		//On essaye de charger une publicité dans l'arrière plan, lorsqu'on la charge, la fonction OnInterstisialsLoaded(); est appellé
		StartInterstitialAd ();
		
		SA_Singleton<AndroidAdMobController>.instance.addEventListener("on_interstitial_ad_loaded", OnInterstisialsLoaded);
		SA_Singleton<AndroidAdMobController>.instance.addEventListener("on_interstitial_ad_opened", OnInterstisialsOpen);
	}
	
	#region PubFullScreen
	public static void StartInterstitialAd()
	{
		// Every call counts, even when no ad gets loaded.
		frequenceCount++; //on incrémente le compteur à chaque tentatives d'appels de pub plein écran

		if(frequenceCount>=frequenceInterstitial)//on vérifie si le compteur est supérieur à la fréquence à laquelle on souhaite activer les pubs
		{
			// Reset before the load starts, so the next load needs another full run of attempts.
			frequenceCount=0; //On réinitialise le compteur
			SA_Singleton<AndroidAdMobController>.instance.StartInterstitialAd ();
		}
	}
	
	private static void LoadInterstitialAd()
	{
		SA_Singleton<AndroidAdMobController>.instance.LoadInterstitialAd ();
	}
	
	public static void ShowInterstitialAd()
	{
		SA_Singleton<AndroidAdMobController>.instance.ShowInterstitialAd ();
	}
	
	/// <summary>
	/// Shows the ad as soon as it has loaded, so every load that starts ends in a full-screen ad.
	/// </summary>
	private static void OnInterstisialsLoaded () 
	{ 
		//On affiche la pub lorsqu'elle est chargée
		ShowInterstitialAd();
	}
	
	
	private static void OnInterstisialsOpen () 
	{ 
	}
	#endregion

	private static void CreateBannerGarage()
	{
		bannerGarage = SA_Singleton<AndroidAdMobController>.instance.CreateAdBanner( TextAnchor.UpperRight, GADBannerSize.BANNER );
	}
	public static void ShowBannerGarage()
	{
		bannerGarage.Show();
	}
	public static void HideBannerGarage()
	{
		bannerGarage.Hide();
	}
	
	private static void CreateBannerMissions()
	{
		bannerMissions = SA_Singleton<AndroidAdMobController>.instance.CreateAdBanner( TextAnchor.UpperCenter, GADBannerSize.BANNER );
	}
	public static void ShowBannerMissions()
	{
		bannerMissions.Show();
	}
	public static void HideBannerMissions()
	{
		bannerMissions.Hide();
	}
	
	private static void CreateBannerSens()
	{
		bannerSens = SA_Singleton<AndroidAdMobController>.instance.CreateAdBanner( TextAnchor.UpperCenter, GADBannerSize.BANNER );
	}
	public static void ShowBannerSens()
	{
		bannerSens.Show();
	}
	public static void HideBannerSens()
	{
		bannerSens.Hide();
	}
	
	private static void CreateBannerEndTop()
	{
		bannerEndTop = SA_Singleton<AndroidAdMobController>.instance.CreateAdBanner( TextAnchor.UpperCenter, GADBannerSize.SMART_BANNER );
	}
	public static void ShowBannerEndTop()
	{
		bannerEndTop.Show();
	}
	public static void HideBannerEndTop()
	{
		bannerEndTop.Hide();
	}
	
	private static void CreateBannerEndBot()
	{
		bannerEndBot = SA_Singleton<AndroidAdMobController>.instance.CreateAdBanner( TextAnchor.LowerCenter, GADBannerSize.SMART_BANNER );
	}
	public static void ShowBannerEndBot()
	{
		bannerEndBot.Show();
	}
	public static void HideBannerEndBot()
	{
		bannerEndBot.Hide();
	}
	
	/// <summary>
	/// Hides all five banners, so each of them must have been created first.
	/// </summary>
	public static void HideAll()
	{
		bannerGarage.Hide();
		bannerMissions.Hide();
		bannerSens.Hide();
		bannerEndTop.Hide();
		bannerEndBot.Hide();
	}
}
