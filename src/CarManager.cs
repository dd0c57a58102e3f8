using UnityEngine;

/// <summary>
/// Owns the car list and the visible car, and pushes every car change to the stats, upgrade, wheel,
/// colour and button scripts.
/// </summary>
public class CarManager : ItemManager {
	
	/*
	*
	* CE SCRIPT EST PLACÉ SUR L'OBJET "CarManager"
	*
	**/
	
	public static CarManager instance; // singletons
	
	public UILabel priceCar;
	public UIButton buttonBuyCar;
	public PlayerLevel playerDataManager;
	public StatsManager statsCar; // all stats for the car 
	public StatsManager statsUpgrades; // all stats for the upgrades
	public UpgradeManager upgradeManager; //upgrade manager
	public WheelsManager wheelsManager; //wheels manager
	public ColorManager colorManager; //colors manager
	public StickerManager stickerManager; //stickers manager

	public ValidateSelection validateCarSystem;

	//buttons from the NGUI Garage
	public NGUIGarageListener buttonUpgrade;
	public NGUIGarageListener buttonWheels;
	public NGUIGarageListener buttonColors;
	public NGUIGarageListener buttonStickers;
	
	private Car carVisible;
	
	
	/// <summary>
	/// Singleton set in Awake so Buy and others can reach it in their Start.
	/// </summary>
	public void Awake() {
		instance = this;
	}
	
	public override Item getItemFromSave(){
		//get the last saved index
		this.indexSelectedItem = PlayerPrefs.GetInt("SelectedCar");
		
		//get the good object
		Car savedCar = (Car)this.listItem[indexSelectedItem];
		// Called for its side effect of updating isUnlock and the price label.
		savedCar.isItemUnlocked();
		
		selectedItem = savedCar;
		carVisible = savedCar;
		
		//display values of the car
		statsCar.setStats(savedCar);
	
		return savedCar;
	}


	public Car getCarVisible(){
		return carVisible;
	}



	public void setDisplayPrice()
	{
		this.priceCar.text = selectedItem.getPriceItem().ToString();
		buttonBuyCar.isEnabled = true;
	}
	
	public override string getStringToSave(){
		return "SelectedCar";
	}
	
		
	public void changeCar(int indexNewCar) {
		
		//if the index is too small or his too hight
		if((indexNewCar < 0) || (indexNewCar >= this.listItem.Length))
		{
			return;
		}

		// The old car is hidden before carVisible changes; only one car is active at a time.
		this.carVisible.gameObject.SetActive(false); //cache l'ancienne voiture
		this.carVisible = (Car)this.listItem[indexNewCar];
		this.carVisible.gameObject.SetActive(true); //affiche la nouvelle voiture
		this.setIndexSelectedItem(indexNewCar); //set le nouvel index dans le manager
		selectedItem = this.listItem[indexNewCar];
		
		
		this.carVisible.setStats(); //mets à jour les stats
		
		this.setDisplayPrice();
		
		//updates the uugardes
		statsUpgrades.setStats(carVisible);
		statsUpgrades.setGhosts(carVisible);
		
		
		// Prices are set from carVisible before the manager's car is replaced.
		upgradeManager.setPricesAndValues(carVisible);
		upgradeManager.setCar(carVisible);
		
		
		//updates the stats
		statsCar.setStats(carVisible);
		
		
		//message to the wheels
		wheelsManager.setCar(carVisible);
		
		validateCarSystem.setCarVisible(carVisible);
		
		//message to the colors
		colorManager.setCarVisible(carVisible);
		stickerManager.setCarVisible(carVisible);
		
		//external messages
		buttonUpgrade.setCarVisible(carVisible);
		buttonWheels.setCarVisible(carVisible);
		buttonColors.setCarVisible(carVisible);
		buttonStickers.setCarVisible(carVisible);
		
		
		//not moving the wheels
		GameObject roues = carVisible.gameObject.transform.FindChild("roues").gameObject;
		// Stops the wheel shader from animating in the garage; every car needs a child called
		// "roues".
		roues.GetComponent<MeshRenderer>().materials[0].SetFloat("_Speed",0f);
	}
	
	
	public override void setSavedSelectedItem(){
		
		//save the prefs
		PlayerPrefs.SetInt("SelectedCar", this.indexSelectedItem);
		PlayerPrefs.Save();//save the player prefs
		
	}
	
	
	/// <summary>
	/// Marks the car owned and, only for keys not yet present, sets level 0 stats, the first wheel
	/// equipped and the base colour.
	/// </summary>
	public override void unlockItem(int indexItem){
		//debloque la voiture
		Car unlockedCar = (Car)this.listItem[indexItem];
		
		//debloque la roue correspondante
		Wheel defaultWheel = (Wheel)wheelsManager.listItem[0];
		
		
		
		//sauvegarde la voiture comme débloqué
		this.stringToSave = (listItem[indexItem]).getName();
		PlayerPrefs.SetInt(stringToSave, 1); 
		PlayerPrefs.Save();
		unlockedCar.isItemUnlocked(); //update the car
		
		// Refreshes the managers with carVisible, not the unlocked car, so they assume the bought
		// car is the visible one.
		upgradeManager.setPricesAndValues(carVisible);
		upgradeManager.setCar(carVisible);
		
		wheelsManager.setCar(carVisible);
		
		validateCarSystem.setCarVisible(carVisible);
		
		//lvl ACCELERATION
		if(!PlayerPrefs.HasKey(stringToSave+" lvlAcceleration")){
			PlayerPrefs.SetInt(stringToSave+" lvlAcceleration", 0);
			PlayerPrefs.Save();
		}
		
		//lvl BRACKING
		if(!PlayerPrefs.HasKey(stringToSave+" lvlBracking")){
			PlayerPrefs.SetInt(stringToSave+" lvlBracking", 0);
			PlayerPrefs.Save();
		}
		
		//lvl DIRECTION
		if(!PlayerPrefs.HasKey(stringToSave+" lvlDirection")){
			PlayerPrefs.SetInt(stringToSave+" lvlDirection", 0);
			PlayerPrefs.Save();
		}
		
		//lvl SPEED
		if(!PlayerPrefs.HasKey(stringToSave+" lvlSpeed")){
			PlayerPrefs.SetInt(stringToSave+" lvlSpeed", 0);
			PlayerPrefs.Save();
		}
		
		
		
		// The key is the car name, a space and the wheel name; the first wheel is equipped by
		// index 0.
		if(!PlayerPrefs.HasKey(stringToSave+" "+defaultWheel.getName()))
		{
			//debloque la roue be default
			PlayerPrefs.SetInt(stringToSave+" "+defaultWheel.getName(), 1);
			
			//equip the default wheel
			PlayerPrefs.SetInt(stringToSave+" EquipedWheel", 0);
			
			PlayerPrefs.Save();
			defaultWheel.isUnlockWheel();
		}
		
		if(!PlayerPrefs.HasKey(stringToSave+" Color"))
		{
			//sauvegarde la couleur de base
			PlayerPrefs.SetInt(stringToSave+" Color", unlockedCar.baseColor.getColorIndice());
			PlayerPrefs.Save();
		}

	}
	
	
	//called when loading the scene
	public override void initialisation(){
		
		
		carVisible = (Car)getItemFromSave();
		carVisible.gameObject.SetActive(true);
		carVisible.setStats();
		
		
		upgradeManager.setPricesAndValues(carVisible);
		upgradeManager.setCar(carVisible);
		
		wheelsManager.setCar(carVisible);
		
		validateCarSystem.setCarVisible(carVisible);
		
		
		//colors
		colorManager.setCarVisible(carVisible);
		stickerManager.setCarVisible(carVisible);
		
		//buttons from the garage
		buttonUpgrade.setCarVisible(carVisible);
		buttonWheels.setCarVisible(carVisible);
		buttonColors.setCarVisible(carVisible);
		buttonStickers.setCarVisible(carVisible);
		
		
		setDisplayPrice();
		
		//display values of the car
		statsCar.setStats(carVisible);
		
		//not moving the wheels
		GameObject roues = carVisible.gameObject.transform.FindChild("roues").gameObject;
		roues.GetComponent<MeshRenderer>().materials[0].SetFloat("_Speed",0f);
		
		//charge chaque index de voitures
		Car car;
		// Each car stores its list position; every list entry must be a Car or this throws.
		for (int indexCar = 0; indexCar < this.listItem.Length; indexCar++)
		{
			car = this.listItem[indexCar] as Car;
			car.indice = indexCar;
		}
	}

	void Start () {
	
		initialisation();
		
	}
}
