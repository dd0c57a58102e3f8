using UnityEngine;

/// <summary>
/// Bonus Voie Oppo ! utilise les mesures de distances faites dans un autre script attaché ) _player
/// </summary>
public class BonusVoieOppo : MonoBehaviour {

	DataManager dataM;
	GameObject getD; 
	GUIManager guiManage;

	bool passeOne;

	PlayerController GetPlayer;

	private float tempDist;

	public float bonusScore = 0.2f;

	int choixSen;
	
	void Start(){

		getD = GameObject.FindWithTag("PanelGame");
		dataM = getD.GetComponent<DataManager>();		
		guiManage = getD.GetComponent<GUIManager>();	
		passeOne = false;
		choixSen = PlayerPrefs.GetInt("choixSens");
	}
	
	void FixedUpdate(){

		// PlayerController.instance may not exist yet at Start, so it is fetched here and that
		// first tick is skipped.
		if(GetPlayer == null){
			
			GetPlayer = PlayerController.instance;
			
			return;
		}
		// Below a total speed of 100 nothing runs, so the running bonus is neither committed nor
		// reset.
		if(GetPlayer.totalSpeed() >= 100){
	
			if(choixSen == 1){ // sens normal = 1

				if(GetPlayer.positiXPlaye <= -0.5f && GetPlayer.positiXPlaye > -5.2f){
					
					// The player must exceed two thirds of max speed: with maxSpeedCar 180, that
					// means more than 120.
					if(GetPlayer.totalSpeed() > GetPlayer.maxSpeedCar / 1.5){
						if(!GetPlayer.gameOv){
							
							// tempDist holds the distance at lane entry, and passeOne keeps it
							// fixed until the player leaves.
							if(passeOne == false){
								
								tempDist = GetPlayer.totalMoveDistance;
								passeOne = true;
							}
							
							
							// For example, 30 units driven since entry gives a bonus of 20.
							dataM.tmpBonusvoieOpo = (GetPlayer.totalMoveDistance - tempDist) / 1.5f;
							
						}
						
						guiManage.showGUI(GUIState.VoieOppo);
						
					}
					
					
				}else{
					
					// Leaving the lane commits the running value and rearms the entry latch.
					dataM.bonusVoieOpo = dataM.tmpBonusvoieOpo;
					
					guiManage.desactivVoieOppo();
					
					passeOne = false;
					
				}

			}else if(choixSen == 3){ // sens inverser = 3

				if(GetPlayer.positiXPlaye < 5.2f && GetPlayer.positiXPlaye > -5.2f){
					
					if(GetPlayer.totalSpeed() > GetPlayer.maxSpeedCar / 1.5){
						if(!GetPlayer.gameOv){
							
							if(passeOne == false){
								
								tempDist = GetPlayer.totalMoveDistance;
								passeOne = true;
							}
							
							
							dataM.tmpBonusvoieOpo = (GetPlayer.totalMoveDistance - tempDist) / 1.5f;
							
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
