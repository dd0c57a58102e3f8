/*
 * A popup with two modes, achat for buying and selection for validating. While it is open,
 * desactivateAllGUI hides the car and modification systems, and reactivateAllGUI brings them back.
 * setItemManager and setBuyType must be called before activateAchat or activateSelection, which
 * copy these values onto their buttons.
 */
using UnityEngine;

public class PopupGarage : MonoBehaviour {

    public CarSystem carSystem;
    public ModifSystem modifSystem;
	public GameObject achat;
	public Buy achatBuyButton;
	public UILabel labelBuyBackButton;
	public GameObject selection;
	public ValidateSelection selectValidateButton;
	public CloseValidatePopup buttonCloseValidatePopup;
	public BuyType buyType;
	private ItemManager itemManager;
    public bool buyUpgrade;
    
	public void setItemManager(ItemManager newItemManager)
	{
		itemManager = newItemManager;
	}
	
	public void setBuyType(BuyType newBuyType)
	{
		buyType = newBuyType;
	}
	
	public void desactivateAllGUI()
	{
		// The whole GameObjects are turned off, so their scripts stop updating until
		// reactivateAllGUI.
		carSystem.gameObject.SetActive(false);
		modifSystem.gameObject.SetActive(false);
	}
	
	public void reactivateAllGUI()
	{
		carSystem.gameObject.SetActive(true);
		modifSystem.gameObject.SetActive(true);
	}
	
	public void activateAchat()
	{
		// The two modes exclude each other: showing one hides the other.
		selection.SetActive(false);
		achatBuyButton.itemManager = itemManager;
		achatBuyButton.buyType = buyType;
		achatBuyButton.gameObject.SetActive(true);
		achat.SetActive(true);
	}

	public void activateSelection()
	{
		achat.SetActive(false);
		selectValidateButton.itemManager = itemManager;
		selectValidateButton.gameObject.SetActive(true);
		selection.SetActive(true);
	}
	
	public void desactivateAll()
	{
		achat.SetActive(false);
		selection.SetActive(false);
	}

    /// <summary>
    /// Only the buy type is passed on here; the buy button keeps its current itemManager, and the
    /// selection mode is not hidden.
    /// </summary>
    public void activateAchatUpgrades()
    {
        achatBuyButton.buyType = buyType;
        achatBuyButton.gameObject.SetActive(true);
        achat.SetActive(true);
    }
}
