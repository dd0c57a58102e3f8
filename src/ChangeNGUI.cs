/*
 * Switches between three screens; each method hides one panel and shows another, and every switch
 * in this class goes to or from the shop, never directly between garage and free cash.
 */
using UnityEngine;

public class ChangeNGUI : MonoBehaviour {
	public static ChangeNGUI instance;
	public GameObject nGUIGarage;
	public GameObject nGUIFreeCash;
	public GameObject nGUIShop;
	public void Awake() {
	instance = this;
	}
	public void goToGarage()
	{
		nGUIShop.SetActive(false);
		nGUIGarage.SetActive(true);
	}
	public void goToFreeCash()
	{
		nGUIShop.SetActive(false);
		nGUIFreeCash.SetActive(true);
		}
	public void goToShopToG()
	{
		nGUIGarage.SetActive(false);
		nGUIShop.SetActive(true);
		}
	public void goToShopToFree()
	{
		nGUIFreeCash.SetActive(false);
		nGUIShop.SetActive(true);
		}
}
