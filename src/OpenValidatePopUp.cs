/*
 * Opens the popup in selection mode for this button's item manager. activateSelection hands the
 * manager to the validate button before controlItemUnlocked runs, and failValidate is set on the
 * close button.
 */
using UnityEngine;

public class OpenValidatePopUp : MonoBehaviour {

    public PopupGarage popUp;
    public ItemManager itemManager;

    public void OnClick()
    {
        popUp.setItemManager(itemManager);
        popUp.gameObject.SetActive(true);
        popUp.desactivateAllGUI();
        popUp.activateSelection();
        popUp.buttonCloseValidatePopup.failValidate = true;
        popUp.selectValidateButton.controlItemUnlocked();
    }
}
