/*
 * On click, activates ShopScene and deactivates the FreeCash panel; both references must be
 * assigned.
 */
using UnityEngine;

public class BoutonGoToShopScene : MonoBehaviour {

    public GameObject ShopScene;
    public GameObject FreeCash;

    void OnClick()
    {
        ShopScene.SetActive(true);
        FreeCash.SetActive(false);
    }
}
