/*
 * On click, activates the FreeCash panel and deactivates ShopScene; both references must be
 * assigned.
 */
using UnityEngine;

public class BoutonGoToFreecash : MonoBehaviour {

    public GameObject ShopScene;
    public GameObject FreeCash;

	void OnClick()
    {
        FreeCash.SetActive(true);
        ShopScene.SetActive(false);
    }
}
