using UnityEngine;

/// <summary>
/// Purchase button of the garage popup; buyType decides whether the click buys an item or hands off
/// to an upgrade purchase.
/// </summary>
public class Buy : MonoBehaviour {

	public UILabel message;
	public PopupGarage relativePopUp;
	public ItemManager itemManager;

	public BuyType buyType;
	public BuyUpgrade buyUpgrade; //the concerned upgrade

	private CarManager carManager;
	private PlayerMoney playerMoney;
	private int indexSelectedItem;
	private Item selectedItem;

	// Use this for initialization
	void Start () {
		// Key table shared by EncryptedPlayerPrefs; every script that sets it overwrites it with
		// the same five entries, so they must stay identical across scripts.
		EncryptedPlayerPrefs.keys = new string[]{"KEY_PLACEHOLDER_1", "KEY_PLACEHOLDER_2", "KEY_PLACEHOLDER_3", "KEY_PLACEHOLDER_4", "KEY_PLACEHOLDER_5"};
		
		carManager = CarManager.instance;
		playerMoney = PlayerMoney.instance;
		
	}
	
	public void BuyItem(){
		selectedItem = itemManager.getSelectedItem();
		
		//if the player want to by STICKER, WHEEL or COLOR of a car NOT unlocked
		if((buyType != BuyType.Car) && (!carManager.getCarVisible().isItemUnlocked())){
			message.text = "impossible to buy : car not unlocked !";
			gameObject.SetActive(false);
			return;
		}
		
		//if the player already bought the item
		if(selectedItem.isItemUnlocked()) { 
			message.text = "You already own this item !";
			relativePopUp.labelBuyBackButton.text = "Back";
			gameObject.SetActive(false);
			return;
		}
		
		//if the player own enought money
		if(playerMoney.getPlayerMoney() >= selectedItem.getPriceItem()){
			//add the car to the player inventory
			indexSelectedItem = carManager.getIndexSelectedItem();
			
			//take money from the player
			playerMoney.setNewAmount(playerMoney.getPlayerMoney() - selectedItem.getPriceItem());
			//unlock the car
			itemManager.unlockItem(indexSelectedItem);
			
			//reset the popup
			relativePopUp.reactivateAllGUI();
			relativePopUp.gameObject.SetActive(false);
		}
	}
	
	
	//for upgrading. uses an other script, int the car object
	private void GoBuyUpgrade(){
		buyUpgrade.GoBuyUpgrade();
		gameObject.SetActive(false);
		relativePopUp.reactivateAllGUI();
		relativePopUp.gameObject.SetActive(false);
	}
	
	
	public void OnClick() {
		
		// Upgrades go through BuyUpgrade, which handles its own levels and prices.
		if(buyType == BuyType.Upgrade){
			GoBuyUpgrade();
		}else{
			BuyItem();
		}
		
	}
}
