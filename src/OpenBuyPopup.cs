/*
 * Opens the buying popup for this button's item manager and buy type. Both values are set before
 * activateAchat, which copies them onto the buy button.
 */
using UnityEngine;

public class OpenBuyPopup : MonoBehaviour {

    public BuyType buyType;
    public PopupGarage popUp;
    public ItemManager itemManager;

    public void OnClick()
    {
        popUp.setItemManager(itemManager);
        popUp.setBuyType(buyType);
        popUp.gameObject.SetActive(true);
        popUp.desactivateAllGUI();
        popUp.activateAchat();
    }
}
