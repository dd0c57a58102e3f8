/*
 * Seeds first-run save data. It marks the first car as owned and selected, sets its four upgrade
 * levels to 0, gives it the first wheel as owned and equipped, and sets up starting money. Three
 * flags serve testing: deleteSave wipes all saves, beRich sets money to 5000000, and allLevels
 * sets PlayerLevel to 100. Each seeding step checks its own key first, so existing saves are left
 * untouched.
 */
using UnityEngine;

public class FirstInitialisation : MonoBehaviour {

    public CarManager carManager;
    public WheelsManager wheelManager;
    public PlayerMoney playerMoney;
    public bool allLevels;
    public bool deleteSave;
    public bool beRich;
    private Item firstCar;
    private Item firstWheel;

    void Start()
    {

        if (deleteSave)
            PlayerPrefs.DeleteAll();
        
        initFirstMoney();
        // This runs after initFirstMoney, so it overrides the starting balance.
        if (beRich)
            playerMoney.setNewAmount(5000000);
        // The first entries of both managers are read before the init methods, which build their
        // keys from these names.
        firstCar = carManager.listItem[0];
        firstWheel = wheelManager.listItem[0];
        initFirstCar();
        initFirstUpgrades();
        initFirstWheels();
       
    }

    private void initFirstCar()
    {
        // A missing "SelectedCar" key marks a first run. The key named after the car is what
        // PriceManager.setPrices checks before it shows any upgrade price.
        if (!PlayerPrefs.HasKey("SelectedCar"))
        {
            PlayerPrefs.SetInt("SelectedCar", 0);
            PlayerPrefs.SetInt(firstCar.getName(), 1);
            PlayerPrefs.Save();
        }
    }

    public void initPlayerLevel()
    {
        if (allLevels)
            PlayerPrefs.SetInt("PlayerLevel", 100);
    }
    public void initFirstMoney()
    {
        // Money is seeded only when neither the encrypted "Sticker" key nor the plain
        // "PlayerMoney" key exists.
        if (!EncryptedPlayerPrefs.HasKey("Sticker") && !PlayerPrefs.HasKey("PlayerMoney"))
        {
            playerMoney.firstTime();
        }
    }
    public void initFirstWheels()
    {
        // The key joins the car and wheel names with a space, so car "A" with wheel "B" gives "A
        // B".
        if (!PlayerPrefs.HasKey(firstCar.getName() + " " + firstWheel.getName()))
        {
            PlayerPrefs.SetInt(firstCar.getName() + " " + firstWheel.getName(), 1); //les jantes possédées sont à 1
            PlayerPrefs.SetInt(firstCar.getName() + " EquipedWheel", 0); //la jante équipée initiale est la n°0
            PlayerPrefs.Save();
            
        }
    }

    public void initFirstUpgrades()
    {
        // Each upgrade key is seeded on its own, so a save missing only one of them gets only that
        // one. Level 0 makes PriceManager offer price index 1.
        if (!PlayerPrefs.HasKey(firstCar.getName() + " lvlAcceleration"))
        {
            PlayerPrefs.SetInt(firstCar.getName() + " lvlAcceleration", 0);
            PlayerPrefs.Save();
            
        }
        if (!PlayerPrefs.HasKey(firstCar.getName() + " lvlBracking"))
        {
            PlayerPrefs.SetInt(firstCar.getName() + " lvlBracking", 0);
            PlayerPrefs.Save();
            
        }
        if (!PlayerPrefs.HasKey(firstCar.getName() + " lvlDirection"))
        {
            PlayerPrefs.SetInt(firstCar.getName() + " lvlDirection", 0);
            PlayerPrefs.Save();
            
        }
        if (!PlayerPrefs.HasKey(firstCar.getName() + " lvlSpeed"))
        {
            PlayerPrefs.SetInt(firstCar.getName() + " lvlSpeed", 0);
            PlayerPrefs.Save();
            
        }
        
    }

    /// <summary>
    /// Awake runs before any Start in the scene, so the level is written before the other seeding.
    /// </summary>
    public void Awake()
    {
        initPlayerLevel();
    }
}
