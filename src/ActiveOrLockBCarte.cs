/*
 * Shows one map button as unlocked or locked from saved progress. FonctionLock first reads the
 * button's normal and disabled sprite names. When missEnable is set, it matches the GameObject's
 * name against seven fixed button names and checks the matching PlayerPrefs key, Carte1 to Carte7.
 * An unlocked button gets the normal sprite, a white default color and an enabled BoxCollider. A
 * locked one gets the disabled sprite, a gray disabled color and a disabled collider, so it
 * receives no clicks. Nothing in this class calls FonctionLock.
 */
using UnityEngine;

public class ActiveOrLockBCarte : MonoBehaviour {

    /// <summary>
    /// Sprite widget whose spriteName is swapped; it is set separately, so it need not be on this
    /// button's own object.
    /// </summary>
    public UISprite uiTarget;
    /// <summary>
    /// Both sprite fields are overwritten from the UIButton on every FonctionLock call, so values
    /// typed in the Inspector do not last.
    /// </summary>
    public string normalSprit;
    public string disableSprit;
    /// <summary>
    /// When false, the name checks are skipped and the button always gets the normal sprite and an
    /// enabled collider.
    /// </summary>
    public bool missEnable;

    public void FonctionLock()
    {
        // This GameObject needs a UIButton, since GetComponent returns null without one and
        // reading normalSprite then throws.
        normalSprit = gameObject.transform.GetComponent<UIButton>().normalSprite;
        disableSprit = gameObject.transform.GetComponent<UIButton>().disabledSprite;

        if (missEnable)
        {
            // The ifs are independent and need an exact, case-sensitive name match; a name
            // matching none of the seven leaves the button unchanged.
            if (this.gameObject.transform.name == "bouton_Paris")
            {

                // The first map accepts 0 or 1. PlayerPrefs.GetInt returns 0 for a missing key, so
                // with no Carte1 saved this branch runs and Paris starts open.
                if (PlayerPrefs.GetInt("Carte1") == 0 || PlayerPrefs.GetInt("Carte1") == 1)
                {
                    uiTarget.spriteName = normalSprit;
                    gameObject.GetComponent<UIButton>().defaultColor = Color.white;
                    gameObject.transform.GetComponent<BoxCollider>().enabled = true;
                }
                else
                {

                    uiTarget.spriteName = disableSprit;
                    // Only disabledColor is set here; defaultColor keeps whatever value it had
                    // before.
                    gameObject.GetComponent<UIButton>().disabledColor = Color.gray;
                    gameObject.transform.GetComponent<BoxCollider>().enabled = false;

                }


            }

            if (this.gameObject.transform.name == "bouton_A4")
            {

                // The other maps need exactly 1. A missing key reads 0, and a stored 2 also fails,
                // so either case leaves this map locked.
                if (PlayerPrefs.GetInt("Carte2") == 1)
                {
                    uiTarget.spriteName = normalSprit;
                    gameObject.GetComponent<UIButton>().defaultColor = Color.white;
                    gameObject.transform.GetComponent<BoxCollider>().enabled = true;
                }
                else
                {

                    uiTarget.spriteName = disableSprit;
                    gameObject.GetComponent<UIButton>().disabledColor = Color.gray;
                    gameObject.transform.GetComponent<BoxCollider>().enabled = false;

                }


            }

            if (this.gameObject.transform.name == "bouton_PeriphSud")
            {

                if (PlayerPrefs.GetInt("Carte3") == 1)
                {
                    uiTarget.spriteName = normalSprit;
                    gameObject.GetComponent<UIButton>().defaultColor = Color.white;
                    gameObject.transform.GetComponent<BoxCollider>().enabled = true;
                }
                else
                {

                    uiTarget.spriteName = disableSprit;
                    gameObject.GetComponent<UIButton>().disabledColor = Color.gray;
                    gameObject.transform.GetComponent<BoxCollider>().enabled = false;

                }


            }

            if (this.gameObject.transform.name == "bouton_A3")
            {

                if (PlayerPrefs.GetInt("Carte4") == 1)
                {
                    uiTarget.spriteName = normalSprit;
                    gameObject.GetComponent<UIButton>().defaultColor = Color.white;
                    gameObject.transform.GetComponent<BoxCollider>().enabled = true;
                }
                else
                {

                    uiTarget.spriteName = disableSprit;
                    gameObject.GetComponent<UIButton>().disabledColor = Color.gray;
                    gameObject.transform.GetComponent<BoxCollider>().enabled = false;

                }


            }

            if (this.gameObject.transform.name == "bouton_PeriphNord")
            {

                if (PlayerPrefs.GetInt("Carte5") == 1)
                {
                    uiTarget.spriteName = normalSprit;
                    gameObject.GetComponent<UIButton>().defaultColor = Color.white;
                    gameObject.transform.GetComponent<BoxCollider>().enabled = true;
                }
                else
                {

                    uiTarget.spriteName = disableSprit;
                    gameObject.GetComponent<UIButton>().disabledColor = Color.gray;
                    gameObject.transform.GetComponent<BoxCollider>().enabled = false;

                }


            }

            if (this.gameObject.transform.name == "bouton_A12-A13")
            {

                if (PlayerPrefs.GetInt("Carte6") == 1)
                {
                    uiTarget.spriteName = normalSprit;
                    gameObject.GetComponent<UIButton>().defaultColor = Color.white;
                    gameObject.transform.GetComponent<BoxCollider>().enabled = true;
                }
                else
                {

                    uiTarget.spriteName = disableSprit;
                    gameObject.GetComponent<UIButton>().disabledColor = Color.gray;
                    gameObject.transform.GetComponent<BoxCollider>().enabled = false;

                }


            }

            if (this.gameObject.transform.name == "bouton_A14")
            {

                if (PlayerPrefs.GetInt("Carte7") == 1)
                {
                    uiTarget.spriteName = normalSprit;
                    gameObject.GetComponent<UIButton>().defaultColor = Color.white;
                    gameObject.transform.GetComponent<BoxCollider>().enabled = true;
                }
                else
                {

                    uiTarget.spriteName = disableSprit;
                    gameObject.GetComponent<UIButton>().disabledColor = Color.gray;
                    gameObject.transform.GetComponent<BoxCollider>().enabled = false;

                }


            }




           
         
        }
        else
        {

            // Sprite and collider are restored here, but neither button color is touched.
            uiTarget.spriteName = normalSprit;
            gameObject.transform.GetComponent<BoxCollider>().enabled = true;

        }







    }
}
