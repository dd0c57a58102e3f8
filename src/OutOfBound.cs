/*
 * Ends the game with a Wall game over when the player enters this trigger. Cars of the three
 * tagged kinds that enter it are deactivated and get setLaunch(false).
 */
using UnityEngine;

public class OutOfBound : MonoBehaviour {

	private GameManager gameManage;
	
	// collision with OutOfBound object
	void OnTriggerEnter(Collider other){
		if(other.gameObject.tag == "Player"){
			gameManage = GameManager.instance;
			gameManage.gameOver(GameOverType.Wall,true);
		}
		
		
		if(other.gameObject.tag == "carSecLane"){
			other.gameObject.SetActive(false);
			other.GetComponent<MoveCar>().setLaunch(false);
			}
			
		if(other.gameObject.tag == "carFirstLane"){
			other.gameObject.SetActive(false);
			other.GetComponent<MoveCarFirstWAy>().setLaunch(false);
			}
		if(other.gameObject.tag == "carSecLaneSC"){
			other.gameObject.SetActive(false);
			other.GetComponent<MoveCarSC>().setLaunch(false);
			}
	}
}
