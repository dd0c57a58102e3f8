/*
 * Keeps a mission label's localization term in step with the map chosen for missions, which is
 * stored in PlayerPrefs under "choixCarteForMiss". On every physics step, FixedUpdate reads that
 * string and passes it to modifyMission. modifyMission pairs the map name with this GameObject's
 * own name (Mis1 to Mis10) to pick one of fifty terms, Miss1 to Miss50. The chosen term is written
 * to the Localize component on the same object, and the component is then switched off and on so
 * the label shows the new text. The only inputs are the PlayerPrefs key, read fresh each step, and
 * the object's name, so a label follows a map change on the next fixed step while enabled.
 */
using UnityEngine;
using I2.Loc;

/// <summary>
/// Meant to sit on each mission label object. The object's name, not any field, decides which slot
/// it stands for, so renaming an object in the scene changes or breaks its mapping.
/// </summary>
public class ChangeLabelMisNumber : MonoBehaviour {

	public static ChangeLabelMisNumber instance;

	/// <summary>
	/// Runs at the fixed timestep rather than once per frame. It writes the term and toggles the
	/// component every time, even when neither the map nor the name has changed, so the label is
	/// refreshed continuously while this behaviour is enabled.
	/// </summary>
	public void FixedUpdate () {

		// GetString returns an empty string when the key was never saved. That value matches no
		// map below, so the label keeps whatever term it already had.
		modifyMission (PlayerPrefs.GetString ("choixCarteForMiss"));

	}


	/// <summary>
	/// Maps a map name and this object's name to a term. With the map's index k (Paris 0, A4 1,
	/// PeriphS 2, A3 3, PeriphN 4) and an object named MisN, the term is Miss(10k + N). For
	/// example, A3 and Mis7 give 30 + 7, so Miss37. Matches are exact and case-sensitive. The
	/// blocks are separate ifs, but because the names are distinct, at most one assignment runs per
	/// call. An unknown map or object name changes nothing.
	/// </summary>
	public void modifyMission (string nameCity) {

		//Paris
		if (nameCity == "Paris") {
			// Each branch fetches Localize again with GetComponent. The object must carry one, or
			// setting Term throws an exception on every fixed step.
			if (transform.name == "Mis1") {
				GetComponent<Localize> ().Term = "Miss1";
				// After Term is set, the component is disabled and re-enabled, which runs its
				// OnDisable and OnEnable callbacks. That cycle is how the new term reaches the
				// displayed text, so dropping these two lines can leave the old text on screen.
				GetComponent<Localize> ().enabled = false;
				GetComponent<Localize> ().enabled = true;
			}
			if (transform.name == "Mis2") {
				GetComponent<Localize> ().Term = "Miss2";
				GetComponent<Localize> ().enabled = false;
				GetComponent<Localize> ().enabled = true;
			}
			if (transform.name == "Mis3") {
				GetComponent<Localize> ().Term = "Miss3";
				GetComponent<Localize> ().enabled = false;
				GetComponent<Localize> ().enabled = true;
			}
			if (transform.name == "Mis4") {
				GetComponent<Localize> ().Term = "Miss4";
				GetComponent<Localize> ().enabled = false;
				GetComponent<Localize> ().enabled = true;
			}
			if (transform.name == "Mis5") {
				GetComponent<Localize> ().Term = "Miss5";
				GetComponent<Localize> ().enabled = false;
				GetComponent<Localize> ().enabled = true;
			}
			if (transform.name == "Mis6") {
				GetComponent<Localize> ().Term = "Miss6";
				GetComponent<Localize> ().enabled = false;
				GetComponent<Localize> ().enabled = true;
			}
			if (transform.name == "Mis7") {
				GetComponent<Localize> ().Term = "Miss7";
				GetComponent<Localize> ().enabled = false;
				GetComponent<Localize> ().enabled = true;
			}
			if (transform.name == "Mis8") {
				GetComponent<Localize> ().Term = "Miss8";
				GetComponent<Localize> ().enabled = false;
				GetComponent<Localize> ().enabled = true;
			}
			if (transform.name == "Mis9") {
				GetComponent<Localize> ().Term = "Miss9";
				GetComponent<Localize> ().enabled = false;
				GetComponent<Localize> ().enabled = true;
			}
			// This is string equality, not a prefix test, so an object named Mis10 never also
			// enters the Mis1 branch.
			if (transform.name == "Mis10") {
				GetComponent<Localize> ().Term = "Miss10";
				GetComponent<Localize> ().enabled = false;
				GetComponent<Localize> ().enabled = true;
			}
		}

		//A4
		if (nameCity == "A4") {

			// A4 uses the second block of ten: Mis1 maps to Miss11, ten above the Paris term for
			// the same slot.
			if (transform.name == "Mis1") {
				GetComponent<Localize> ().Term = "Miss11";
				GetComponent<Localize> ().enabled = false;
				GetComponent<Localize> ().enabled = true;
			}
			if (transform.name == "Mis2") {
				GetComponent<Localize> ().Term = "Miss12";
				GetComponent<Localize> ().enabled = false;
				GetComponent<Localize> ().enabled = true;
			}
			if (transform.name == "Mis3") {
				GetComponent<Localize> ().Term = "Miss13";
				GetComponent<Localize> ().enabled = false;
				GetComponent<Localize> ().enabled = true;
			}
			if (transform.name == "Mis4") {
				GetComponent<Localize> ().Term = "Miss14";
				GetComponent<Localize> ().enabled = false;
				GetComponent<Localize> ().enabled = true;
			}
			if (transform.name == "Mis5") {
				GetComponent<Localize> ().Term = "Miss15";
				GetComponent<Localize> ().enabled = false;
				GetComponent<Localize> ().enabled = true;
			}
			if (transform.name == "Mis6") {
				GetComponent<Localize> ().Term = "Miss16";
				GetComponent<Localize> ().enabled = false;
				GetComponent<Localize> ().enabled = true;
			}
			if (transform.name == "Mis7") {
				GetComponent<Localize> ().Term = "Miss17";
				GetComponent<Localize> ().enabled = false;
				GetComponent<Localize> ().enabled = true;
			}
			if (transform.name == "Mis8") {
				GetComponent<Localize> ().Term = "Miss18";
				GetComponent<Localize> ().enabled = false;
				GetComponent<Localize> ().enabled = true;
			}
			if (transform.name == "Mis9") {
				GetComponent<Localize> ().Term = "Miss19";
				GetComponent<Localize> ().enabled = false;
				GetComponent<Localize> ().enabled = true;
			}
			if (transform.name == "Mis10") {
				GetComponent<Localize> ().Term = "Miss20";
				GetComponent<Localize> ().enabled = false;
				GetComponent<Localize> ().enabled = true;
			}
		}

			

		//PeriphS
		if (nameCity == "PeriphS") {

			// PeriphS adds 20, so Mis1 becomes Miss21 and Mis10 becomes Miss30.
			if (transform.name == "Mis1") {
				GetComponent<Localize> ().Term = "Miss21";
				GetComponent<Localize> ().enabled = false;
				GetComponent<Localize> ().enabled = true;
			}
			if (transform.name == "Mis2") {
				GetComponent<Localize> ().Term = "Miss22";
				GetComponent<Localize> ().enabled = false;
				GetComponent<Localize> ().enabled = true;
			}
			if (transform.name == "Mis3") {
				GetComponent<Localize> ().Term = "Miss23";
				GetComponent<Localize> ().enabled = false;
				GetComponent<Localize> ().enabled = true;
			}
			if (transform.name == "Mis4") {
				GetComponent<Localize> ().Term = "Miss24";
				GetComponent<Localize> ().enabled = false;
				GetComponent<Localize> ().enabled = true;
			}
			if (transform.name == "Mis5") {
				GetComponent<Localize> ().Term = "Miss25";
				GetComponent<Localize> ().enabled = false;
				GetComponent<Localize> ().enabled = true;
			}
			if (transform.name == "Mis6") {
				GetComponent<Localize> ().Term = "Miss26";
				GetComponent<Localize> ().enabled = false;
				GetComponent<Localize> ().enabled = true;
			}
			if (transform.name == "Mis7") {
				GetComponent<Localize> ().Term = "Miss27";
				GetComponent<Localize> ().enabled = false;
				GetComponent<Localize> ().enabled = true;
			}
			if (transform.name == "Mis8") {
				GetComponent<Localize> ().Term = "Miss28";
				GetComponent<Localize> ().enabled = false;
				GetComponent<Localize> ().enabled = true;
			}
			if (transform.name == "Mis9") {
				GetComponent<Localize> ().Term = "Miss29";
				GetComponent<Localize> ().enabled = false;
				GetComponent<Localize> ().enabled = true;
			}
			if (transform.name == "Mis10") {
				GetComponent<Localize> ().Term = "Miss30";
				GetComponent<Localize> ().enabled = false;
				GetComponent<Localize> ().enabled = true;
			}
		}

		//A3
		if (nameCity == "A3") {

			// A3 adds 30: slots Mis1 to Mis10 map to Miss31 to Miss40.
			if (transform.name == "Mis1") {
				GetComponent<Localize> ().Term = "Miss31";
				GetComponent<Localize> ().enabled = false;
				GetComponent<Localize> ().enabled = true;
			}
			if (transform.name == "Mis2") {
				GetComponent<Localize> ().Term = "Miss32";
				GetComponent<Localize> ().enabled = false;
				GetComponent<Localize> ().enabled = true;
			}
			if (transform.name == "Mis3") {
				GetComponent<Localize> ().Term = "Miss33";
				GetComponent<Localize> ().enabled = false;
				GetComponent<Localize> ().enabled = true;
			}
			if (transform.name == "Mis4") {
				GetComponent<Localize> ().Term = "Miss34";
				GetComponent<Localize> ().enabled = false;
				GetComponent<Localize> ().enabled = true;
			}
			if (transform.name == "Mis5") {
				GetComponent<Localize> ().Term = "Miss35";
				GetComponent<Localize> ().enabled = false;
				GetComponent<Localize> ().enabled = true;
			}
			if (transform.name == "Mis6") {
				GetComponent<Localize> ().Term = "Miss36";
				GetComponent<Localize> ().enabled = false;
				GetComponent<Localize> ().enabled = true;
			}
			if (transform.name == "Mis7") {
				GetComponent<Localize> ().Term = "Miss37";
				GetComponent<Localize> ().enabled = false;
				GetComponent<Localize> ().enabled = true;
			}
			if (transform.name == "Mis8") {
				GetComponent<Localize> ().Term = "Miss38";
				GetComponent<Localize> ().enabled = false;
				GetComponent<Localize> ().enabled = true;
			}
			if (transform.name == "Mis9") {
				GetComponent<Localize> ().Term = "Miss39";
				GetComponent<Localize> ().enabled = false;
				GetComponent<Localize> ().enabled = true;
			}
			if (transform.name == "Mis10") {
				GetComponent<Localize> ().Term = "Miss40";
				GetComponent<Localize> ().enabled = false;
				GetComponent<Localize> ().enabled = true;
			}
		}

		//PeriphN
		if (nameCity == "PeriphN") {

			// PeriphN is the last block and adds 40, covering Miss41 to Miss50.
			if (transform.name == "Mis1") {
				GetComponent<Localize> ().Term = "Miss41";
				GetComponent<Localize> ().enabled = false;
				GetComponent<Localize> ().enabled = true;
			}
			if (transform.name == "Mis2") {
				GetComponent<Localize> ().Term = "Miss42";
				GetComponent<Localize> ().enabled = false;
				GetComponent<Localize> ().enabled = true;
			}
			if (transform.name == "Mis3") {
				GetComponent<Localize> ().Term = "Miss43";
				GetComponent<Localize> ().enabled = false;
				GetComponent<Localize> ().enabled = true;
			}
			if (transform.name == "Mis4") {
				GetComponent<Localize> ().Term = "Miss44";
				GetComponent<Localize> ().enabled = false;
				GetComponent<Localize> ().enabled = true;
			}
			if (transform.name == "Mis5") {
				GetComponent<Localize> ().Term = "Miss45";
				GetComponent<Localize> ().enabled = false;
				GetComponent<Localize> ().enabled = true;
			}
			if (transform.name == "Mis6") {
				GetComponent<Localize> ().Term = "Miss46";
				GetComponent<Localize> ().enabled = false;
				GetComponent<Localize> ().enabled = true;
			}
			if (transform.name == "Mis7") {
				GetComponent<Localize> ().Term = "Miss47";
				GetComponent<Localize> ().enabled = false;
				GetComponent<Localize> ().enabled = true;
			}
			if (transform.name == "Mis8") {
				GetComponent<Localize> ().Term = "Miss48";
				GetComponent<Localize> ().enabled = false;
				GetComponent<Localize> ().enabled = true;
			}
			if (transform.name == "Mis9") {
				GetComponent<Localize> ().Term = "Miss49";
				GetComponent<Localize> ().enabled = false;
				GetComponent<Localize> ().enabled = true;
			}
			if (transform.name == "Mis10") {
				// Miss50 is the highest term this class produces. Nothing here computes the term,
				// so adding a map or an eleventh slot needs new branches here and matching terms
				// in the localization source.
				GetComponent<Localize> ().Term = "Miss50";
				GetComponent<Localize> ().enabled = false;
				GetComponent<Localize> ().enabled = true;
			}
		}
	}
}
