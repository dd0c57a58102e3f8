using UnityEngine;
/// <summary>
/// legacy comme impactIA !!
/// </summary>
public class MalusScore : MonoBehaviour {
	

}
