/*
 * Switches between menu screens by toggling their root GameObjects. Each method hides the panel
 * being left and shows the next one, so the title, mode-select, map, missions, shop, options and
 * credits screens form forward and return pairs. Awake publishes the static instance so other
 * scripts can reach these methods. On Start, an object named JOUER(Clone) that is found in the
 * scene sends the menu straight to mode selection and is destroyed, and the Play Games platform is
 * activated with debug logging.
 */
using UnityEngine;
using GooglePlayGames;

public class NGUIManager : MonoBehaviour {
	/// <summary>
	/// Set by whichever NGUIManager ran Awake last. Buttons call the panel methods through it.
	/// </summary>
	public static NGUIManager instance;
	public GameObject titleNGUI;
	public GameObject titleMenuNGUI;
	public GameObject titleAdsNGUI;
	public GameObject carteNGUI;
	public GameObject missionsNGUI;
	public GameObject selectModeNGUI;
	public GameObject selectOption;
	public GameObject shopNGUI;
	public GameObject creditGui;
	public UIButton buttonGPS;
	public GameObject jouer;
	public PopupTitle titlePopUp;
	
	public void Awake(){
		instance = this;
	}
	
	public void activateShopMode(){
		titleNGUI.SetActive (false);
		shopNGUI.SetActive (true);
	}
	
	public void activateSelectMode(){
		titleNGUI.SetActive (false);
		selectModeNGUI.SetActive (true);
	}
	
	public void activateAdsMenu(){
		titleMenuNGUI.SetActive (false);
		titleAdsNGUI.SetActive (true);
	}
	
	public void activateCarte(){
		selectModeNGUI.SetActive (false);
		carteNGUI.SetActive (true);
	}
	
	public void activateMission(){
		selectModeNGUI.SetActive (false);
		missionsNGUI.SetActive (true);
	}
	
	public void activateOption(){
		titleNGUI.SetActive (false);
		selectOption.SetActive (true);
	}
	
	public void activateCredit(){
		creditGui.SetActive (true);
		selectOption.SetActive (false);
	}
	
	public void backTOption(){
		creditGui.SetActive (false);
		selectOption.SetActive (true);
	}
	
	/// <summary>
	/// Hides the map, mode-select and shop panels together, so the same call works whichever of
	/// those screens the player is leaving.
	/// </summary>
	public void returnToTitle(){
		carteNGUI.SetActive (false);
		selectModeNGUI.SetActive (false);
		shopNGUI.SetActive (false);
		titleNGUI.SetActive (true);
	}
	
	public void returnToTitleMenu(){
		titleAdsNGUI.SetActive (false);
		titleMenuNGUI.SetActive (true);
	}
	
	public void returnToTitleMenuOption(){
		titleNGUI.SetActive (true);
		selectOption.SetActive (false);
	}
	
	public void returnToSelectMode(){
		carteNGUI.SetActive (false);
		missionsNGUI.SetActive (false);
		selectModeNGUI.SetActive (true);
	}
	
	public void returnCarte(){
		carteNGUI.SetActive (true);
	}
	
	void Start(){
		// If no object with this name is found, jouer is null and the title screen stays as
		// authored.
		jouer = GameObject.Find ("JOUER(Clone)");
		if(jouer != null){
			activateSelectMode ();
			Destroy (jouer);
		}
		PlayGamesPlatform.DebugLogEnabled = true;
		PlayGamesPlatform.Activate ();
	}
	
}
