/*
 * Routes a garage button click to the menu it opens. Each case opens one panel, closes the others
 * and hides carSystem; the global case instead reopens the main panel and brings carSystem back.
 * Nothing happens while the visible car is locked.
 */
using UnityEngine;

public class NGUIGarageListener : MonoBehaviour {

    
    public ClickTypeGarage clickType;
    public CarSystem carSystem;
    public ModifSystem modifSystem;
    public CarManager carManager;
    private Car carVisible;

	
	public void setCarVisible(Car newCar)
	{
		// The cached car is read from carManager.getCarVisible(), so it reflects carManager at the
		// time of this call.
		carVisible = carManager.getCarVisible();
	}
	
	public Car getCarVisible()
	{
		return carVisible;
	}
	
	public void OnClick()
	{
		// carVisible must have been set by setCarVisible before the first click, since it is read
		// here.
		if(carVisible.isItemUnlocked() == false)
		{
			Debug.Log("impossible d'acceder aux menus : voiture non débloquée !");
			return;
		}
		
		switch(clickType)
		{
		case ClickTypeGarage.OpenMenuUpgrades:
			modifSystem.activateUpgrades();
			// Closing the colours panel reloads the saved colour, so a paint preview is dropped
			// when another menu opens.
			modifSystem.desactivateColors();
            modifSystem.desactivateSticker();
			modifSystem.desactivateWheels();
			carSystem.desactivate();
			break;
		case ClickTypeGarage.OpenMenuPaint:
			modifSystem.activateColors();
            modifSystem.desactivateSticker();
			modifSystem.desactivateUpgrades();
			modifSystem.desactivateWheels();
			carSystem.desactivate();
			break;
		case ClickTypeGarage.OpenMenuJantes:
            modifSystem.activateWheels();
			modifSystem.desactivateColors();
            modifSystem.desactivateSticker();
			modifSystem.desactivateUpgrades();
			carSystem.desactivate();
			break;
        case ClickTypeGarage.OpenMenuSticker:
            modifSystem.activateSticker();
            modifSystem.desactivateColors();
            modifSystem.desactivateUpgrades();
            modifSystem.desactivateWheels();
            carSystem.desactivate();
            break;
		case ClickTypeGarage.OpenMenuGlobal:
			// Colours, wheels and upgrades are closed before the global panel is activated.
			modifSystem.desactivateColors();
			modifSystem.desactivateWheels();
            modifSystem.desactivateUpgrades();
            modifSystem.activateGlobal();
            carSystem.reactivate();
			break;
		default:
			break;
		}
	}
}
