/*
 * Stores the reward amount in AdColonyManager before playing a video: a value-exchange video in
 * the configured zone, or one in idZone1.
 */
using UnityEngine;

public class BoutonWatchVideo : MonoBehaviour {
	public int moneyToEarn;
	public string idZone;
	public bool isValueExchange;

	public void OnClick(){
		AdColonyManager.moneyToEarn = moneyToEarn;
		if(isValueExchange){
			AdColonyManager.PlayAVideoValueExchange(idZone);
		}
		else{
			AdColonyManager.PlayAVideo (AdColonyManager.idZone1);
		}
	}
}
