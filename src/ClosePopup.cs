/*
 * Closes a garage popup, restoring its default prompt and button text, turning the rest of the GUI
 * back on and hiding it.
 */
using UnityEngine;

public class ClosePopup : MonoBehaviour {
	
	public UILabel message;
	public PopupGarage relativePopUp;
	
	public void OnClick() {
		message.text = "Buy it ?";
		relativePopUp.labelBuyBackButton.text = "No";
		
		relativePopUp.reactivateAllGUI();
		relativePopUp.gameObject.SetActive(false);
	}
}
