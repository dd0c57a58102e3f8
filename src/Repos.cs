/*
 * Handles the case with no pedal held, step by step in FixedUpdate: the player decelerates and two
 * rear lights dim.
 */
using UnityEngine;

public class Repos : MonoBehaviour {
	GameObject getPanel;
   PlayerController getPlayC;
    UIButton acc, frein;

    public GameObject lightR;
    public GameObject lightL;
    GameObject[] lights;
	// Use this for initialization

	void Start () {
        acc = GameObject.FindWithTag ("accel").GetComponent<UIButton>();
         frein = GameObject.FindWithTag ("freinage").GetComponent<UIButton>();
	}
    void FixedUpdate() {
        // Each physics step, neither pedal held.
        if (acc.state != UIButton.State.Pressed && frein.state != UIButton.State.Pressed) {
            // The first idle step only fetches the controller, so deceleration starts on the next
            // one.
            if (getPlayC == null) {
                getPlayC = PlayerController.instance;
            } else {
                getPlayC.Deceleration();
            }
        

        // The first idle step with no lights cached only collects them. After that, each idle step
        // lowers lights[2] and lights[3] by 0.4, which needs at least four tagged lights.
        if (lights == null) {

            lights = GameObject.FindGameObjectsWithTag("LightArP");

			
        }
        else {
            if (lights[0].GetComponent<Light>().intensity >= 0) {
                lights[2].GetComponent<Light>().intensity -= 0.4f;
                lights[3].GetComponent<Light>().intensity -= 0.4f;
            } else if (lights[0].GetComponent<Light>().intensity < 0) {
                lights[2].GetComponent<Light>().intensity -= 0.4f;
                lights[3].GetComponent<Light>().intensity -= 0.4f;

            }

 
        }
        
        }
    }
}
