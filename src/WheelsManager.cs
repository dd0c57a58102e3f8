/*
 * Keeps one car's wheel shop in step with PlayerPrefs: setCar or Start runs initialisation, which
 * rebinds every listed wheel to the visible car, resets it, numbers it and equips the wheel whose
 * index is saved under "<car name> EquipedWheel". Clicking a wheel selects and previews it,
 * recording its index, which setSavedSelectedItem later writes. equipedWheel must be set by
 * initialisation before setEquipedWheel runs.
 */
using UnityEngine;

public class WheelsManager : ItemManager {

	public static WheelsManager instance;
	//référence carManager car 
	public CarManager carManager;
	public PlayerLevel playerDataManager;
	public GameObject[] groupWheels;
	public int groupVisible;

	private Wheel selectedWheel;
	private Wheel equipedWheel;
	private Wheel wheelVisible;
	private Car carVisible;


	public void Awake()
	{
		instance = this;
	}

	public override string getStringToSave()
	{
		if(selectedWheel != null)
		{
			setEquipedWheel(selectedWheel);
			return carVisible.getName() + " EquipedWheel";
		}
		return carVisible.getName() + " EquipedWheel";
	}

	public override void setSavedSelectedItem()
	{
		PlayerPrefs.SetInt(carVisible.getName() + " EquipedWheel", indexSelectedItem);
		PlayerPrefs.Save();
	}

	public void setSelectedWheel(Wheel newWheel)
	{
		if(selectedWheel != null) {
			selectedWheel.deselect();
		}

		selectedWheel = newWheel;
		selectedItem = newWheel;
		selectedWheel.isSelected();
		selectedWheel.apercu();
		// This index is the value setSavedSelectedItem stores.
		indexSelectedItem = selectedWheel.getIndiceWheel();

	}

	/// <summary>
	/// désequipe l'ancienne et equipe la nouvelle
	/// </summary>
	public void setEquipedWheel(Wheel newWheel)
	{
		equipedWheel.desequip();
		equipedWheel = newWheel;
		equipedWheel.isEquiped();
	}

	public override Item getItemFromSave()
	{
		// With no saved key, GetInt returns 0, so the first wheel is equipped.
		indexSelectedItem = PlayerPrefs.GetInt(carVisible.getName() + " EquipedWheel");
		equipedWheel = (Wheel)listItem[indexSelectedItem];
		equipedWheel.isItemUnlocked();
		equipedWheel.isEquiped();
		selectedItem = equipedWheel;

		return equipedWheel;
	}

	/// <summary>
	/// déverrouille l'item
	/// </summary>
	public override void unlockItem(int indexItem)
	{
		// Uses the selected wheel, so a wheel must have been clicked first; the key "<car>
		// <wheel>" = 1 is what Wheel.isItemUnlocked reads.
		stringToSave = selectedWheel.getName();
		PlayerPrefs.SetInt(carVisible.getName() + " " + stringToSave, 1);
		PlayerPrefs.Save();
		selectedWheel.isUnlockWheel();
	}

	/// <summary>
	/// met à jour la carVisible dans le gameobject
	/// </summary>
	public void setCar(Car newCar)
	{
		carVisible = newCar;
		initialisation();
	}

	//appelé par le carManager pour se reinitialiser
	public override void initialisation()
	{
		//met à jour la voiture dans la liste des roues pour les reinitialiser
		Wheel wheelTemp;
		for(int i = 0; i < listItem.Length; i++)
		{
			// Each entry of listItem must be a Wheel, or this cast throws.
			wheelTemp = (Wheel)listItem[i];
			wheelTemp.setCar(carVisible);
			wheelTemp.reInitialisation();
			wheelTemp.setIndiceWheel(i);
		}
		// Cleared so getStringToSave does not equip a wheel picked for the previous car.
		selectedWheel = null;
		wheelVisible = (Wheel)getItemFromSave();
		wheelVisible.gameObject.SetActive(true);
	}
	
	private void Start () {
		initialisation();
	}
}
