/*
 * Hides or shows the assigned title GUI root on request.
 */
using UnityEngine;

public class PopupTitle : MonoBehaviour {

	public GameObject nguiTitle;
	public void desactivateAllGUI(){
		nguiTitle.SetActive (false);
	}
	public void reactivateAllGUI(){
		nguiTitle.SetActive (true);
	}
}
