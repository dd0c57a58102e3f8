/*
 * Sets the key list for EncryptedPlayerPrefs. If the encrypted 'Sticker' is missing or 0, it is
 * seeded from 'PlayerMoney', and amounts over 2,000,000 are stored as 0.
 */
using UnityEngine;

public class ResizeTune : MonoBehaviour {
	// Use this for initialization
	void Start () {
	EncryptedPlayerPrefs.keys = new string[]{"KEY_PLACEHOLDER_1", "KEY_PLACEHOLDER_2", "KEY_PLACEHOLDER_3", "KEY_PLACEHOLDER_4", "KEY_PLACEHOLDER_5"};

		if(!EncryptedPlayerPrefs.HasKey("Sticker") || EncryptedPlayerPrefs.GetInt("Sticker")==0)
		{
			int getSticker = PlayerPrefs.GetInt("PlayerMoney");
			if(getSticker > 2000000)
			{
				getSticker = 0;
			}
			EncryptedPlayerPrefs.SetInt("Sticker",getSticker);
		}
	}
	
}
