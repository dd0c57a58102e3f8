/*
 * Locks or unlocks a mission button from saved progress, and shows or hides a target object when
 * the unlocked button is clicked. On every FixedUpdate it copies the normal and disabled sprite
 * names from the UIButton on the same object. It then uses the stored "choixCarteForMiss" string
 * to pick a key group from Mis1 to Mis5, and the object's name to pick the key index. A stored
 * value of 1 shows the normal sprite and enables the BoxCollider; anything else shows the disabled
 * sprite and turns the collider off. OnClick acts only while the normal sprite is showing, so it
 * depends on the state FixedUpdate last set.
 */
using UnityEngine;

public class ActiveOrLockM : MonoBehaviour 
{

	
	
	/// <summary>
	/// Object whose active state is set on click; while it is null, clicks do nothing.
	/// </summary>
	public GameObject target = null;
	/// <summary>
	/// Sprite whose name FixedUpdate swaps between the normal and disabled names; it must be
	/// assigned whenever a map and name pair below matches.
	/// </summary>
	public UISprite uiTarget;
	/// <summary>
	/// Both sprite names are overwritten on every FixedUpdate from the UIButton, so values set in
	/// the inspector do not last.
	/// </summary>
	public string normalSprit;
	public string disableSprit;

	/// <summary>
	/// Value passed to SetActive on every accepted click; each click applies the same value, so
	/// repeated clicks never reverse it.
	/// </summary>
	public bool state = true;
	
	void OnClick ()
	{
		// GetComponentInChildren checks this object first and then its children. The click is
		// accepted only if the first UISprite found currently shows the name FixedUpdate read as
		// the normal sprite, which keeps a locked button inert.
		if (target != null)if (transform.GetComponentInChildren<UISprite>().spriteName == normalSprit) 
		{
			NGUITools.SetActive(target, state);
		}
	}

	/// <summary>
	/// Runs each physics step, so progress saved elsewhere changes the button's lock without a
	/// scene reload; a UIButton and a BoxCollider on this object are required.
	/// </summary>
	void FixedUpdate(){
		normalSprit = transform.GetComponent<UIButton>().normalSprite;
		disableSprit = transform.GetComponent<UIButton>().disabledSprite;

		// Paris reads keys Mis1_1 to Mis1_9. For example, on an object named Mission4 the key is
		// Mis1_3; if it holds 1, the button unlocks. The string comparison is exact and
		// case-sensitive, so any other stored value leaves this block skipped.
		if (PlayerPrefs.GetString("choixCarteForMiss") == "Paris"){
			if (transform.name == "Mission2"){
				// GetInt returns 0 for a missing key, so a mission with no saved entry stays
				// locked.
				if (PlayerPrefs.GetInt("Mis1_1")==1){
					uiTarget.spriteName = normalSprit;
					// Enabling the collider lets the button receive clicks again; with it off,
					// clicks do not reach OnClick.
					transform.GetComponent<BoxCollider>().enabled = true;
				}else{
					uiTarget.spriteName = disableSprit;
					transform.GetComponent<BoxCollider>().enabled = false;
				}
			}if (transform.name == "Mission3"){
				if (PlayerPrefs.GetInt("Mis1_2")==1){
					uiTarget.spriteName = normalSprit;
					transform.GetComponent<BoxCollider>().enabled = true;
				}else{
					uiTarget.spriteName = disableSprit;
					transform.GetComponent<BoxCollider>().enabled = false;
				}
			}if (transform.name == "Mission4"){
				if (PlayerPrefs.GetInt("Mis1_3")==1){
					uiTarget.spriteName = normalSprit;
					transform.GetComponent<BoxCollider>().enabled = true;
				}else{
					uiTarget.spriteName = disableSprit;
					transform.GetComponent<BoxCollider>().enabled = false;
				}
			}if (transform.name == "Mission5"){
				if (PlayerPrefs.GetInt("Mis1_4")==1){
					uiTarget.spriteName = normalSprit;
					transform.GetComponent<BoxCollider>().enabled = true;
				}else{
					uiTarget.spriteName = disableSprit;
					transform.GetComponent<BoxCollider>().enabled = false;
				}
			}if (transform.name == "Mission6"){
				if (PlayerPrefs.GetInt("Mis1_5")==1){
					uiTarget.spriteName = normalSprit;
					transform.GetComponent<BoxCollider>().enabled = true;
				}else{
					uiTarget.spriteName = disableSprit;
					transform.GetComponent<BoxCollider>().enabled = false;
				}
			}if (transform.name == "Mission7"){
				if (PlayerPrefs.GetInt("Mis1_6")==1){
					uiTarget.spriteName = normalSprit;
					transform.GetComponent<BoxCollider>().enabled = true;
				}else{
					uiTarget.spriteName = disableSprit;
					transform.GetComponent<BoxCollider>().enabled = false;
				}
			}if (transform.name == "Mission8"){
				if (PlayerPrefs.GetInt("Mis1_7")==1){
					uiTarget.spriteName = normalSprit;
					transform.GetComponent<BoxCollider>().enabled = true;
				}else{
					uiTarget.spriteName = disableSprit;
					transform.GetComponent<BoxCollider>().enabled = false;
				}
			}if (transform.name == "Mission9"){
				if (PlayerPrefs.GetInt("Mis1_8")==1){
					uiTarget.spriteName = normalSprit;
					transform.GetComponent<BoxCollider>().enabled = true;
				}else{
					uiTarget.spriteName = disableSprit;
					transform.GetComponent<BoxCollider>().enabled = false;
				}
			}if (transform.name == "Mission10"){
				if (PlayerPrefs.GetInt("Mis1_9")==1){
					uiTarget.spriteName = normalSprit;
					transform.GetComponent<BoxCollider>().enabled = true;
				}else{
					uiTarget.spriteName = disableSprit;
					transform.GetComponent<BoxCollider>().enabled = false;
				}
			}
		}
		// A4 reads the Mis2 group. For example, Mission2 checks Mis2_1.
		if (PlayerPrefs.GetString("choixCarteForMiss") == "A4"){
			if (transform.name == "Mission2"){
				if (PlayerPrefs.GetInt("Mis2_1")==1){
					uiTarget.spriteName = normalSprit;
					transform.GetComponent<BoxCollider>().enabled = true;
				}else{
					uiTarget.spriteName = disableSprit;
					transform.GetComponent<BoxCollider>().enabled = false;
				}
			}if (transform.name == "Mission3"){
				if (PlayerPrefs.GetInt("Mis2_2")==1){
					uiTarget.spriteName = normalSprit;
					transform.GetComponent<BoxCollider>().enabled = true;
				}else{
					uiTarget.spriteName = disableSprit;
					transform.GetComponent<BoxCollider>().enabled = false;
				}
			}if (transform.name == "Mission4"){
				if (PlayerPrefs.GetInt("Mis2_3")==1){
					uiTarget.spriteName = normalSprit;
					transform.GetComponent<BoxCollider>().enabled = true;
				}else{
					uiTarget.spriteName = disableSprit;
					transform.GetComponent<BoxCollider>().enabled = false;
				}
			}if (transform.name == "Mission5"){
				if (PlayerPrefs.GetInt("Mis2_4")==1){
					uiTarget.spriteName = normalSprit;
					transform.GetComponent<BoxCollider>().enabled = true;
				}else{
					uiTarget.spriteName = disableSprit;
					transform.GetComponent<BoxCollider>().enabled = false;
				}
			}if (transform.name == "Mission6"){
				if (PlayerPrefs.GetInt("Mis2_5")==1){
					uiTarget.spriteName = normalSprit;
					transform.GetComponent<BoxCollider>().enabled = true;
				}else{
					uiTarget.spriteName = disableSprit;
					transform.GetComponent<BoxCollider>().enabled = false;
				}
			}if (transform.name == "Mission7"){
				if (PlayerPrefs.GetInt("Mis2_6")==1){
					uiTarget.spriteName = normalSprit;
					transform.GetComponent<BoxCollider>().enabled = true;
				}else{
					uiTarget.spriteName = disableSprit;
					transform.GetComponent<BoxCollider>().enabled = false;
				}
			}if (transform.name == "Mission8"){
				if (PlayerPrefs.GetInt("Mis2_7")==1){
					uiTarget.spriteName = normalSprit;
					transform.GetComponent<BoxCollider>().enabled = true;
				}else{
					uiTarget.spriteName = disableSprit;
					transform.GetComponent<BoxCollider>().enabled = false;
				}
			}if (transform.name == "Mission9"){
				if (PlayerPrefs.GetInt("Mis2_8")==1){
					uiTarget.spriteName = normalSprit;
					transform.GetComponent<BoxCollider>().enabled = true;
				}else{
					uiTarget.spriteName = disableSprit;
					transform.GetComponent<BoxCollider>().enabled = false;
				}
			}if (transform.name == "Mission10"){
				if (PlayerPrefs.GetInt("Mis2_9")==1){
					uiTarget.spriteName = normalSprit;
					transform.GetComponent<BoxCollider>().enabled = true;
				}else{
					uiTarget.spriteName = disableSprit;
					transform.GetComponent<BoxCollider>().enabled = false;
				}
			}
		}
		// PeriphS reads the Mis3 group. For example, an object named Mission6 tests Mis3_5.
		if (PlayerPrefs.GetString("choixCarteForMiss") == "PeriphS"){
			if (transform.name == "Mission2"){
				if (PlayerPrefs.GetInt("Mis3_1")==1){
					uiTarget.spriteName = normalSprit;
					transform.GetComponent<BoxCollider>().enabled = true;
				}else{
					uiTarget.spriteName = disableSprit;
					transform.GetComponent<BoxCollider>().enabled = false;
				}
			}if (transform.name == "Mission3"){
				if (PlayerPrefs.GetInt("Mis3_2")==1){
					uiTarget.spriteName = normalSprit;
					transform.GetComponent<BoxCollider>().enabled = true;
				}else{
					uiTarget.spriteName = disableSprit;
					transform.GetComponent<BoxCollider>().enabled = false;
				}
			}if (transform.name == "Mission4"){
				if (PlayerPrefs.GetInt("Mis3_3")==1){
					uiTarget.spriteName = normalSprit;
					transform.GetComponent<BoxCollider>().enabled = true;
				}else{
					uiTarget.spriteName = disableSprit;
					transform.GetComponent<BoxCollider>().enabled = false;
				}
			}if (transform.name == "Mission5"){
				if (PlayerPrefs.GetInt("Mis3_4")==1){
					uiTarget.spriteName = normalSprit;
					transform.GetComponent<BoxCollider>().enabled = true;
				}else{
					uiTarget.spriteName = disableSprit;
					transform.GetComponent<BoxCollider>().enabled = false;
				}
			}if (transform.name == "Mission6"){
				if (PlayerPrefs.GetInt("Mis3_5")==1){
					uiTarget.spriteName = normalSprit;
					transform.GetComponent<BoxCollider>().enabled = true;
				}else{
					uiTarget.spriteName = disableSprit;
					transform.GetComponent<BoxCollider>().enabled = false;
				}
			}if (transform.name == "Mission7"){
				if (PlayerPrefs.GetInt("Mis3_6")==1){
					uiTarget.spriteName = normalSprit;
					transform.GetComponent<BoxCollider>().enabled = true;
				}else{
					uiTarget.spriteName = disableSprit;
					transform.GetComponent<BoxCollider>().enabled = false;
				}
			}if (transform.name == "Mission8"){
				if (PlayerPrefs.GetInt("Mis3_7")==1){
					uiTarget.spriteName = normalSprit;
					transform.GetComponent<BoxCollider>().enabled = true;
				}else{
					uiTarget.spriteName = disableSprit;
					transform.GetComponent<BoxCollider>().enabled = false;
				}
			}if (transform.name == "Mission9"){
				if (PlayerPrefs.GetInt("Mis3_8")==1){
					uiTarget.spriteName = normalSprit;
					transform.GetComponent<BoxCollider>().enabled = true;
				}else{
					uiTarget.spriteName = disableSprit;
					transform.GetComponent<BoxCollider>().enabled = false;
				}
			}if (transform.name == "Mission10"){
				if (PlayerPrefs.GetInt("Mis3_9")==1){
					uiTarget.spriteName = normalSprit;
					transform.GetComponent<BoxCollider>().enabled = true;
				}else{
					uiTarget.spriteName = disableSprit;
					transform.GetComponent<BoxCollider>().enabled = false;
				}
			}
		}
		// A3 reads the Mis4 group. For example, Mission3 checks Mis4_2.
		if (PlayerPrefs.GetString("choixCarteForMiss") == "A3"){
			if (transform.name == "Mission2"){
				if (PlayerPrefs.GetInt("Mis4_1")==1){
					uiTarget.spriteName = normalSprit;
					transform.GetComponent<BoxCollider>().enabled = true;
				}else{
					uiTarget.spriteName = disableSprit;
					transform.GetComponent<BoxCollider>().enabled = false;
				}
			}if (transform.name == "Mission3"){
				if (PlayerPrefs.GetInt("Mis4_2")==1){
					uiTarget.spriteName = normalSprit;
					transform.GetComponent<BoxCollider>().enabled = true;
				}else{
					uiTarget.spriteName = disableSprit;
					transform.GetComponent<BoxCollider>().enabled = false;
				}
			}if (transform.name == "Mission4"){
				if (PlayerPrefs.GetInt("Mis4_3")==1){
					uiTarget.spriteName = normalSprit;
					transform.GetComponent<BoxCollider>().enabled = true;
				}else{
					uiTarget.spriteName = disableSprit;
					transform.GetComponent<BoxCollider>().enabled = false;
				}
			}if (transform.name == "Mission5"){
				if (PlayerPrefs.GetInt("Mis4_4")==1){
					uiTarget.spriteName = normalSprit;
					transform.GetComponent<BoxCollider>().enabled = true;
				}else{
					uiTarget.spriteName = disableSprit;
					transform.GetComponent<BoxCollider>().enabled = false;
				}
			}if (transform.name == "Mission6"){
				if (PlayerPrefs.GetInt("Mis4_5")==1){
					uiTarget.spriteName = normalSprit;
					transform.GetComponent<BoxCollider>().enabled = true;
				}else{
					uiTarget.spriteName = disableSprit;
					transform.GetComponent<BoxCollider>().enabled = false;
				}
			}if (transform.name == "Mission7"){
				if (PlayerPrefs.GetInt("Mis4_6")==1){
					uiTarget.spriteName = normalSprit;
					transform.GetComponent<BoxCollider>().enabled = true;
				}else{
					uiTarget.spriteName = disableSprit;
					transform.GetComponent<BoxCollider>().enabled = false;
				}
			}if (transform.name == "Mission8"){
				if (PlayerPrefs.GetInt("Mis4_7")==1){
					uiTarget.spriteName = normalSprit;
					transform.GetComponent<BoxCollider>().enabled = true;
				}else{
					uiTarget.spriteName = disableSprit;
					transform.GetComponent<BoxCollider>().enabled = false;
				}
			}if (transform.name == "Mission9"){
				if (PlayerPrefs.GetInt("Mis4_8")==1){
					uiTarget.spriteName = normalSprit;
					transform.GetComponent<BoxCollider>().enabled = true;
				}else{
					uiTarget.spriteName = disableSprit;
					transform.GetComponent<BoxCollider>().enabled = false;
				}
			}if (transform.name == "Mission10"){
				if (PlayerPrefs.GetInt("Mis4_9")==1){
					uiTarget.spriteName = normalSprit;
					transform.GetComponent<BoxCollider>().enabled = true;
				}else{
					uiTarget.spriteName = disableSprit;
					transform.GetComponent<BoxCollider>().enabled = false;
				}
			}
		}
		// PeriphN reads the Mis5 group. For example, Mission9 checks Mis5_8. Because the five map
		// strings differ, at most one of these five blocks runs per call.
		if (PlayerPrefs.GetString("choixCarteForMiss") == "PeriphN"){
			if (transform.name == "Mission2"){
				if (PlayerPrefs.GetInt("Mis5_1")==1){
					uiTarget.spriteName = normalSprit;
					transform.GetComponent<BoxCollider>().enabled = true;
				}else{
					uiTarget.spriteName = disableSprit;
					transform.GetComponent<BoxCollider>().enabled = false;
				}
			}if (transform.name == "Mission3"){
				if (PlayerPrefs.GetInt("Mis5_2")==1){
					uiTarget.spriteName = normalSprit;
					transform.GetComponent<BoxCollider>().enabled = true;
				}else{
					uiTarget.spriteName = disableSprit;
					transform.GetComponent<BoxCollider>().enabled = false;
				}
			}if (transform.name == "Mission4"){
				if (PlayerPrefs.GetInt("Mis5_3")==1){
					uiTarget.spriteName = normalSprit;
					transform.GetComponent<BoxCollider>().enabled = true;
				}else{
					uiTarget.spriteName = disableSprit;
					transform.GetComponent<BoxCollider>().enabled = false;
				}
			}if (transform.name == "Mission5"){
				if (PlayerPrefs.GetInt("Mis5_4")==1){
					uiTarget.spriteName = normalSprit;
					transform.GetComponent<BoxCollider>().enabled = true;
				}else{
					uiTarget.spriteName = disableSprit;
					transform.GetComponent<BoxCollider>().enabled = false;
				}
			}if (transform.name == "Mission6"){
				if (PlayerPrefs.GetInt("Mis5_5")==1){
					uiTarget.spriteName = normalSprit;
					transform.GetComponent<BoxCollider>().enabled = true;
				}else{
					uiTarget.spriteName = disableSprit;
					transform.GetComponent<BoxCollider>().enabled = false;
				}
			}if (transform.name == "Mission7"){
				if (PlayerPrefs.GetInt("Mis5_6")==1){
					uiTarget.spriteName = normalSprit;
					transform.GetComponent<BoxCollider>().enabled = true;
				}else{
					uiTarget.spriteName = disableSprit;
					transform.GetComponent<BoxCollider>().enabled = false;
				}
			}if (transform.name == "Mission8"){
				if (PlayerPrefs.GetInt("Mis5_7")==1){
					uiTarget.spriteName = normalSprit;
					transform.GetComponent<BoxCollider>().enabled = true;
				}else{
					uiTarget.spriteName = disableSprit;
					transform.GetComponent<BoxCollider>().enabled = false;
				}
			}if (transform.name == "Mission9"){
				if (PlayerPrefs.GetInt("Mis5_8")==1){
					uiTarget.spriteName = normalSprit;
					transform.GetComponent<BoxCollider>().enabled = true;
				}else{
					uiTarget.spriteName = disableSprit;
					transform.GetComponent<BoxCollider>().enabled = false;
				}
			}if (transform.name == "Mission10"){
				if (PlayerPrefs.GetInt("Mis5_9")==1){
					uiTarget.spriteName = normalSprit;
					transform.GetComponent<BoxCollider>().enabled = true;
				}else{
					uiTarget.spriteName = disableSprit;
					transform.GetComponent<BoxCollider>().enabled = false;
				}
			}
		}
	}
}
