using UnityEngine;

/// <summary>
/// Script obsolète !!!
/// </summary>
public class ImpactIA : MonoBehaviour {
	


}
