/*
 * Loads the player's level from PlayerPrefs on Awake. If the key is absent it writes 0 and uses 0;
 * the value is then cached and does not follow later writes.
 */
using UnityEngine;

public class PlayerLevel : MonoBehaviour {

    private int playerLevel;

    private void setPlayerLevel()
    {
        if (PlayerPrefs.HasKey("PlayerLevel"))
            playerLevel = PlayerPrefs.GetInt("PlayerLevel");
        else
        {
            PlayerPrefs.SetInt("PlayerLevel", 0);
            playerLevel = 0;
        }
    }

    public int getPlayerLevel()
    {
        return playerLevel;
    }

    public void Awake()
    {
        setPlayerLevel();
    }
}
