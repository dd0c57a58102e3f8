/*
 * Shows or hides the garage's car selection controls as a group. desactivate turns off the stats
 * panel, the buy and validation buttons, the price and both arrow buttons, and reactivate turns
 * the same six objects back on. Awake stores the instance in a static field.
 */
using UnityEngine;

public class CarSystem : MonoBehaviour {

	public static CarSystem instance;

	public GameObject carManager;
	public GameObject statsManager;
	public GameObject buttonPrevCar;
	public GameObject buttonNextCar;
	public GameObject buttonBuyCar;
	public GameObject buttonValidation;
	public GameObject priceCar;

	public void Awake() {
		instance = this;
	}

	public void desactivate()
 	{
		statsManager.SetActive(false);
		buttonBuyCar.SetActive(false);
		buttonValidation.SetActive(false);
		priceCar.SetActive(false);
		buttonNextCar.SetActive(false);
		buttonPrevCar.SetActive(false);
	}
	public void reactivate()
 	{
		statsManager.SetActive(true);
		buttonBuyCar.SetActive(true);
		buttonValidation.SetActive(true);
		priceCar.SetActive(true);
		buttonNextCar.SetActive(true);
		buttonPrevCar.SetActive(true);
	}
}
