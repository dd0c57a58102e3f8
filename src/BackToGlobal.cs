/*
 * When clicked, fetches the current car from the upgrade manager, shows its stats, turns its
 * rotation back on, then hides the upgrade, color, sticker and wheel menus before showing the
 * global menu.
 */
using UnityEngine;

public class BackToGlobal : MonoBehaviour {

	public ValidateSelection buttonValidation;
	public UpgradeManager upgradeManager;
	public ModifSystem modifSystem;
	public StickerManager stickerManager;
	public StatsManager statsCar;
	private Car car;

	public void OnClick () {
		setCar ();
		activateGlobalMenu();
	}
	void activateGlobalMenu () {
		modifSystem.desactivateUpgrades();
		modifSystem.desactivateColors();
		modifSystem.desactivateSticker();
		modifSystem.desactivateWheels();
		modifSystem.activateGlobal();
	}
	void setCar () {
		this.car = upgradeManager.getCar();
		this.statsCar.setStats(this.car);
		this.car.rotateCar.enabled = true;
	}
}
