/*
 * Deactivates cars tagged carSecLane, carFirstLane or carSecLaneSC when they enter this trigger
 * and calls setLaunch(false) on their MoveCar, MoveCarFirstWAy or MoveCarSC mover, leaving them
 * inactive in their spawner's pool for reuse.
 */
using UnityEngine;

public class wallcollider1F : MonoBehaviour {

    private int libre;
    private int popC;

    void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.tag == "carSecLane")
        {
            col.gameObject.SetActive(false);
            col.GetComponent<MoveCar>().setLaunch(false);
        }
        if (col.gameObject.tag == "carFirstLane")
        {
            col.gameObject.SetActive(false);
            col.GetComponent<MoveCarFirstWAy>().setLaunch(false);
        }
        if (col.gameObject.tag == "carSecLaneSC")
        {
            col.gameObject.SetActive(false);
            col.GetComponent<MoveCarSC>().setLaunch(false);
        }
    }
}
