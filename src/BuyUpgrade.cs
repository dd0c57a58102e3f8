using UnityEngine;

/// <summary>
/// Buys the next level of one performance stat for the car held by UpgradeManager and saves the
/// level per car in PlayerPrefs.
/// </summary>
public class BuyUpgrade : MonoBehaviour {

	public UILabel message;
	public PopupGarage popUp;

	private UpgradeManager upgradeManager;
	private PlayerMoney playerMoney;
	private Upgrade selectedUpgrade;
	private Car car;
	
	//icons
	public GameObject iconValidAcceleration;
	public GameObject iconValidBracking;
	public GameObject iconValidDirection;
	public GameObject iconValidSpeed;

	// Use this for initialization
	void Start () {
		EncryptedPlayerPrefs.keys = new string[]{"KEY_PLACEHOLDER_1", "KEY_PLACEHOLDER_2", "KEY_PLACEHOLDER_3", "KEY_PLACEHOLDER_4", "KEY_PLACEHOLDER_5"};
		
		upgradeManager = UpgradeManager.instance;
		playerMoney = PlayerMoney.instance;
	}
	
 
	
	/// <summary>
	/// Reloads the car's stats from the new saved level, then recomputes the displayed prices for
	/// that car.
	/// </summary>
	private void updateValues(){
		car.setStats();
		upgradeManager.setPricesAndValues(car);
	}
	
	private void OpenPopup() {
		popUp.gameObject.SetActive(true);
		popUp.desactivateAllGUI();
		popUp.activateAchatUpgrades();
	}
	
	public void GoBuyUpgrade(){
		selectedUpgrade = upgradeManager.getSelectedUpgrade();
		car = upgradeManager.getCar();
		
		//if the player doesn't have this car
		if(!car.isItemUnlocked()) { 
			return;
		}
		
		
		
		// Each case checks the level cap against that stat's level array, so all four arrays
		// decide how many levels exist.
		switch(selectedUpgrade.nameUpgrade){
		case NameUpgrade.Acceleration : 
			
			
			//if this upgrade is the last one
			if(selectedUpgrade.getActualLevel() >= car.getArrayFirstAcceleration().Length - 1){ return; }
			
			//if the player own enought money
			if(playerMoney.getPlayerMoney() >= selectedUpgrade.getPriceForNext()){
				//take money from the player
				playerMoney.setNewAmount(playerMoney.getPlayerMoney() - selectedUpgrade.getPriceForNext());
				//auguments level's index
				PlayerPrefs.SetInt(car.getName()+" lvlAcceleration", selectedUpgrade.getActualLevel() + 1);
				// Saved right away so a bought level survives a crash or quit.
				PlayerPrefs.Save();
				//updates values
				updateValues();
				//disable the icon
				iconValidAcceleration.SetActive(false);
			}
			break;
		case NameUpgrade.Bracking : 
		
		
			//if this upgrade is the last one
			if(selectedUpgrade.getActualLevel() >= car.lvlBracking.Length - 1){ return; }
			
			//if the player own enought money
			if(playerMoney.getPlayerMoney() >= selectedUpgrade.getPriceForNext()){
				//take money from the player
				playerMoney.setNewAmount(playerMoney.getPlayerMoney() - selectedUpgrade.getPriceForNext());
				//auguments level's index
				PlayerPrefs.SetInt(car.getName()+" lvlBracking", selectedUpgrade.getActualLevel() + 1);
				PlayerPrefs.Save();
				//updates values
				updateValues();
				//disable the icon
				iconValidBracking.SetActive(false);
			}
		break;
		
		
		case NameUpgrade.Direction : 
		
			//if this upgrade is the last one
			if(selectedUpgrade.getActualLevel() >= car.lvlDirection.Length - 1){ return; }
			
			//if the player own enought money
			if(playerMoney.getPlayerMoney() >= selectedUpgrade.getPriceForNext()){
				//take money from the player
				playerMoney.setNewAmount(playerMoney.getPlayerMoney() - selectedUpgrade.getPriceForNext());
				//auguments level's index
				PlayerPrefs.SetInt(car.getName()+" lvlDirection", selectedUpgrade.getActualLevel() + 1);
				PlayerPrefs.Save();
				//updates values
				updateValues();
				//disable the icon
				iconValidDirection.SetActive(false);
			}
		break;
		
		
		case NameUpgrade.Speed : 
		
			//if this upgrade is the last one
			if(selectedUpgrade.getActualLevel() >= car.lvlSpeed.Length - 1){ return; }
			
			//if the player own enought money
			if(playerMoney.getPlayerMoney() >= selectedUpgrade.getPriceForNext()){
				//take money from the player
				playerMoney.setNewAmount(playerMoney.getPlayerMoney() - selectedUpgrade.getPriceForNext());
				//auguments level's index
				PlayerPrefs.SetInt(car.getName()+" lvlSpeed", selectedUpgrade.getActualLevel() + 1);
				PlayerPrefs.Save();
				//updates values
				updateValues();
				//disable the icon
				iconValidSpeed.SetActive(false);
			}
		break;
		
		}
	}
	
	/// <summary>
	/// The click only opens the confirmation popup in upgrade mode; the purchase happens from Buy.
	/// </summary>
	public void OnClick() {
		//go have a look
		popUp.setBuyType(BuyType.Upgrade);
		OpenPopup();
		
	}
}
