/*
 * Polls the brake button every frame. While its UIButton state reads Pressed and the countdown
 * lock is off, the player's Slow runs twice per frame, once from OnPress and once from pression.
 */
using UnityEngine;

public class PressButtonFre : MonoBehaviour {

    public string nameSprite;

    GameObject getPanel;

    PlayerController getPlayC;

    GameObject getManage;
    GameManager gameMana;
    GameObject frei;
	// Use this for initialization
	void Start () {
        getManage = GameObject.FindWithTag("PanelGame");
        gameMana = getManage.GetComponent<GameManager>();
	}
    void OnPress() {
        if (!gameMana.lockOnDecompte) {
            getPlayC.Slow();
        }
        
    }
    void pression() {
        if (!gameMana.lockOnDecompte) {
            getPlayC.Slow();
        }
        
    }
	// Update is called once per frame
	void Update () {
        // The player reference is fetched again every frame, so a new PlayerController.instance is
        // picked up.
        getPlayC = PlayerController.instance;
        if(frei == null) {
            frei = GameObject.FindWithTag("freinage");
        }
        nameSprite = frei.GetComponent<UIButton>().state.ToString();
        if (nameSprite == "Pressed") {
            OnPress();
            pression();
        }
	}
}
