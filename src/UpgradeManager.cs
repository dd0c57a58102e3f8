/*
 * Shows upgrade prices and stats for a car and tracks which of the four upgrades is selected.
 * setPricesAndValues reads each saved level from PlayerPrefs and fills the price label and Upgrade
 * button from the next entry of that car's price array. It then asks StatsManager to draw the
 * current and next-level values. setSelectedUpgrade shows the check icon of the chosen upgrade
 * only.
 */
using UnityEngine;

public class UpgradeManager : MonoBehaviour {

	public static UpgradeManager instance;

	public Upgrade upgradeAcceleration;
	public Upgrade upgradeBracking;
	public Upgrade upgradeDirection;
	public Upgrade upgradeSpeed;

	public StatsManager statsUpgrade;

	private Upgrade selectedUpgrade;
	private Car car;

	//texte des prix
	public UILabel labelAcceleration;
	public UILabel labelBracking;
	public UILabel labelDirection;
	public UILabel labelSpeed;

	//icone upgrade selected
	public GameObject iconValidAcceleration;
	public GameObject iconValidBracking;
	public GameObject iconValidDirection;
	public GameObject iconValidSpeed;

	public void Awake(){
		instance = this;
	}

	/// <summary>
	/// Works on the parameter, which hides the car field set by setCar.
	/// </summary>
	public void setPricesAndValues(Car car){
		statsUpgrade.setStats(car);
		// A locked car gets "LOCK" labels and zero price and level. setGhosts is only called in
		// the unlocked branch.
		if(!car.isItemUnlocked()){
			labelAcceleration.text = "LOCK";
			labelBracking.text = "LOCK";
			labelDirection.text = "LOCK";
			labelSpeed.text = "LOCK";
			upgradeAcceleration.setValues(0, 0);
			upgradeBracking.setValues(0, 0);
			upgradeDirection.setValues(0, 0);
			upgradeSpeed.setValues(0, 0);
		}
		else if(PlayerPrefs.HasKey(car.getName())){
			int lvlAccel = PlayerPrefs.GetInt(car.getName()+" lvlAcceleration");
			// The price shown is for level lvl+1. With 4 prices and level 3, 3+1 >= 4 gives
			// "maximum" and a price of 0. At level 1 the label shows priceAcceleration[2].
			if((lvlAccel+1) >= car.priceAcceleration.Length){
				labelAcceleration.text = "maximum";
				upgradeAcceleration.setValues(0, lvlAccel);
			}
			else{
				labelAcceleration.text = car.priceAcceleration[lvlAccel+1].ToString();
				upgradeAcceleration.setValues(car.priceAcceleration[lvlAccel+1], lvlAccel);
			}
			
			int lvlBracking = PlayerPrefs.GetInt(car.getName()+" lvlBracking");
			if((lvlBracking+1) >= car.priceBracking.Length){
				labelBracking.text = "maximum";
				 upgradeBracking.setValues(0, lvlBracking);
				
			}
			else{
				labelBracking.text = car.priceBracking[lvlBracking+1].ToString();
				 upgradeBracking.setValues(car.priceBracking[lvlBracking+1], lvlBracking);
			}

			int lvlDirection = PlayerPrefs.GetInt(car.getName()+" lvlDirection");
			if((lvlDirection+1) >= car.priceDirection.Length){
				labelDirection.text = "maximum";
				upgradeDirection.setValues(0, lvlDirection);
			}
			else{
				labelDirection.text = car.priceDirection[lvlDirection+1].ToString();
				upgradeDirection.setValues(car.priceDirection[lvlDirection+1], lvlDirection);
			}

			int lvlSpeed = PlayerPrefs.GetInt(car.getName()+" lvlSpeed");
			if((lvlSpeed+1) >= car.priceSpeed.Length){
				labelSpeed.text = "maximum";
				upgradeSpeed.setValues(0, lvlSpeed);
			}
			else{
				labelSpeed.text = car.priceSpeed[lvlSpeed+1].ToString();
				upgradeSpeed.setValues(car.priceSpeed[lvlSpeed+1], lvlSpeed);
			}
			statsUpgrade.setGhosts(car);
		}
	}

	public void setCar(Car newCar){
		car = newCar;
	}

	public Car getCar(){
		return car;
	}

	public Upgrade getSelectedUpgrade(){
		return selectedUpgrade;
	}

	public void setSelectedUpgrade(Upgrade newUpgrade){
		selectedUpgrade = newUpgrade;
		// Each branch turns on one icon and turns off the other three. A nameUpgrade outside the
		// four kinds still becomes the selection but leaves the icons as they were.
		if(selectedUpgrade.nameUpgrade == NameUpgrade.Acceleration){
			iconValidAcceleration.SetActive(true);
			iconValidBracking.SetActive(false);
			iconValidDirection.SetActive(false);
			iconValidSpeed.SetActive(false);
		}
		if(selectedUpgrade.nameUpgrade == NameUpgrade.Bracking){
			iconValidAcceleration.SetActive(false);
			iconValidBracking.SetActive(true);
			iconValidDirection.SetActive(false);
			iconValidSpeed.SetActive(false);
		}
		if(selectedUpgrade.nameUpgrade == NameUpgrade.Direction){
			iconValidAcceleration.SetActive(false);
			iconValidBracking.SetActive(false);
			iconValidDirection.SetActive(true);
			iconValidSpeed.SetActive(false);
		}
		if(selectedUpgrade.nameUpgrade == NameUpgrade.Speed){
			iconValidAcceleration.SetActive(false);
			iconValidBracking.SetActive(false);
			iconValidDirection.SetActive(false);
			iconValidSpeed.SetActive(true);
		}
	}

}
