/*
 * Wraps the Android AdMob controller singleton in static calls that create, show and hide nine
 * banner slots, one field per slot: six BANNER-size slots at the corners and the top and bottom
 * centres, one placed by two numbers instead of an anchor, and two SMART_BANNER slots at top and
 * bottom centre. Initialisation passes the unit ID to the controller's Init, and every Create call
 * goes through the same AndroidAdMobController.instance. Each Create method stores its banner and
 * hides it at once, so nothing appears until the matching Show runs. Show and Hide use the slot
 * field directly, so they need their Create call first; HideAll is the only method that checks for
 * null.
 */
using UnityEngine;

public static class AdMobManager {

	/// <summary>
	/// Each slot holds the last banner its Create method made; calling Create again replaces the
	/// reference, and the earlier banner is no longer reachable from this class.
	/// </summary>
	public static GoogleMobileAdBanner  bannerCustomPos;
	public static GoogleMobileAdBanner  bannerTopRight;
	public static GoogleMobileAdBanner  bannerTopMiddle;
	public static GoogleMobileAdBanner  bannerTopLeft;
	public static GoogleMobileAdBanner  bannerBotRight;
	public static GoogleMobileAdBanner  bannerBotMiddle;
	public static GoogleMobileAdBanner  bannerBotLeft;
	public static GoogleMobileAdBanner	smartBottom;
	public static GoogleMobileAdBanner	smartTop;
	
	public static void Initialisation(string idBanner)
	{
		AndroidAdMobController.instance.Init( idBanner );
	}
	
	/// <summary>
	/// Passes a new unit ID to the controller through SetBannersUnitID; the slot fields that
	/// already hold banners are left as they are.
	/// </summary>
	public static void ChangeIdBanner(string newIdBanner)
	{
		AndroidAdMobController.instance.SetBannersUnitID(newIdBanner);
	}
	
	public static void CreateBannerCustomPosition()
	{
		// Uses the overload that takes the numbers 300 and 100 in place of a TextAnchor.
		bannerCustomPos = AndroidAdMobController.instance.CreateAdBanner(300, 100, GADBannerSize.BANNER);
		// Hidden straight after creation so the banner stays off screen until
		// ShowBannerCustomPosition is called; every other Create method follows the same pattern.
		bannerCustomPos.Hide();
	}
	public static void ShowBannerCustomPosition()
	{
		bannerCustomPos.Show();
	}
	public static void HideBannerCustomPosition()
	{
		bannerCustomPos.Hide();
	}
	public static void CreateBannerTopLeft()
	{
		bannerTopLeft = AndroidAdMobController.instance.CreateAdBanner(TextAnchor.UpperLeft, GADBannerSize.BANNER);
		bannerTopLeft.Hide();
	}
	public static void ShowBannerTopLeft()
	{
		bannerTopLeft.Show();
	}
	public static void HideBannerTopLeft()
	{
		bannerTopLeft.Hide();
	}
	public static void CreateBannerTopMiddle()
	{
		bannerTopMiddle = AndroidAdMobController.instance.CreateAdBanner(TextAnchor.UpperCenter, GADBannerSize.BANNER);
		bannerTopMiddle.Hide();
	}
	public static void ShowBannerTopMiddle()
	{
		bannerTopMiddle.Show();
	}
	public static void HideBannerTopMiddle()
	{
		bannerTopMiddle.Hide();
	}
	public static void CreateBannerTopRight()
	{
		bannerTopRight = AndroidAdMobController.instance.CreateAdBanner(TextAnchor.UpperRight, GADBannerSize.BANNER);
		bannerTopRight.Hide();
	}
	public static void ShowBannerTopRight()
	{
		bannerTopRight.Show();
	}
	public static void HideBannerTopRight()
	{
		bannerTopRight.Hide();
	}
	public static void CreateBannerBotLeft()
	{
		bannerBotLeft = AndroidAdMobController.instance.CreateAdBanner(TextAnchor.LowerLeft, GADBannerSize.BANNER);
		bannerBotLeft.Hide();
	}
	public static void ShowBannerBotLeft()
	{
		bannerBotLeft.Show();
	}
	public static void HideBannerBotLeft()
	{
		bannerBotLeft.Hide();
	}
	public static void CreateBannerBotMiddle()
	{
		bannerBotMiddle = AndroidAdMobController.instance.CreateAdBanner(TextAnchor.LowerCenter, GADBannerSize.BANNER);
		bannerBotMiddle.Hide();
	}
	public static void ShowBannerBotMiddle()
	{
		bannerBotMiddle.Show();
	}
	public static void HideBannerBotMiddle()
	{
		bannerBotMiddle.Hide();
	}
	public static void CreateBannerBotRight()
	{
		bannerBotRight = AndroidAdMobController.instance.CreateAdBanner(TextAnchor.LowerRight, GADBannerSize.BANNER);
		bannerBotRight.Hide();
	}
	public static void ShowBannerBotRight()
	{
		bannerBotRight.Show();
	}
	public static void HideBannerBotRight()
	{
		bannerBotRight.Hide();
	}
	
	public static void CreateSmartBannerTop()
	{
		// SMART_BANNER size at the top centre, unlike the fixed BANNER size of the six anchored
		// slots.
		smartTop = AndroidAdMobController.instance.CreateAdBanner(TextAnchor.UpperCenter, GADBannerSize.SMART_BANNER);
		smartTop.Hide();
	}
	public static void ShowSmartBannerTop()
	{
		smartTop.Show();
	}
	public static void HideSmartBannerTop()
	{
		smartTop.Hide();
	}
	
	public static void CreateSmartBannerBottom()
	{
		smartBottom = AndroidAdMobController.instance.CreateAdBanner(TextAnchor.LowerCenter, GADBannerSize.SMART_BANNER);
		smartBottom.Hide();
	}
	public static void ShowSmartBannerBot()
	{
		smartBottom.Show();
	}
	public static void HideSmartBannerBot()
	{
		smartBottom.Hide();
	}

	/// <summary>
	/// Hides every slot that has been created and skips the null ones, so it can run before, after
	/// or between any mix of Create calls without throwing.
	/// </summary>
	public static void HideAll()
	{
		if(bannerCustomPos != null)
			bannerCustomPos.Hide();
		if(bannerTopRight != null)
			bannerTopRight.Hide();
		if(bannerTopMiddle != null)
			bannerTopMiddle.Hide();
		if(bannerTopLeft != null)
			bannerTopLeft.Hide();
		if(bannerBotRight != null)
			bannerBotRight.Hide();
		if(bannerBotMiddle != null)
			bannerBotMiddle.Hide();
		if(bannerBotLeft != null)
			bannerBotLeft.Hide();
		if(smartBottom != null)
			smartBottom.Hide();
		if(smartTop != null)
			smartTop.Hide();
	}


}
