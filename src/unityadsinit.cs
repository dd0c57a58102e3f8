/*
 * Initializes Unity Ads with the game ID during Awake, before Start runs.
 */
using UnityEngine;
using UnityEngine.Advertisements;

public class unityadsinit : MonoBehaviour {

    void Awake()
    {
        Advertisement.Initialize("UNITY_ADS_GAME_ID");
    }
}
