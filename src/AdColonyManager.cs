using UnityEngine;

/// <summary>
/// Holds AdColony setup and pays the reward after a video ends; the last instance to wake becomes
/// the static instance.
/// </summary>
public class AdColonyManager : MonoBehaviour
{
    public static AdColonyManager instance;
    /// <summary>
    /// Amount granted per finished video; callers set it before playing an ad.
    /// </summary>
    public static int moneyToEarn;

    /// <summary>
    /// Awake is called when the script instance is being loaded.
    /// </summary>
    public void Awake()
    {
        instance = this;
    }

    /// <summary>
    /// Start is called just before any of the
    /// Update methods is called the first time.
    /// </summary>
    public void Start()
    {
        // Keys must be set before any EncryptedPlayerPrefs read or write, including the "Sticker"
        // balance below.
        EncryptedPlayerPrefs.keys = new string[]{"KEY_PLACEHOLDER_1", "KEY_PLACEHOLDER_2", "KEY_PLACEHOLDER_3", "KEY_PLACEHOLDER_4", "KEY_PLACEHOLDER_5"};

        AdColony.OnVideoFinished = OnVideoFinished;
        AdColony.Configure ("version:1.0,store:google", idApp, new string[] {idZone1, "YOUR_ADCOLONY_ZONE_ID_2" });
    }

	public static string idZone1 = "YOUR_ADCOLONY_ZONE_ID_1";
	public static string idApp = "YOUR_ADCOLONY_APP_ID";

    /// <summary>
    /// Does nothing when no video is ready for the zone, so no reward callback follows.
    /// </summary>
    public static void PlayAVideo (string zoneID) {
        if (AdColony.IsVideoAvailable (zoneID)) {
		    AdColony.ShowVideoAd(zoneID);
	    }
    }

    public static void PlayAVideoValueExchange(string zoneID)
    {
        if (AdColony.IsVideoAvailable(zoneID) ) {
            AdColony.ShowV4VC(true, zoneID);
        }
    }

	/// <summary>
	/// Pays moneyToEarn whether or not ad_was_shown is true, then refreshes the shop display.
	/// </summary>
	public static void OnVideoFinished(bool ad_was_shown)
    {
        int money = EncryptedPlayerPrefs.GetInt("Sticker");
        AndroidNative.showMessage(string.Empty, moneyToEarn +" $ earned");
        money += moneyToEarn;
        EncryptedPlayerPrefs.SetInt("Sticker", money);
        ShopManager.instance.UpdateMoney();
	}
}
