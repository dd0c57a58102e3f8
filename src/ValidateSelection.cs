/*
 * Confirms the garage choice. It checks that the car is unlocked and saves the selected car and
 * item index to PlayerPrefs. It then clones the visible car into a persistent "savePlayerCar"
 * object, without its turnTable and Decals. Destroy only takes effect later, so Update waits until
 * both references read as null. Then it spawns the jouer object, restores the popup GUI and, if
 * asked, loads the home level.
 */
using UnityEngine;

public class ValidateSelection : MonoBehaviour {

	public GameObject jouer;
	public string nameHomeLevel;
	public UILabel message;
	public PopupGarage relativePopUp;

	public CarManager carManager;
	
	/// <summary>
	/// Set from elsewhere. itemManager supplies the selected index and the PlayerPrefs key to save
	/// under.
	/// </summary>
	[HideInInspector]
	public ItemManager itemManager;
	[HideInInspector]
	public GameObject savePrefab;
	[HideInInspector]
	public Material tmpWheel;
	[HideInInspector]
	public Material tmpLambert;
	[HideInInspector]
	public Car carVisible;

	private GameObject savePlayerCar;

	private int indexSelectedItem;
	private string stringToSave;
	
	private Car carToSave;
	public bool haveToSave= false;
	public bool goingToPlayScene= false;

	public void setCarVisible(Car newCar){
		this.carVisible = newCar;
	}

	/// <summary>
	/// On failure the message is set and this object deactivates itself, which also stops its
	/// Update.
	/// </summary>
	public bool controlCarUnlocked(){
		if(!carVisible.isItemUnlocked()){
			message.text = "You have to buy\nthis car first !";
			this.gameObject.SetActive(false);
			return false;
		}
		return true;
	}
	
	public bool controlItemUnlocked(){
		
		indexSelectedItem = itemManager.getIndexSelectedItem ();
		
		if(itemManager.listItem[indexSelectedItem].isItemUnlocked()){
			return true;
		}
		else{
			message.text = "You have to buy\nthis item first !";
			this.gameObject.SetActive(false);
			return false;
		}
	}
	
	public void OnClick(){
		carVisible = carManager.getCarVisible();
		// Rotation is turned back on before the unlock check, so it happens even when the check
		// fails.
		carVisible.rotateCar.enabled = true;
		if(!this.controlCarUnlocked()){
			return;
		}
		this.goingToPlayScene = true;
		this.saveSelection();
	}
	
	public bool saveSelection(){
		// getStringToSave is called before the writes and may change state itself. StickerManager,
		// for example, writes its slots there. The single PlayerPrefs.Save then commits them all
		// together.
		indexSelectedItem = itemManager.getIndexSelectedItem ();
		if(itemManager.listItem[indexSelectedItem].isItemUnlocked()){
			haveToSave= true;
			stringToSave = itemManager.getStringToSave();
			PlayerPrefs.SetInt ("SelectedCar",carVisible.indice);
			PlayerPrefs.SetInt (stringToSave,indexSelectedItem);
			PlayerPrefs.Save ();
			this.instantiateCarToSave();
			return true;
		}
		else{
			message.text = "You have to buy\nthis item first !";
			this.gameObject.SetActive(false);
			return false;
		}
	}

	public void instantiateCarToSave(){

		// Removes the earlier saved car so only one persistent copy is kept.
		savePlayerCar= GameObject.FindGameObjectWithTag("savePlayerCar");
		Destroy(savePlayerCar);

		carToSave = (Car)Instantiate( carVisible );

		// These are destroyed on the clone only. Update watches for them to become null.
		Destroy(carToSave.turnTable);
		Destroy(carToSave.Decals);

		haveToSave = true;

		carToSave.transform.localPosition = Vector3.zero;
		carToSave.transform.rotation = Quaternion.identity;
		this.desactivateScriptForGarage();
		carToSave.gameObject.name = "savePlayerCar";
		carToSave.gameObject.tag = "savePlayerCar";
		// The clone and the objects of both its renderers are moved to layer 11 together.
		carToSave.gameObject.layer = 11;
		carToSave.meshRenderer.gameObject.layer = 11;
		carToSave.meshRendererRoue.gameObject.layer = 11;
		// Keeps the clone alive across the level load in Update.
		DontDestroyOnLoad (carToSave.gameObject);
	}

	public void Update(){
		if(haveToSave){
			// Unity's == null is true for destroyed objects, so this passes once the deferred
			// destruction has completed.
			if(carToSave.turnTable== null && carToSave.Decals == null ){
				savePlayerCar= carToSave.gameObject;
				savePlayerCar.SetActive(true);
				// The field now holds the persistent instance rather than the original.
				jouer= (GameObject)Instantiate(jouer);
				jouer.SetActive(true);
				DontDestroyOnLoad(jouer);
				haveToSave = false;
				this.relativePopUp.reactivateAllGUI();
				this.relativePopUp.gameObject.SetActive(false);
				// Only OnClick sets goingToPlayScene. A saveSelection call on its own saves and
				// clones without changing level.
				if(goingToPlayScene){
					AdMob.HideAll();
					Application.LoadLevel(nameHomeLevel);
				}
			}
		}
	}

	/// <summary>
	/// Turns off the Car and RotateCar scripts on the clone. The original car shown in the garage
	/// is left as it was.
	/// </summary>
	void desactivateScriptForGarage(){
		carToSave.GetComponent<Car>().enabled = false;
		carToSave.GetComponent<RotateCar>().enabled = false;
	}
}
