/*
 * Tracks Facebook login through the SPFacebook singleton. Start registers four event handlers and
 * then calls Init. After init, an existing session goes through the same path as a new login. Each
 * login sets IsAuthenticate and requests user data, and the arrival of that data starts a square
 * profile image load. Connect toggles between login and logout, and BoutonFB polls IsAuthenticate
 * to color its button.
 */
using UnityEngine;

public class FacebookManager : MonoBehaviour
{
    public static FacebookManager instance;



    /// <summary>
    /// Set only by OnAuth and cleared only by LogOut within this class; Connect uses it to choose
    /// between login and logout.
    /// </summary>
    [HideInInspector]
    public bool IsAuthenticate = false;
    /// <summary>
    /// Becomes true when user data arrives and false on logout.
    /// </summary>
    private bool IsUserInfoLoaded;

    //--------------------------------------
    // INITIALIZE
    //--------------------------------------

    public void Awake()
    {
        instance = this;
    }

    public void Start()
    {
        Initialisation();
    }

    //--------------------------------------
    // PUBLIC METHODS
    //--------------------------------------

    /**
	 * You can pass as as many permissions as you wish to
	 * see the full list of permissions follow this link
	 * https://developers.facebook.com/docs/reference/login/
	 */

    public void Initialisation()
    {
        // Listeners are added before Init is called, so an init event raised during Init still
        // reaches OnInit.
        SA_Singleton<SPFacebook>.instance.addEventListener(SPFacebook.FACEBOOK_INITED, OnInit);
        SA_Singleton<SPFacebook>.instance.addEventListener(SPFacebook.AUTHENTICATION_SUCCEEDED, OnAuth);
        SA_Singleton<SPFacebook>.instance.addEventListener(SPFacebook.USER_DATA_LOADED, OnUserDataLoaded);
        SA_Singleton<SPFacebook>.instance.addEventListener(SPFacebook.USER_DATA_FAILED_TO_LOAD, OnUserDataLoadFailed);

        SA_Singleton<SPFacebook>.instance.Init();
    }

    public void Connect()
    {
        if (!IsAuthenticate)
        {
            // Both permissions are requested in one comma-separated string.
            SA_Singleton<SPFacebook>.instance.Login("email,publish_actions");
        }
        else
        {
            LogOut();
        }
    }
    private void LoadUserData()
    {
        SA_Singleton<SPFacebook>.instance.LoadUserData();
    }

    private void LogOut()
    {
        // Flags are cleared before Logout, so BoutonFB shows the logged-out color from its next
        // Update.
        IsUserInfoLoaded = false;
        IsAuthenticate = false;

        SA_Singleton<SPFacebook>.instance.Logout();
    }

    //--------------------------------------
    //  EVENTS
    //--------------------------------------

    private void OnInit()
    {
        // A session already open at init goes through OnAuth, so it also loads user data.
        if (SA_Singleton<SPFacebook>.instance.IsLoggedIn)
        {
            OnAuth();
        }
    }

    private void OnAuth()
    {
        IsAuthenticate = true;
        LoadUserData();
    }


    private void OnUserDataLoadFailed()
    {
        AndroidNative.showMessage("error loading data from Facebook", "user data load failed");
    }

    private void OnUserDataLoaded()
    {

        IsUserInfoLoaded = true;

        // The profile image is requested only after user data loads, because it is read from
        // userInfo.
        SA_Singleton<SPFacebook>.instance.userInfo.LoadProfileImage(FacebookProfileImageSize.square);
    }
}
