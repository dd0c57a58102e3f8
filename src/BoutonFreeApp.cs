/*
 * Provides a button click handler whose body has no statements.
 */
using UnityEngine;

public class BoutonFreeApp : MonoBehaviour {

	public void OnClick(){
	}


}
