/*
 * Mirrors the Facebook login state on a button. Update polls FacebookManager every frame and swaps
 * the default color, while a click toggles login or logout.
 */
using UnityEngine;

public class BoutonFB : MonoBehaviour {
    /// <summary>
    /// Remembers the last state applied, so the color changes only on a transition and not on every
    /// frame.
    /// </summary>
    bool isConnected = false;

    public void Update()
    {
        if (FacebookManager.instance.IsAuthenticate && !isConnected)
        {
            gameObject.GetComponent<UIButton>().defaultColor = gameObject.GetComponent<UIButton>().disabledColor;
            isConnected = true;
        }
        else if (!FacebookManager.instance.IsAuthenticate && isConnected)
        {
            gameObject.GetComponent<UIButton>().ResetDefaultColor();
            isConnected = false;
        }
    }

    public void OnClick()
    {
        FacebookManager.instance.Connect();
    }
}
