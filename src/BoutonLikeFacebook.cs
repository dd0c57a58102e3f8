/*
 * Disables its own NGUI button on Start. A private helper opens the configured page address with
 * Application.OpenURL.
 */
using UnityEngine;

public class BoutonLikeFacebook : MonoBehaviour {

	public string urlPageToLike;
	private string UNION_ASSETS_PAGE_ID = "1435528379999137";

	public void OnClick(){
	}

	void Start(){
		UIButton button = gameObject.GetComponent<UIButton>();
		button.isEnabled = false;
	}

	private void LikePage(){
		Application.OpenURL (urlPageToLike);
	}

	public void CheckLike(){
	}
}
