/*
 * Shows and hides the garage panels. Only the global and upgrades panels show the home button;
 * wheels, colours and stickers hide it. Closing the colours or sticker panel reloads the saved
 * state first, so choices that were only previewed are dropped.
 */
using UnityEngine;

public class ModifSystem : MonoBehaviour {

    public static ModifSystem instance;

    public GameObject panelGlobal;
	public GameObject panelUpgrades;
	public GameObject panelWheels;
	public GameObject panelColors;
    public GameObject panelSticker;
	public GameObject buttonHome;
    public GameObject buttonCredit;
    public CarManager carManager;
    public CarSystem carSystem;
	public StatsManager statsUpgrades;
    public ColorManager colorManager;

    public void Awake()
    {
        instance = this;
    }

    public void activateGlobal()
    {
        panelGlobal.SetActive(true);
        buttonHome.SetActive(true);
        // Returning to the global panel also brings back the car selection system.
        carSystem.reactivate();
        carManager.getCarVisible().isItemUnlocked();
    }
    
    public void activateUpgrades()
    {
        panelUpgrades.SetActive(true);
		buttonHome.SetActive (true);
		// The selected item is cast to Car, so carManager's selection must be a Car when the
		// upgrades panel opens.
		statsUpgrades.setStats((Car)carManager.getSelectedItem());
    }

    public void activateWheels()
    {
        panelWheels.SetActive(true);
		buttonHome.SetActive (false);
    }

    public void activateColors()
    {
        panelColors.SetActive(true);
		buttonHome.SetActive (false);
    }
    public void activateSticker()
    {
        panelSticker.SetActive(true);
		buttonHome.SetActive(false);
    }
    

    public void desactivateGlobal()
    {
        panelGlobal.SetActive(false);
    }
    public void desactivateUpgrades()
    {
        panelUpgrades.SetActive(false);
    }

    public void desactivateWheels()
    {
        panelWheels.SetActive(false);
    }

    public void desactivateColors()
    {
        // getItemFromSave repaints the car with its saved colour, undoing a colour previewed
        // through setSelectedColor before the panel closes.
        colorManager.getItemFromSave();
        panelColors.SetActive(false);
    }

    /// <summary>
    /// Leaving the sticker panel reloads the saved stickers, which drops unsaved choices.
    /// </summary>
    public void desactivateSticker()
    {
        StickerManager.instance.quitStickerMenu();
        panelSticker.SetActive(false);
    }
}
