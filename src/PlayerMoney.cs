/*
 * Holds the player's money, stored with EncryptedPlayerPrefs under the "Sticker" key. Update reads
 * it back every frame and refreshes the label, so a value written elsewhere appears on the next
 * frame. Start sets the keys array before the first read.
 */
using UnityEngine;

public class PlayerMoney : MonoBehaviour {

    public static PlayerMoney instance;
    private int playerMoney;
    public UILabel label;
    private int initMoney;


    public void Awake()
    {
        instance = this;
    }
    
    public void firstTime()
    {
        // The balance starts at 0 and is read back at once, so the field matches what was stored.
        EncryptedPlayerPrefs.SetInt("Sticker", 0);
        playerMoney = EncryptedPlayerPrefs.GetInt("Sticker");
        setDisplayMoney();
    }

    public int getPlayerMoney()
    {
        playerMoney = EncryptedPlayerPrefs.GetInt("Sticker");
        setDisplayMoney();
        initMoney = playerMoney;
        return playerMoney;
    }

    void Update()
    {
        getPlayerMoney();
    }

    public void setDisplayMoney()
    {
        label.text = playerMoney.ToString();
    }

    public void setNewAmount(int amount)
    {
        // The amount is written to storage at once, so the next per-frame read in Update returns
        // it.
        playerMoney = amount;
        EncryptedPlayerPrefs.SetInt("Sticker", playerMoney);
        setDisplayMoney();
    }

    void Start()
    {
        // The encryption keys are assigned before getPlayerMoney's first read. Update runs only
        // after Start, so every later read uses them.
        EncryptedPlayerPrefs.keys = new string[]{"KEY_PLACEHOLDER_1", "KEY_PLACEHOLDER_2", "KEY_PLACEHOLDER_3", "KEY_PLACEHOLDER_4", "KEY_PLACEHOLDER_5"};
        
        initMoney = 0;
        getPlayerMoney();
    }
}
