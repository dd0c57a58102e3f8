/*
 * Draws a full-screen loading texture while a scene load is in progress. Awake keeps this object
 * across loads, Update copies Application.isLoadingLevel into loading each frame, and OnGUI
 * stretches the texture over the screen while it is true; it starts true, so the texture shows
 * until the first Update.
 */
using UnityEngine;

public class loadingSc : MonoBehaviour {

    public Texture loadingTexture;

    private bool loading = true;

    void Awake()
    {
        DontDestroyOnLoad(gameObject);
    }

    void Update()
    {
        if (Application.isLoadingLevel)
            loading = true;
        else
            loading = false;
    }

    void OnGUI()
    {
        if(loading)
            GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), loadingTexture, ScaleMode.StretchToFill);
    }
}
