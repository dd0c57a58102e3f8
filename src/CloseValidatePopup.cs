/*
 * Confirms a selection: it saves through the popup's validate button, closes the popup, then
 * resets that button's save flag and prompt so the next opening starts fresh.
 */
using UnityEngine;

public class CloseValidatePopup : MonoBehaviour {

	public PopupGarage relativePopUp;
	public bool failValidate; //failed validation

	public void OnClick() {

		//validation process
		relativePopUp.selectValidateButton.saveSelection();

		relativePopUp.reactivateAllGUI();
		relativePopUp.gameObject.SetActive(false);
		
		//reset the buttons
		relativePopUp.selectValidateButton.haveToSave = false;
		relativePopUp.selectValidateButton.message.text = "Continue ?";
		
	}
}
