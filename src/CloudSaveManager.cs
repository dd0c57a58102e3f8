/*
 * Backs up the player's money and level to cloud save slot 0 and restores them from it. saveData
 * reads both ints from PlayerPrefs into a Vector2 (x money, y level). SaveState serializes that
 * vector and hands it to Play Games, with this object as the listener. LoadState requests slot 0,
 * and OnStateLoaded deserializes the Vector2 and writes both values back to PlayerPrefs. On a
 * conflict, the server copy is kept.
 */
using UnityEngine;
using GooglePlayGames;
using GooglePlayGames.BasicApi;
public class CloudSaveManager : OnStateLoadedListener
{
	private int playerMoney;
	private int playerLevel;
	//(Money, Level)
	private Vector2 playerSave;
	public CloudSaveManager ()
	{
	}
	public void saveData()
	{
		playerMoney = PlayerPrefs.GetInt ("PlayerMoney");
		playerLevel = PlayerPrefs.GetInt("PlayerLevel");

		// Vector2 stores floats, so ints up to 16,777,216 come back exactly; 16,777,217, for
		// example, is stored as 16,777,216.
		playerSave.x = playerMoney;
		playerSave.y = playerLevel;

		SaveState ();
	}

	public void SaveState() {
		UnitySerializer serializer = new UnitySerializer();
		serializer.Serialize(playerSave);
		byte[] toSend = serializer.ByteArray;
		
		// Social.Active must be a PlayGamesPlatform, or the explicit cast below throws.
		int slot = 0;
		
		// save to cloud!
		((GooglePlayGames.PlayGamesPlatform) Social.Active).UpdateState(slot, toSend, this);
	}
	
	public void OnStateSaved (bool success, int slot) {}
	
	
	public void LoadState() {
		// id of slot to load
		int slot = 0;
		
		Debug.Log("social.active : " + Social.Active);
		
		
		// load from cloud
		((GooglePlayGames.PlayGamesPlatform) Social.Active).LoadState(slot, this);
	}
	
	public void OnStateLoaded (bool success, int slot, byte[] data) {
		if (success == true)
		{
			// if succeed, sync state with loaded cloud data
			UnitySerializer serializer = new UnitySerializer(data);
			
			Vector2 loaded = serializer.DeserializeVector2 ();
			playerMoney = (int)loaded.x;
			playerLevel = (int)loaded.y;

			PlayerPrefs.SetInt ("PlayerMoney",playerMoney);
			PlayerPrefs.SetInt ("PlayerLevel",playerLevel);

		}
		else
		{
			// fail to load 
		}
	}
	
	
	public byte[] OnStateConflict (int slot, byte[] local, byte[] server) {
		// handle state conflict, if any
		return server;
	}
}
