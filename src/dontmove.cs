using UnityEngine;

/// <summary>
/// Pins this object to its parent's world position every frame.
/// </summary>
public class dontmove : MonoBehaviour {

	// Update is called once per frame
	void Update () {
	    transform.position = transform.parent.transform.position;
	}
}
