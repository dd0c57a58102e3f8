/*
 * Hides all AdMob ads, then loads the scene named nameHomeLevel.
 */
using UnityEngine;

public class ReturnHome : MonoBehaviour {

	public ValidateSelection buttonValidation;
    public string nameHomeLevel;


    public void OnClick()
    {
        AdMob.HideAll();
        Application.LoadLevel(nameHomeLevel);
    }
	
}
