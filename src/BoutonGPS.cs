/*
 * Google Play Games sign-in button that also holds achievement-to-car mappings. A click
 * disconnects when connected and otherwise starts a connection. Update polls the connection state
 * each frame and greys the button once connected. Awake publishes the component as a static
 * instance, which BoutonAchievementSelectMode uses. The private loader lists unlocked achievements
 * in a dialog, and CompareIdToIdCar turns an achievement id into a PlayerPrefs flag of 1 under the
 * matching car name.
 */
using UnityEngine;
using System.Collections.Generic;

public class BoutonGPS : MonoBehaviour
{
    /// <summary>
    /// Set in Awake, so it is null until one instance has woken, and the last instance to wake
    /// replaces any earlier one.
    /// </summary>
    public static BoutonGPS instance;

    /// <summary>
    /// Within this class, it is set true only by Update when a connection appears and false only by
    /// OnClick after a disconnect.
    /// </summary>
    public bool isConnected = false;

	/// <summary>
	/// These must be const strings because they serve as case labels in CompareIdToIdCar's switch.
	/// </summary>
	public const string idAchievAudiTT = "YOUR_ACHIEVEMENT_ID_AUDI_TT";
    public const string idAchievJaguar = "YOUR_ACHIEVEMENT_ID_JAGUAR";
    public const string idAchievAudiRS4 = "YOUR_ACHIEVEMENT_ID_AUDI_RS4";
    public const string idAchievCitroenDS5 = "YOUR_ACHIEVEMENT_ID_CITROEN_DS5";
    public const string idAchievFiat500 = "YOUR_ACHIEVEMENT_ID_FIAT_500";
    public const string idAchievCitroenC2 = "YOUR_ACHIEVEMENT_ID_CITROEN_C2";
    public const string idAchievGallardo = "YOUR_ACHIEVEMENT_ID_GALLARDO";
    public const string idAchievHondaCivic = "YOUR_ACHIEVEMENT_ID_HONDA_CIVIC";
    public const string idAchievNissanSpec = "YOUR_ACHIEVEMENT_ID_NISSAN_SPEC";
    public const string idAchiev508 = "YOUR_ACHIEVEMENT_ID_508";
    public const string idAchiev308 = "YOUR_ACHIEVEMENT_ID_308";
    public const string idAchievMegane = "YOUR_ACHIEVEMENT_ID_MEGANE";
    public const string idAchievGolf = "YOUR_ACHIEVEMENT_ID_GOLF";
    public const string idAchievSmart = "YOUR_ACHIEVEMENT_ID_SMART";
    public const string idAchievMini = "YOUR_ACHIEVEMENT_ID_MINI";
    public const string idAchievAlfaRomeo = "YOUR_ACHIEVEMENT_ID_ALFA_ROMEO";
    public const string idAchievBMWMotor = "YOUR_ACHIEVEMENT_ID_BMW_MOTOR";
    public const string idAchiev206 = "YOUR_ACHIEVEMENT_ID_206";
    public const string idAchiev207 = "YOUR_ACHIEVEMENT_ID_207";

    /// <summary>
    /// These are serialized public fields, so an Inspector value overrides the default shown here
    /// and changes the PlayerPrefs key that CompareIdToIdCar writes.
    /// </summary>
    public string nameAudiTT = "AudiTT";
    public string nameJaguar = "Jaguar";
    public string nameAudiRS4 = "Audi RS4";
    public string nameCitroenDS5 = "CitroenDS5";
    public string nameFiat500 = "Fiat500";
    public string nameCitroenC2 = "CitroenC2";
    public string nameGallardo = "Gallardo";
    public string nameHondaCivic = "HondaCivic";
    public string nameNissanSpec = "Nissan2010GTRSpecV";
    public string name508 = "Peugeot508";
    public string name308 = "Peugeot308";
    public string nameMegane = "Megane";
    public string nameGolf = "Golf";
    public string nameSmart = "Smart";
    public string nameMini = "Mini";
    public string nameAlfaRomeo = "Alfa Romeo";
    public string nameBMWMotor = "BMW MotorSport";
    public string name206 = "Peugeot206";
    public string name207 = "Peugeot207";

    //--------------------------------------
    // GPS
    //--------------------------------------

    private CloudSaveManager cloudSaveManager;
    
    private static Dictionary<string, int> ht;

    //--------------------------------------
    // PUBLIC METHODS
    //--------------------------------------

    public void OnClick()
    {
        Debug.Log("GooglePlayManager State  -> " + GooglePlayConnection.state.ToString());
        if (GooglePlayConnection.state == GPConnectionState.STATE_CONNECTED)
        {
            // The state is read again straight after the call; the flag and color are reset here
            // only if it already reads disconnected at that point.
            GooglePlayConnection.instance.disconnect();

            if (GooglePlayConnection.state == GPConnectionState.STATE_DISCONNECTED)
            {
                isConnected = false;
               
                gameObject.GetComponent<UIButton>().ResetDefaultColor();
            }
        }
        else
        {
            GooglePlayConnection.instance.connect();
        }
    }

    void Update()
    {
       // Greys the button by copying disabledColor into defaultColor. The flag stops this
       // repeating every frame until OnClick clears it.
       if ((GooglePlayConnection.state == GPConnectionState.STATE_CONNECTED) && !isConnected)
        {
            gameObject.GetComponent<UIButton>().defaultColor = gameObject.GetComponent<UIButton>().disabledColor;
            isConnected = true;
        }
    }

    //--------------------------------------
    // ACHIEVEMENTS
    //--------------------------------------

    void Awake()
    {
        instance = this;
    }

    void Start()
    {
        cloudSaveManager = new CloudSaveManager();
    }

    private void loadAchievements()
    {
        GooglePlayManager.instance.addEventListener(GooglePlayManager.ACHIEVEMENTS_LOADED, OnAchievementsLoaded);
        GooglePlayManager.instance.loadAchievements();
    }

    private void OnAchievementsLoaded(CEvent e)
    {
        string message = string.Empty;

        // Unhooks before reading the result, so each loadAchievements call handles one answer.
        GooglePlayManager.instance.removeEventListener(GooglePlayManager.ACHIEVEMENTS_LOADED, OnAchievementsLoaded);
        GooglePlayResult result = e.data as GooglePlayResult;
        if (result.isSuccess)
        {
            foreach (string key in GooglePlayManager.instance.achievements.Keys)
            {
                GPAchievement achievement = GooglePlayManager.instance.GetAchievement(key);
               
          
   
                // Only unlocked achievements are listed, one line each as name and state; if none
                // are unlocked, the dialog body is empty.
                if (achievement.state == GPAchievementState.STATE_UNLOCKED)
                {

                    message += achievement.name + " " + achievement.state  +"\n";
                   

                }

            }

            AndroidNative.showMessage("Achievements Loaded", message);
        }
        else
        {
            AndroidNative.showMessage("Achievements Loaded error: ", result.message);
        }
    }

    private void CompareIdToIdCar(string idAchieve)
    {
        // Unknown ids fall to default and write nothing, although Save still runs. Example:
        // idAchievGolf sets the key held in nameGolf, "Golf" by default, to 1.
        switch (idAchieve)
        {
            case idAchievAudiTT:
                PlayerPrefs.SetInt(nameAudiTT, 1); 
                break;

            case idAchievJaguar:
                PlayerPrefs.SetInt(nameJaguar, 1);
                break;

            case idAchievAudiRS4:
                PlayerPrefs.SetInt(nameAudiRS4, 1);
                break;

            case idAchievCitroenDS5:
                PlayerPrefs.SetInt(nameCitroenDS5, 1);
                break;

            case idAchievFiat500:
                PlayerPrefs.SetInt(nameFiat500, 1);
                break;

            case idAchievCitroenC2:
                PlayerPrefs.SetInt(nameCitroenC2, 1);
                break;

            case idAchievGallardo:
                PlayerPrefs.SetInt(nameGallardo, 1);
                break;

            case idAchievHondaCivic:
                PlayerPrefs.SetInt(nameHondaCivic, 1);
                break;

            case idAchievNissanSpec:
                PlayerPrefs.SetInt(nameNissanSpec, 1);
                break;

            case idAchiev508:
                PlayerPrefs.SetInt(name508, 1);
                break;

            case idAchiev308:
                PlayerPrefs.SetInt(name308, 1);
                break;

            case idAchievMegane:
                PlayerPrefs.SetInt(nameMegane, 1);
                break;

            case idAchievGolf:
                PlayerPrefs.SetInt(nameGolf, 1);
                break;

            case idAchievSmart:
                PlayerPrefs.SetInt(nameSmart, 1);
                break;

            case idAchievMini:
                PlayerPrefs.SetInt(nameMini, 1);
                break;

            case idAchievAlfaRomeo:
                PlayerPrefs.SetInt(nameAlfaRomeo, 1);
                break;

            case idAchievBMWMotor:
                PlayerPrefs.SetInt(nameBMWMotor, 1);
                break;
                
            case idAchiev206:
                PlayerPrefs.SetInt( name206, 1);
                break;

            case idAchiev207:
                PlayerPrefs.SetInt( name207, 1);
                break;

            default:
                break;
        }
        // Save writes PlayerPrefs to disk now instead of waiting for a normal quit, so the unlock
        // is kept even if the app is killed.
        PlayerPrefs.Save();
    }
}
