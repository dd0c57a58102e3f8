/*
 * On click, has relativePopUp re-enable all GUI first, then deactivates the popup's GameObject.
 */
using UnityEngine;

public class ClosePopupTitle : MonoBehaviour {

    public PopupTitle relativePopUp;

   
    public void OnClick()
    {
        relativePopUp.reactivateAllGUI();
        relativePopUp.gameObject.SetActive(false);

    }
}
