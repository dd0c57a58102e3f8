using UnityEngine;

/// <summary>
/// Boss AI runs only when the saved "mode" is 1; any other or missing value disables it.
/// </summary>
public class activateBoss : MonoBehaviour {

	// Use this for initialization
	void Start () {
        GameObject temp;
        temp =  GameObject.FindWithTag("PanelIaEnnemi");
        if (PlayerPrefs.GetInt("mode") == 1)
        {
            temp.GetComponent<MoveIaEnnemi>().enabled = true;
        }
        else
        {
            temp.GetComponent<MoveIaEnnemi>().enabled = false;
        }
	}
}
