/*
 * Polls the accelerate button every frame. While its UIButton state reads Pressed and the
 * countdown lock is off, it calls the player's SpeedUp, so holding the button accelerates once per
 * frame.
 */
using UnityEngine;

public class PressButtonAcc : MonoBehaviour {

    public string nameSprite;

    GameObject getPanel;

    PlayerController getPlayC;


    GameObject getManage;
    GameManager gameMana;
    GameObject acce;
	// Use this for initialization
	void Start () {
        getManage = GameObject.FindWithTag("PanelGame");
        gameMana = getManage.GetComponent<GameManager>();
	}
    void OnPress() {
        if (!gameMana.lockOnDecompte) {
            getPlayC.SpeedUp();
        }
        
    }
	
	// Update is called once per frame
	void Update () {
        if (getPlayC == null) {
            getPlayC = PlayerController.instance;
        }
        if(acce == null) {
            acce = GameObject.FindWithTag("accel");
        }
        nameSprite = acce.GetComponent<UIButton>().state.ToString();
        if (nameSprite == "Pressed") {
            OnPress();
        }
	}
}
