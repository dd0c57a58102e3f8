/*
 * One upgrade button holding the price of its next level and its current level, both set by
 * UpgradeManager.setPricesAndValues. A click selects it in the UpgradeManager for any of the four
 * named kinds.
 */
using UnityEngine;

public class Upgrade : MonoBehaviour {

	int priceNextUpgrade;
	int levelUpgrade;
	public NameUpgrade nameUpgrade;
	public UpgradeManager upgradeManager; 

	/// <summary>
	/// This is 0 when the car is locked or the level is already the last one.
	/// </summary>
	public int getPriceForNext(){
		return priceNextUpgrade;
	}

	public int getActualLevel(){
		return levelUpgrade;
	}

	public void setValues(int newPrice, int newLevel){
		this.priceNextUpgrade = newPrice;
		this.levelUpgrade = newLevel;
	}
	
	public void OnClick(){
		switch (nameUpgrade) {
			case NameUpgrade.Acceleration:
				upgradeManager.setSelectedUpgrade(this);
				break;
			case NameUpgrade.Bracking:
				upgradeManager.setSelectedUpgrade(this);
				break;
			case NameUpgrade.Direction:
				upgradeManager.setSelectedUpgrade(this);
				break;
			case NameUpgrade.Speed:
				upgradeManager.setSelectedUpgrade(this);
				break;
			default:
				break;
		}
	}
}
