/*
 * At scene start, enables MoveIaEnnemi on the object tagged PanelIaEnnemi only when the saved mode
 * equals 1; with no saved mode GetInt returns 0, so it stays disabled.
 */
using UnityEngine;

public class activateBoss : MonoBehaviour {

	// Use this for initialization
	void Start () {
        GameObject panelIA;
        panelIA =  GameObject.FindWithTag("PanelIaEnnemi");
        if (PlayerPrefs.GetInt("mode") == 1)
        {
            panelIA.GetComponent<MoveIaEnnemi>().enabled = true;
        }
        else
        {
            panelIA.GetComponent<MoveIaEnnemi>().enabled = false;
        }
	}
}
