/*
 * Requires a Rigidbody and BoxCollider; holds a platform reference and turn flag.
 */
using UnityEngine;

[RequireComponent(typeof(Rigidbody))]
[RequireComponent(typeof(BoxCollider))]

public class TurnTrigger : MonoBehaviour {

	private PlatformObject platform;
	private bool hasTurned = false;

}
