using UnityEngine;
using I2.Loc;
using GooglePlayGames;
using GooglePlayGames.BasicApi;
public class GUIClickEventReceiver : MonoBehaviour {
	public ClickType clickType;
	NGUIManager nguiManager;
	public GameObject playerCar;
	GameObject savePlayerCar;

	public string nameChoixCarte;
	bool searchDone;

	public int choixSensCir;

	bool launch;


	public void Start() {
		nguiManager = NGUIManager.instance;
		searchDone = false;

	
		GameObject camera = GameObject.FindWithTag ("MainCamera");
	
		// On first launch the follow camera becomes the default: 1 is follow and 0 is static, the
		// same values SwitchCam writes.
		if (!PlayerPrefs.HasKey ("ActiveCam")) {
			PlayerPrefs.SetInt("ActiveCam", 1);
		}
		if (camera != null) {
			if (PlayerPrefs.GetInt ("ActiveCam") == 0) {
				camera.GetComponent<CameraFollow> ().enabled = false;
				camera.GetComponent<CameraStatick> ().enabled = true;
			} else if (PlayerPrefs.GetInt ("ActiveCam") == 1) {
				camera.GetComponent<CameraFollow> ().enabled = true;
				camera.GetComponent<CameraStatick> ().enabled = false;
			}
		}
	}

	public void LateUpdate() {
		 
		if(!searchDone)
		{
			
			// The search runs only once, so a car tagged after the first LateUpdate is never
			// picked up.
			savePlayerCar = GameObject.FindWithTag("savePlayerCar");
			searchDone = true;
		}

	}
	
	public void Update() {
		// A car carried over from a previous scene takes the place of the one set in the
		// inspector.
		if(savePlayerCar!=null && playerCar!=savePlayerCar)
		{
			playerCar = savePlayerCar;
		}
	}

	public void controlPlayerHaveCar() {
		// With no carried-over car, the popup is shown instead of the mode choice.
		if(savePlayerCar==null){
			nguiManager.titlePopUp.gameObject.SetActive (true);
		}else{
			nguiManager.activateSelectMode();
		}
	}
	
	public void OnClick() {
		
		
		switch(clickType) {
		case ClickType.StartGame:
			GameManager.instance.startGame();
			break;
		case ClickType.EndGame:
			GameManager.instance.gameOver(GameOverType.Quit, false);
			break;
		case ClickType.Restart:
			AdMob.HideAll();
			//garder en mémoire la voiture du joueur if null screw else keep
			DontDestroyOnLoad (playerCar);
			playerCar.SetActive(true);
			// Reloads the current scene, so DataManager and the level timer start over.
			Application.LoadLevel (Application.loadedLevelName);
			
			break;
		case ClickType.MainMenu:
			//garder en mémoire la voiture du joueur if null screw else keep
			DontDestroyOnLoad (playerCar);

			nguiManager.returnToTitle();
			//charger la scene du garage
			Application.LoadLevel("Garage");
			AdMob.ShowBannerGarage();
			break;


		case ClickType.Menu:
			AdMob.HideAll();
			//garder en mémoire la voiture du joueur if null screw else keep
			DontDestroyOnLoad (playerCar);
			// The tagged music object is destroyed before the menu loads, so its sound does not
			// carry into the menu.
			GameObject musique = GameObject.FindWithTag("musiqueSong");
			if(musique!=null){
				Destroy(musique);
			}
			Application.LoadLevel("Menu");
			

			break;
		case ClickType.Pause:
			// Pause works only when countdoun equals exactly 3f.
			if(GUIManager.instance.countdoun==3f)
			{
				GameManager.instance.pauseGame(true);
			}
			break;
		case ClickType.Resume:
			GameManager.instance.pauseGame(false);
			break;
		case ClickType.SwitchCam:
			//CAMERA
			GameObject refCamera = GameObject.FindWithTag("MainCamera");
			// Toggles between the two cameras and saves the choice under ActiveCam, the key that
			// Start reads.
			if(refCamera.GetComponent<CameraFollow>().enabled==false)
			{   
				PlayerPrefs.SetInt("ActiveCam", 1);
				refCamera.GetComponent<CameraFollow>().enabled = true;
				refCamera.GetComponent<CameraStatick>().enabled = false;
			}else{
				PlayerPrefs.SetInt("ActiveCam", 0);
				refCamera.GetComponent<CameraFollow>().enabled = false;
				refCamera.GetComponent<CameraStatick>().enabled = true;
			}
			
			break;
		case ClickType.Play:
			controlPlayerHaveCar();
			
			
			break;
		case ClickType.Garage:
			AdMob.ShowBannerGarage();
			//garder en mémoire la voiture du joueur if null screw else keep
			DontDestroyOnLoad(playerCar);
			Application.LoadLevel("Garage");
			
			break;
		case ClickType.Option:
			nguiManager.activateOption();

			break;
		case ClickType.Back:
			nguiManager.returnToTitle(); 
			break; 
		case ClickType.Shop:
			nguiManager.activateShopMode();
			break;
		case ClickType.A12:
			break;
		case ClickType.Paris:
			//garder en mémoire la voiture du joueur if null screw else keep
			DontDestroyOnLoad(playerCar);
			playerCar.SetActive(true);
			
			
			//garder la cubemap
			savePlayerCar.GetComponent<Car>().changeCubeMapParis();
			//garder le nom de la carte en memoire
			PlayerPrefs.SetString("CarteSelect", "Paris");
			//choix sens circulation
			PlayerPrefs.SetInt("choixSens", 3);
			//lancer la scene apres avoir fermer le menu
			Application.LoadLevel("Game_SceneParis");
			break;
		case ClickType.PeriphS:
			//garder en mémoire la voiture du joueur if null screw else keep
			DontDestroyOnLoad(playerCar);
			playerCar.SetActive(true);
			
			//garder la cubemap
			savePlayerCar.GetComponent<Car>().changeCubeMapPeriphSud();
			//garder le nom de la carte en memoire
			PlayerPrefs.SetString("CarteSelect", "PeriphSud");
			//choix sens circulation
			PlayerPrefs.SetInt("choixSens", 3);
			
			//lancer la scene apres avoir fermer le menu
			Application.LoadLevel("Game_SceneParis");
			break;
		case ClickType.PeriphN:
			//garder en mémoire la voiture du joueur if null screw else keep
			DontDestroyOnLoad(playerCar);
			playerCar.SetActive(true);
			
			//garder la cubemap
			savePlayerCar.GetComponent<Car>().changeCubeMapPeriphNord();
			//garder le nom de la carte en memoire
			PlayerPrefs.SetString("CarteSelect", "PeriphNord");
			//choix sens circulation
			PlayerPrefs.SetInt("choixSens", 3);
			//lancer la scene apres avoir fermer le menu
			Application.LoadLevel("Game_SceneParis");
			break;
		case ClickType.A14:
			break;
		case ClickType.A3:
			//garder en mémoire la voiture du joueur if null screw else keep
			DontDestroyOnLoad(playerCar);
			playerCar.SetActive(true);
			
			//garder la cubemap
			savePlayerCar.GetComponent<Car>().changeCubeMapForet();
			//garder le nom de la carte en memoire
			PlayerPrefs.SetString("CarteSelect", "A3");
			//choix sens circulation
			PlayerPrefs.SetInt("choixSens", 3);
			
			//lancer la scene apres avoir fermer le menu
			Application.LoadLevel("Game_SceneParis");
			break;
		case ClickType.A4:
			//garder en mémoire la voiture du joueur if null screw else keep
			DontDestroyOnLoad(playerCar);
			playerCar.SetActive(true);
			
			
			//garder la cubemap
			savePlayerCar.GetComponent<Car>().changeCubeMapTunnel();
			//garder le nom de la carte en memoire
			PlayerPrefs.SetString("CarteSelect", "A4");
			//choix sens circulation
			PlayerPrefs.SetInt("choixSens", 3);
			
			//lancer la scene apres avoir fermer le menu
			Application.LoadLevel("Game_SceneParis");
			break;
		case ClickType.sameWay:
			//garder en mémoire la voiture du joueur if null screw else keep
			DontDestroyOnLoad(playerCar);
			playerCar.SetActive(true);
			
			//garder la cubemap
			savePlayerCar.GetComponent<Car>().changeCubeMapTunnel();
			//garder le nom de la carte en memoire
			PlayerPrefs.SetString("CarteSelect", "A4");
			//choix sens circulation
			PlayerPrefs.SetInt("choixSens", 3);
			
			//lancer la scene apres avoir fermer le menu
			Application.LoadLevel("Game_SceneParis");
			break;

		case ClickType.Missions:
			//activer le panel ou l'on choisit les cartes du jeu
			//carte
			nguiManager.activateCarte();
			
			//activer la mission sur la route
			PlayerPrefs.SetInt("MissionOnRoad", 1);
			
			//rechercher un tableau de gameObject qui renferme les "carte"
			GameObject[] cartesMission = GameObject.FindGameObjectsWithTag("choixInfini");
			
			//parcourir le tableau
			for(int i = 0; i<cartesMission.Length; i++){
				//approcher la fonction ActiveOrLockBCarte() pour chaque elements du tableau
				cartesMission[i].GetComponent<ActiveOrLockBCarte>().missEnable = true;
				
				//appeler la fonction de la classe ActiveOrLockBCarte
				cartesMission[i].GetComponent<ActiveOrLockBCarte>().FonctionLock();
				
				//changer le clickType !
				if(cartesMission[i].name == "bouton_A3")
				{
					cartesMission[i].GetComponent<GUIClickEventReceiver>().clickType = ClickType.MissionsGui;
				}
				if(cartesMission[i].name == "bouton_A4"){
					cartesMission[i].GetComponent<GUIClickEventReceiver>().clickType = ClickType.MissionsGui;
				}
				if(cartesMission[i].name == "bouton_Paris"){
					cartesMission[i].GetComponent<GUIClickEventReceiver>().clickType = ClickType.MissionsGui;
				}
				if(cartesMission[i].name == "bouton_PeriphNord"){
					cartesMission[i].GetComponent<GUIClickEventReceiver>().clickType = ClickType.MissionsGui;
				}
				if(cartesMission[i].name == "bouton_PeriphSud"){
					cartesMission[i].GetComponent<GUIClickEventReceiver>().clickType = ClickType.MissionsGui;
				}
				if(cartesMission[i].name == "bouton_A12-A13"){
					cartesMission[i].GetComponent<GUIClickEventReceiver>().clickType = ClickType.MissionsGui;
				}
				if(cartesMission[i].name == "bouton_A14"){
					cartesMission[i].GetComponent<GUIClickEventReceiver>().clickType = ClickType.MissionsGui;
				}

			}		
			
			break;

		case ClickType.Infini:
			//activer le panel ou l'on choisit les cartes du jeu
			//carte
			nguiManager.activateCarte();
			
			//Désactiver la mission sur la route
			PlayerPrefs.SetInt("MissionOnRoad", 0);
			
			//rechercher un tableau de gameObject qui renferme les "carte"
			GameObject[] cartesInfini = GameObject.FindGameObjectsWithTag("choixInfini");
			
			//parcourir le tableau
			for(int i = 0; i<cartesInfini.Length; i++){
				//approcher la fonction ActiveOrLockBCarte() pour chaque elements du tableau
				cartesInfini[i].GetComponent<ActiveOrLockBCarte>().missEnable = false;
				
				//appeler la fonction de la classe ActiveOrLockBCarte
				cartesInfini[i].GetComponent<ActiveOrLockBCarte>().FonctionLock();
				
				//changer le clickType !
				if(cartesInfini[i].name == "bouton_A3")
				{
					// A map is unlocked only when its CarteN key is exactly 1; a missing key reads
					// as 0, which leaves it locked.
					if(PlayerPrefs.GetInt("Carte4")==1){
						cartesInfini[i].GetComponent<GUIClickEventReceiver>().clickType = ClickType.A3;
					}else{
						//mettre la valeur None au param clickType sil est verrouillé 
						cartesInfini[i].GetComponent<GUIClickEventReceiver>().clickType = ClickType.None;
						//mettre le bouton en disabled pour rendre innaccessible et griser le bouton
						cartesInfini[i].GetComponent<ActiveOrLockBCarte>().uiTarget.spriteName = (cartesInfini[i].GetComponent<UIButton>().disabledSprite);
						//enabled bool du boxcollider a false pour le rendre innaccessible
						cartesInfini[i].GetComponent<BoxCollider>().enabled = false;
						
					}
				}
				if(cartesInfini[i].name == "bouton_A4"){
					if(PlayerPrefs.GetInt("Carte2")==1){
						cartesInfini[i].GetComponent<GUIClickEventReceiver>().clickType = ClickType.A4;
					}else{
						
						cartesInfini[i].GetComponent<GUIClickEventReceiver>().clickType = ClickType.None;
						cartesInfini[i].GetComponent<ActiveOrLockBCarte>().uiTarget.spriteName = (cartesInfini[i].GetComponent<UIButton>().disabledSprite);
						cartesInfini[i].GetComponent<BoxCollider>().enabled = false;
					}
				}
				if(cartesInfini[i].name == "bouton_Paris"){
					// Paris is never locked.
					cartesInfini[i].GetComponent<GUIClickEventReceiver>().clickType = ClickType.Paris;
					
				}
				if(cartesInfini[i].name == "bouton_PeriphNord"){
					if(PlayerPrefs.GetInt("Carte5")==1){
						cartesInfini[i].GetComponent<GUIClickEventReceiver>().clickType = ClickType.PeriphN;
					}else{
						
						cartesInfini[i].GetComponent<GUIClickEventReceiver>().clickType = ClickType.None;
						cartesInfini[i].GetComponent<ActiveOrLockBCarte>().uiTarget.spriteName = (cartesInfini[i].GetComponent<UIButton>().disabledSprite);
						cartesInfini[i].GetComponent<BoxCollider>().enabled = false;
					}
				}
				if(cartesInfini[i].name == "bouton_PeriphSud"){
					if(PlayerPrefs.GetInt("Carte3")==1){
						cartesInfini[i].GetComponent<GUIClickEventReceiver>().clickType = ClickType.PeriphS;
					}else{
						
						cartesInfini[i].GetComponent<GUIClickEventReceiver>().clickType = ClickType.None;
						cartesInfini[i].GetComponent<ActiveOrLockBCarte>().uiTarget.spriteName = (cartesInfini[i].GetComponent<UIButton>().disabledSprite);
						cartesInfini[i].GetComponent<BoxCollider>().enabled = false;
					}
				}
				if(cartesInfini[i].name == "bouton_A12-A13"){
					// These two maps are always locked in free-run mode.
					cartesInfini[i].GetComponent<GUIClickEventReceiver>().clickType = ClickType.None;
					cartesInfini[i].GetComponent<ActiveOrLockBCarte>().uiTarget.spriteName = (cartesInfini[i].GetComponent<UIButton>().disabledSprite);
					cartesInfini[i].GetComponent<BoxCollider>().enabled = false;
				}
				if(cartesInfini[i].name == "bouton_A14"){
					cartesInfini[i].GetComponent<GUIClickEventReceiver>().clickType = ClickType.None;
					cartesInfini[i].GetComponent<ActiveOrLockBCarte>().uiTarget.spriteName = (cartesInfini[i].GetComponent<UIButton>().disabledSprite);
					cartesInfini[i].GetComponent<BoxCollider>().enabled = false;
				}
			}				
			
			break;

		case ClickType.MissionsGui:
			AdMob.ShowBannerMissions();
			
			//garder le nom de la carte en memoire
			PlayerPrefs.SetString("choixCarteForMiss", nameChoixCarte);
			
			// Each map has its own fixed choixSens value in mission mode; an unknown name keeps
			// the earlier CarteSelect and choixSens.
			if(nameChoixCarte=="Paris"){
				PlayerPrefs.SetInt("choixSens", 2);
				PlayerPrefs.SetString("CarteSelect", "Paris");
			}else if(nameChoixCarte=="A3"){
				PlayerPrefs.SetString("CarteSelect", "A3");
				PlayerPrefs.SetInt("choixSens", 1);
			}else if(nameChoixCarte=="A4"){
				PlayerPrefs.SetString("CarteSelect", "A4");
				PlayerPrefs.SetInt("choixSens", 2);
			}else if(nameChoixCarte=="PeriphS"){
				PlayerPrefs.SetString("CarteSelect", "PeriphSud");
				PlayerPrefs.SetInt("choixSens", 1);
			}else if(nameChoixCarte=="PeriphN"){
				PlayerPrefs.SetString("CarteSelect", "PeriphNord");
				PlayerPrefs.SetInt("choixSens", 3);
			}
			
			nguiManager.activateMission();
			break;
		case ClickType.nextMission:
			AdMob.HideAll();
			//garder en mémoire la voiture du joueur if null screw else keep
			DontDestroyOnLoad(playerCar);
			
			//acceder au panel mission
			GameObject missionManage = GameObject.FindWithTag("MissionManage");
			// The mission manager's flag decides whether to start the next mission or go back to
			// the garage, and the flag is cleared after it has been used.
			if(!missionManage.GetComponent<MissionManager>().nextToMapMenu){
				//lancer le jeu avec la mission actif
				PlayerPrefs.SetInt("MissionOnRoad", 1);
				Application.LoadLevel("Game_SceneParis");
			}else{
				AdMob.HideAll();
				Application.LoadLevel("Garage");
				MissionManager.instance.nextToMapMenu = false;

			}
			
			break;
		case ClickType.backSelect:
			AdMob.HideAll();
			nguiManager.activateCarte();
			nguiManager.returnToSelectMode();
			
			break;
		case ClickType.backToCarte:
			nguiManager.activateCarte();
			nguiManager.returnCarte();
			
			break;
		case ClickType.backOption:
			nguiManager.returnToTitleMenuOption();
			break;
		case ClickType.None:
			//NONE
			break;
		case ClickType.credit:
			nguiManager.activateCredit();
			break;
		case ClickType.backcredit:
			nguiManager.backTOption();
			break;
		
		case ClickType.tutorial:
			//active le panel_tuto
			transform.parent.Find("Panel_Tuto").gameObject.SetActive(true);
			break;
		case ClickType.backTuto:
			//desactive le panel_tuto
			GameObject.FindWithTag("tuto").gameObject.SetActive(false);
			break;

		}
	}
	
	public void OnValueChangeLangage() {
		// The value "None" is never saved or applied.
		if (GetComponent<UIPopupList>().value != "None") {
			//sauvegarde du choix du langage du joueur
			PlayerPrefs.SetString("LangageSelect", GetComponent<UIPopupList>().value);
			// The choice is saved even when the language is not available; it is applied only when
			// localization knows it.
			if(LocalizationManager.HasLanguage(GetComponent<UIPopupList>().value)){
				LocalizationManager.CurrentLanguage = GetComponent<UIPopupList>().value;
			}
		}
	}
	
	public void OnValueChangeSoundB() {
		// Settings are stored as the strings "oui" and "non", not as booleans; the code that reads
		// them has to match these values.
		if (UIToggle.current.value) {
			PlayerPrefs.SetString("bruitage", "oui");
		} else {
			PlayerPrefs.SetString("bruitage", "non");
		}
	}
	
	public void OnValueChangeSoundM() {
		if (UIToggle.current.value) {
			PlayerPrefs.SetString("Musique", "oui");
		} else {
			PlayerPrefs.SetString("Musique", "non");
		}
	}
	
	public void OnValueChangeVibror() {
		if (UIToggle.current.value) {
			PlayerPrefs.SetString("Vibreur", "oui");
		} else {
			PlayerPrefs.SetString("Vibreur", "non");
		}
	}
	
	
}
