/*
 * Sets the key list that EncryptedPlayerPrefs uses at Start. On click, shows a Unity Ads video if
 * one is ready, adds 750 to the encrypted Sticker count and refreshes the shop's money display;
 * otherwise it asks the player to wait and click again.
 */
using UnityEngine;
using UnityEngine.Advertisements;

public class UnityadsLaunch : MonoBehaviour
{
    
    private void Start()
    {
        #pragma warning disable 618
        EncryptedPlayerPrefs.keys = new string[] { "KEY_PLACEHOLDER_1", "KEY_PLACEHOLDER_2", "KEY_PLACEHOLDER_3", "KEY_PLACEHOLDER_4", "KEY_PLACEHOLDER_5" };
    }

    
    private void OnClick()
    {
        if (Advertisement.isReady(null))
            {
                Advertisement.Show();
            AndroidNative.showMessage("thanks !", "You earn 750 pts");
            int nb = EncryptedPlayerPrefs.GetInt("Sticker");
            nb = nb + 750;
            EncryptedPlayerPrefs.SetInt("Sticker", nb);
            ShopManager.instance.UpdateMoney();
            }
            else
            {
            AndroidNative.showMessage("thanks !", "Wait loading video and reclick please");
            }
    
    }
}
