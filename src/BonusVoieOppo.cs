/*
 * Each physics step this tracks how far the player drives in a lane band and turns that distance
 * into a score bonus. It waits until PlayerController.instance exists, then acts only while total
 * speed is at least 100. The "choixSens" preference picks the band: with 1 it is x in (-5.2,
 * -0.5], and with 3 it is x in (-5.2, 5.2). Inside the band, above maxSpeedCar / 1.5 and before
 * game over, it writes a running bonus to DataManager and shows the VoieOppo GUI. Outside the band
 * it commits that value, hides the GUI and rearms the entry marker.
 */
using UnityEngine;

/// <summary>
/// Bonus Voie Oppo ! utilise les mesures de distances faites dans un autre script attaché ) _player
/// </summary>
public class BonusVoieOppo : MonoBehaviour {

	DataManager dataM;
	GameObject panelGame; 
	GUIManager guiManage;

	/// <summary>
	/// Set once the entry distance of the current stretch has been stored, and cleared only when
	/// the player leaves the band.
	/// </summary>
	bool passeOne;

	PlayerController playerController;

	private float tempDist;

	public float bonusScore = 0.2f;

	int choixSen;
	
	void Start(){

		panelGame = GameObject.FindWithTag("PanelGame");
		dataM = panelGame.GetComponent<DataManager>();		
		guiManage = panelGame.GetComponent<GUIManager>();	
		passeOne = false;
		// Only the values 1 and 3 are handled below, so any other value leaves both bonus fields
		// untouched.
		choixSen = PlayerPrefs.GetInt("choixSens");
	}
	
	void FixedUpdate(){

		// The step does nothing until the player singleton exists, so the first steps may pass
		// with no check at all.
		if(playerController == null){
			
			playerController = PlayerController.instance;
			
			return;
		}
		if(playerController.totalSpeed() >= 100){
	
			if(choixSen == 1){ // sens normal = 1

				// Example with sens 1: x = -2 and x = -0.5 count, while x = 0 and x = -5.2 fall to
				// the else branch.
				if(playerController.positiXPlaye <= -0.5f && playerController.positiXPlaye > -5.2f){
					
					// Example: with maxSpeedCar 180 the speed must exceed 120. Dropping below it
					// while still in the band keeps passeOne set, so counting resumes from the
					// first entry distance.
					if(playerController.totalSpeed() > playerController.maxSpeedCar / 1.5){
						if(!playerController.gameOv){
							
							if(passeOne == false){
								
								tempDist = playerController.totalMoveDistance;
								passeOne = true;
							}
							
							
							// Example: entering at distance 300 and now at 315 gives (315 - 300) /
							// 1.5 = 10.
							dataM.tmpBonusvoieOpo = (playerController.totalMoveDistance - tempDist) / 1.5f;
							
						}
						
						guiManage.showGUI(GUIState.VoieOppo);
						
					}
					
					
				}else{
					
					// This runs on every step spent outside the band at speed 100 or more, so it
					// copies the same value again each time.
					dataM.bonusVoieOpo = dataM.tmpBonusvoieOpo;
					
					guiManage.desactivVoieOppo();
					
					passeOne = false;
					
				}

			}else if(choixSen == 3){ // sens inverser = 3

				if(playerController.positiXPlaye < 5.2f && playerController.positiXPlaye > -5.2f){
					
					if(playerController.totalSpeed() > playerController.maxSpeedCar / 1.5){
						if(!playerController.gameOv){
							
							if(passeOne == false){
								
								tempDist = playerController.totalMoveDistance;
								passeOne = true;
							}
							
							
							dataM.tmpBonusvoieOpo = (playerController.totalMoveDistance - tempDist) / 1.5f;
							
						}
						
						guiManage.showGUI(GUIState.VoieOppo);
						
					}
							
				}else{
					
					dataM.bonusVoieOpo = dataM.tmpBonusvoieOpo;
					
					guiManage.desactivVoieOppo();
					
					passeOne = false;
					
				}
			}
						
		}
	}	
}
