/*
 * Sets this car's MoveCar speed to 0.5 when a carSecLane-tagged collider enters.
 */
using UnityEngine;

public class CollisionAvObs : MonoBehaviour {
    public void OnTriggerEnter(Collider other) {
        if (other.tag == "carSecLane") {
            transform.GetComponent<MoveCar>().speedCar = 0.5f;
        }
    }
}
