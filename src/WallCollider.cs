/*
 * Recycles traffic cars: a car tagged for one of the three lanes that enters this trigger is
 * deactivated and its mover's launch flag cleared, leaving it an inactive pool entry that the
 * matching spawner later moves ahead and reactivates.
 */
using UnityEngine;

public class WallCollider : MonoBehaviour {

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
