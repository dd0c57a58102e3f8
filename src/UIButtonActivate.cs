using UnityEngine;

/// <summary>
/// Simle script that can be used to activate or deactivate objects and their children on click.
/// </summary>

[AddComponentMenu("NGUI/Interaction/Button Activate")]
public class UIButtonActivate : MonoBehaviour
{
	public GameObject target;
	public bool state = true;

	void OnClick ()
	{
		// Without a target the click does nothing, and state chooses between activating and
		// deactivating.
		if (target != null)
			NGUITools.SetActive(target, state);
	}
}
