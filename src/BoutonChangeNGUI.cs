/*
 * Click handler that sends its configured type to one screen change on the shared ChangeNGUI
 * instance; any value not listed in the switch does nothing.
 */
using UnityEngine;

public class BoutonChangeNGUI : MonoBehaviour
{
	public ValChangeNGUI type;

	void OnClick () {
		switch(this.type)
		{
		case ValChangeNGUI.GoToFreeCash:
			ChangeNGUI.instance.goToFreeCash();
			break;
		case ValChangeNGUI.GoToGarage:
			ChangeNGUI.instance.goToGarage();
			break;
		case ValChangeNGUI.GoToShop:
			ChangeNGUI.instance.goToShopToG();
			break;
		case ValChangeNGUI.GoToShoptoFree:
			ChangeNGUI.instance.goToShopToFree();
			break;
		default:
			break;
		}
	}
}
