/*
 * Keeps the mission description labels in step with the map saved under the PlayerPrefs key
 * "choixCarteForMiss". Every physics step, FixedUpdate reads that key and passes it to
 * modifyMission. modifyMission finds the objects tagged "DescriptMission" and points each one's
 * Localize term at that map's mission text. Each map owns a block of ten consecutive terms: Paris
 * M1–M10, A4 M11–M20, PeriphS M21–M30, A3 M31–M40 and PeriphN M41–M50. Every map except Paris is
 * applied only when its "CarteN" unlock flag equals 1; otherwise the labels keep whatever terms
 * they already had.
 */
using UnityEngine;
using I2.Loc;

public class ChangeLabelMissi : MonoBehaviour {
	public static ChangeLabelMissi instance;

	/// <summary>
	/// Unity calls this at the fixed physics rate, so the saved map is re-read and the labels are
	/// rewritten every step. A change to "choixCarteForMiss" made elsewhere therefore appears on
	/// the next step without any extra call. If the key was never saved, GetString returns an empty
	/// string, which matches no map, so nothing changes.
	/// </summary>
	public void FixedUpdate () {
		// La ville pour les missions
		
		
		
	
		this.modifyMission(PlayerPrefs.GetString("choixCarteForMiss"));
		
		
	}
	
	/// <summary>
	/// Matches nameCity with exact, case-sensitive string comparison against five map names. The
	/// first match decides the term block, and the terms are written straight to the scene objects.
	/// A name that matches none, or a locked map, leaves every label untouched. The checks are
	/// independent ifs rather than else-ifs, but the names are distinct, so at most one block runs
	/// per call.
	/// </summary>
	public void modifyMission(string nameCity) {
	
	// Paris is the only map with no unlock check, so its terms M1–M10 are applied whenever it is
	// selected.
	if(nameCity=="Paris"){
			// The search runs again on every call, so labels created or activated later are picked
			// up on the next physics step. If no active object carries the tag, the array is empty
			// and the loop does nothing.
			GameObject[] MissionsDescript = GameObject.FindGameObjectsWithTag("DescriptMission");
			
			for(int i=0;i<MissionsDescript.Length;i++){
				
				// The object name picks the slot, so the same ten names must exist for every map.
				// The comparison is exact, so "DescriptionMission1" does not also match
				// "DescriptionMission10". Each named object must carry a Localize component,
				// because GetComponent is dereferenced straight away.
				if(MissionsDescript[i].name == "DescriptionMission1"){
					// The term number is the slot number plus the map's offset. Paris has offset
					// 0, so slot 1 gets M1.
					MissionsDescript[i].GetComponent<Localize>().Term = "M1";
					// The term is set first, and then the component is switched off and back on.
					// This makes it pass through its enable callback again, so the new term is
					// applied to the displayed text rather than only being stored.
					MissionsDescript[i].GetComponent<Localize>().enabled = false;
					MissionsDescript[i].GetComponent<Localize>().enabled = true;
				}
				if(MissionsDescript[i].name == "DescriptionMission2"){
					MissionsDescript[i].GetComponent<Localize>().Term = "M2";
					MissionsDescript[i].GetComponent<Localize>().enabled = false;
					MissionsDescript[i].GetComponent<Localize>().enabled = true;
				}
				if(MissionsDescript[i].name == "DescriptionMission3"){
					MissionsDescript[i].GetComponent<Localize>().Term = "M3";
					MissionsDescript[i].GetComponent<Localize>().enabled = false;
					MissionsDescript[i].GetComponent<Localize>().enabled = true;
				}
				if(MissionsDescript[i].name == "DescriptionMission4"){
					MissionsDescript[i].GetComponent<Localize>().Term = "M4";
					MissionsDescript[i].GetComponent<Localize>().enabled = false;
					MissionsDescript[i].GetComponent<Localize>().enabled = true;
				}
				if(MissionsDescript[i].name == "DescriptionMission5"){
					MissionsDescript[i].GetComponent<Localize>().Term = "M5";
					MissionsDescript[i].GetComponent<Localize>().enabled = false;
					MissionsDescript[i].GetComponent<Localize>().enabled = true;
				}
				if(MissionsDescript[i].name == "DescriptionMission6"){
					MissionsDescript[i].GetComponent<Localize>().Term = "M6";
					MissionsDescript[i].GetComponent<Localize>().enabled = false;
					MissionsDescript[i].GetComponent<Localize>().enabled = true;
				}
				if(MissionsDescript[i].name == "DescriptionMission7"){
					MissionsDescript[i].GetComponent<Localize>().Term = "M7";
					MissionsDescript[i].GetComponent<Localize>().enabled = false;
					MissionsDescript[i].GetComponent<Localize>().enabled = true;
				}
				if(MissionsDescript[i].name == "DescriptionMission8"){
					MissionsDescript[i].GetComponent<Localize>().Term = "M8";
					MissionsDescript[i].GetComponent<Localize>().enabled = false;
					MissionsDescript[i].GetComponent<Localize>().enabled = true;
				}
				if(MissionsDescript[i].name == "DescriptionMission9"){
					MissionsDescript[i].GetComponent<Localize>().Term = "M9";
					MissionsDescript[i].GetComponent<Localize>().enabled = false;
					MissionsDescript[i].GetComponent<Localize>().enabled = true;
				}
				// This is the last slot of the Paris block. Objects with any other name under this
				// tag are skipped.
				if(MissionsDescript[i].name == "DescriptionMission10"){
					MissionsDescript[i].GetComponent<Localize>().Term = "M10";
					MissionsDescript[i].GetComponent<Localize>().enabled = false;
					MissionsDescript[i].GetComponent<Localize>().enabled = true;
				}
			}
			
			}
		  	
		  	// The A4 map counts as unlocked only when the integer stored under "Carte2" is exactly
		  	// 1. If the key is missing, GetInt returns 0, so the map stays locked and its labels
		  	// are not switched.
		  	if(PlayerPrefs.GetInt("Carte2")==1){
		  	
		  		// A4 uses offset 10. For example, DescriptionMission1 becomes M11 and
		  		// DescriptionMission10 becomes M20.
		  		if(nameCity=="A4"){
			GameObject[] MissionsDescript = GameObject.FindGameObjectsWithTag("DescriptMission");
			
			for(int i=0;i<MissionsDescript.Length;i++){
				
				if(MissionsDescript[i].name == "DescriptionMission1"){
					// The same slot-to-term mapping as Paris, shifted by 10. The disable/enable
					// pair below is needed for the same refresh reason.
					MissionsDescript[i].GetComponent<Localize>().Term = "M11";
					MissionsDescript[i].GetComponent<Localize>().enabled = false;
					MissionsDescript[i].GetComponent<Localize>().enabled = true;
				}
				if(MissionsDescript[i].name == "DescriptionMission2"){
					MissionsDescript[i].GetComponent<Localize>().Term = "M12";
					MissionsDescript[i].GetComponent<Localize>().enabled = false;
					MissionsDescript[i].GetComponent<Localize>().enabled = true;
				}
				if(MissionsDescript[i].name == "DescriptionMission3"){
					MissionsDescript[i].GetComponent<Localize>().Term = "M13";
					MissionsDescript[i].GetComponent<Localize>().enabled = false;
					MissionsDescript[i].GetComponent<Localize>().enabled = true;
				}
				if(MissionsDescript[i].name == "DescriptionMission4"){
					MissionsDescript[i].GetComponent<Localize>().Term = "M14";
					MissionsDescript[i].GetComponent<Localize>().enabled = false;
					MissionsDescript[i].GetComponent<Localize>().enabled = true;
				}
				if(MissionsDescript[i].name == "DescriptionMission5"){
					MissionsDescript[i].GetComponent<Localize>().Term = "M15";
					MissionsDescript[i].GetComponent<Localize>().enabled = false;
					MissionsDescript[i].GetComponent<Localize>().enabled = true;
				}
				if(MissionsDescript[i].name == "DescriptionMission6"){
					MissionsDescript[i].GetComponent<Localize>().Term = "M16";
					MissionsDescript[i].GetComponent<Localize>().enabled = false;
					MissionsDescript[i].GetComponent<Localize>().enabled = true;
				}
				if(MissionsDescript[i].name == "DescriptionMission7"){
					MissionsDescript[i].GetComponent<Localize>().Term = "M17";
					MissionsDescript[i].GetComponent<Localize>().enabled = false;
					MissionsDescript[i].GetComponent<Localize>().enabled = true;
				}
				if(MissionsDescript[i].name == "DescriptionMission8"){
					MissionsDescript[i].GetComponent<Localize>().Term = "M18";
					MissionsDescript[i].GetComponent<Localize>().enabled = false;
					MissionsDescript[i].GetComponent<Localize>().enabled = true;
				}
				if(MissionsDescript[i].name == "DescriptionMission9"){
					MissionsDescript[i].GetComponent<Localize>().Term = "M19";
					MissionsDescript[i].GetComponent<Localize>().enabled = false;
					MissionsDescript[i].GetComponent<Localize>().enabled = true;
				}
				if(MissionsDescript[i].name == "DescriptionMission10"){
					// This is the top of the A4 block. M20 sits directly below Paris's M1, which
					// keeps the five maps' terms from overlapping.
					MissionsDescript[i].GetComponent<Localize>().Term = "M20";
					MissionsDescript[i].GetComponent<Localize>().enabled = false;
					MissionsDescript[i].GetComponent<Localize>().enabled = true;
				}
			}
			
			}
		  		
		  	}
		  	
		  	
		  	
		  	// The PeriphS map is gated by "Carte3", so it must be exactly 1 for this block to run.
		  	if(PlayerPrefs.GetInt("Carte3")==1){
		  		// PeriphS uses offset 20. Tracing slot 4: "DescriptionMission4" gets 4 + 20, which
		  		// is M24.
		  		if(nameCity=="PeriphS"){
			GameObject[] MissionsDescript = GameObject.FindGameObjectsWithTag("DescriptMission");
			
			for(int i=0;i<MissionsDescript.Length;i++){
				
				if(MissionsDescript[i].name == "DescriptionMission1"){
					// The first PeriphS slot maps to M21. As in the blocks above, the term is
					// assigned before the component is toggled, so the refresh uses the new value.
					MissionsDescript[i].GetComponent<Localize>().Term = "M21";
					MissionsDescript[i].GetComponent<Localize>().enabled = false;
					MissionsDescript[i].GetComponent<Localize>().enabled = true;
				}
				if(MissionsDescript[i].name == "DescriptionMission2"){
					MissionsDescript[i].GetComponent<Localize>().Term = "M22";
					MissionsDescript[i].GetComponent<Localize>().enabled = false;
					MissionsDescript[i].GetComponent<Localize>().enabled = true;
				}
				if(MissionsDescript[i].name == "DescriptionMission3"){
					MissionsDescript[i].GetComponent<Localize>().Term = "M23";
					MissionsDescript[i].GetComponent<Localize>().enabled = false;
					MissionsDescript[i].GetComponent<Localize>().enabled = true;
				}
				if(MissionsDescript[i].name == "DescriptionMission4"){
					MissionsDescript[i].GetComponent<Localize>().Term = "M24";
					MissionsDescript[i].GetComponent<Localize>().enabled = false;
					MissionsDescript[i].GetComponent<Localize>().enabled = true;
				}
				if(MissionsDescript[i].name == "DescriptionMission5"){
					MissionsDescript[i].GetComponent<Localize>().Term = "M25";
					MissionsDescript[i].GetComponent<Localize>().enabled = false;
					MissionsDescript[i].GetComponent<Localize>().enabled = true;
				}
				if(MissionsDescript[i].name == "DescriptionMission6"){
					MissionsDescript[i].GetComponent<Localize>().Term = "M26";
					MissionsDescript[i].GetComponent<Localize>().enabled = false;
					MissionsDescript[i].GetComponent<Localize>().enabled = true;
				}
				if(MissionsDescript[i].name == "DescriptionMission7"){
					MissionsDescript[i].GetComponent<Localize>().Term = "M27";
					MissionsDescript[i].GetComponent<Localize>().enabled = false;
					MissionsDescript[i].GetComponent<Localize>().enabled = true;
				}
				if(MissionsDescript[i].name == "DescriptionMission8"){
					MissionsDescript[i].GetComponent<Localize>().Term = "M28";
					MissionsDescript[i].GetComponent<Localize>().enabled = false;
					MissionsDescript[i].GetComponent<Localize>().enabled = true;
				}
				if(MissionsDescript[i].name == "DescriptionMission9"){
					MissionsDescript[i].GetComponent<Localize>().Term = "M29";
					MissionsDescript[i].GetComponent<Localize>().enabled = false;
					MissionsDescript[i].GetComponent<Localize>().enabled = true;
				}
				if(MissionsDescript[i].name == "DescriptionMission10"){
					// This is the last PeriphS slot, giving M30. The next block starts at M31.
					MissionsDescript[i].GetComponent<Localize>().Term = "M30";
					MissionsDescript[i].GetComponent<Localize>().enabled = false;
					MissionsDescript[i].GetComponent<Localize>().enabled = true;
				}
			}
			}
		  		
		  	}
		  	
		  	// The A3 map is gated by "Carte4". With any stored value other than 1, selecting A3
		  	// leaves the previous terms in place.
		  	if(PlayerPrefs.GetInt("Carte4")==1){
		  	
		  	
		  	// A3 uses offset 30. For example, DescriptionMission7 becomes M37.
		  	if(nameCity=="A3"){
			GameObject[] MissionsDescript = GameObject.FindGameObjectsWithTag("DescriptMission");
			
			for(int i=0;i<MissionsDescript.Length;i++){
				
				if(MissionsDescript[i].name == "DescriptionMission1"){
					// The first A3 slot maps to M31, again refreshed by the off/on toggle.
					MissionsDescript[i].GetComponent<Localize>().Term = "M31";
					MissionsDescript[i].GetComponent<Localize>().enabled = false;
					MissionsDescript[i].GetComponent<Localize>().enabled = true;
				}
				if(MissionsDescript[i].name == "DescriptionMission2"){
					MissionsDescript[i].GetComponent<Localize>().Term = "M32";
					MissionsDescript[i].GetComponent<Localize>().enabled = false;
					MissionsDescript[i].GetComponent<Localize>().enabled = true;
				}
				if(MissionsDescript[i].name == "DescriptionMission3"){
					MissionsDescript[i].GetComponent<Localize>().Term = "M33";
					MissionsDescript[i].GetComponent<Localize>().enabled = false;
					MissionsDescript[i].GetComponent<Localize>().enabled = true;
				}
				if(MissionsDescript[i].name == "DescriptionMission4"){
					MissionsDescript[i].GetComponent<Localize>().Term = "M34";
					MissionsDescript[i].GetComponent<Localize>().enabled = false;
					MissionsDescript[i].GetComponent<Localize>().enabled = true;
				}
				if(MissionsDescript[i].name == "DescriptionMission5"){
					MissionsDescript[i].GetComponent<Localize>().Term = "M35";
					MissionsDescript[i].GetComponent<Localize>().enabled = false;
					MissionsDescript[i].GetComponent<Localize>().enabled = true;
				}
				if(MissionsDescript[i].name == "DescriptionMission6"){
					MissionsDescript[i].GetComponent<Localize>().Term = "M36";
					MissionsDescript[i].GetComponent<Localize>().enabled = false;
					MissionsDescript[i].GetComponent<Localize>().enabled = true;
				}
				if(MissionsDescript[i].name == "DescriptionMission7"){
					MissionsDescript[i].GetComponent<Localize>().Term = "M37";
					MissionsDescript[i].GetComponent<Localize>().enabled = false;
					MissionsDescript[i].GetComponent<Localize>().enabled = true;
				}
				if(MissionsDescript[i].name == "DescriptionMission8"){
					MissionsDescript[i].GetComponent<Localize>().Term = "M38";
					MissionsDescript[i].GetComponent<Localize>().enabled = false;
					MissionsDescript[i].GetComponent<Localize>().enabled = true;
				}
				if(MissionsDescript[i].name == "DescriptionMission9"){
					MissionsDescript[i].GetComponent<Localize>().Term = "M39";
					MissionsDescript[i].GetComponent<Localize>().enabled = false;
					MissionsDescript[i].GetComponent<Localize>().enabled = true;
				}
				if(MissionsDescript[i].name == "DescriptionMission10"){
					MissionsDescript[i].GetComponent<Localize>().Term = "M40";
					MissionsDescript[i].GetComponent<Localize>().enabled = false;
					MissionsDescript[i].GetComponent<Localize>().enabled = true;
				}
			}
			
			}
		  	}
		  	
		  	// The PeriphN map is gated by "Carte5", the last of the four unlock flags this method
		  	// checks.
		  	if(PlayerPrefs.GetInt("Carte5")==1){
		  	
		  		// PeriphN uses offset 40, covering M41 through M50.
		  		if(nameCity=="PeriphN"){
			GameObject[] MissionsDescript = GameObject.FindGameObjectsWithTag("DescriptMission");
			
			for(int i=0;i<MissionsDescript.Length;i++){
				
				if(MissionsDescript[i].name == "DescriptionMission1"){
					// The first PeriphN slot maps to M41. The remaining slots follow the same
					// plus-40 pattern.
					MissionsDescript[i].GetComponent<Localize>().Term = "M41";
					MissionsDescript[i].GetComponent<Localize>().enabled = false;
					MissionsDescript[i].GetComponent<Localize>().enabled = true;
				}
				if(MissionsDescript[i].name == "DescriptionMission2"){
					MissionsDescript[i].GetComponent<Localize>().Term = "M42";
					MissionsDescript[i].GetComponent<Localize>().enabled = false;
					MissionsDescript[i].GetComponent<Localize>().enabled = true;
				}
				if(MissionsDescript[i].name == "DescriptionMission3"){
					MissionsDescript[i].GetComponent<Localize>().Term = "M43";
					MissionsDescript[i].GetComponent<Localize>().enabled = false;
					MissionsDescript[i].GetComponent<Localize>().enabled = true;
				}
				if(MissionsDescript[i].name == "DescriptionMission4"){
					MissionsDescript[i].GetComponent<Localize>().Term = "M44";
					MissionsDescript[i].GetComponent<Localize>().enabled = false;
					MissionsDescript[i].GetComponent<Localize>().enabled = true;
				}
				if(MissionsDescript[i].name == "DescriptionMission5"){
					MissionsDescript[i].GetComponent<Localize>().Term = "M45";
					MissionsDescript[i].GetComponent<Localize>().enabled = false;
					MissionsDescript[i].GetComponent<Localize>().enabled = true;
				}
				if(MissionsDescript[i].name == "DescriptionMission6"){
					MissionsDescript[i].GetComponent<Localize>().Term = "M46";
					MissionsDescript[i].GetComponent<Localize>().enabled = false;
					MissionsDescript[i].GetComponent<Localize>().enabled = true;
				}
				if(MissionsDescript[i].name == "DescriptionMission7"){
					MissionsDescript[i].GetComponent<Localize>().Term = "M47";
					MissionsDescript[i].GetComponent<Localize>().enabled = false;
					MissionsDescript[i].GetComponent<Localize>().enabled = true;
				}
				if(MissionsDescript[i].name == "DescriptionMission8"){
					MissionsDescript[i].GetComponent<Localize>().Term = "M48";
					MissionsDescript[i].GetComponent<Localize>().enabled = false;
					MissionsDescript[i].GetComponent<Localize>().enabled = true;
				}
				if(MissionsDescript[i].name == "DescriptionMission9"){
					MissionsDescript[i].GetComponent<Localize>().Term = "M49";
					MissionsDescript[i].GetComponent<Localize>().enabled = false;
					MissionsDescript[i].GetComponent<Localize>().enabled = true;
				}
				if(MissionsDescript[i].name == "DescriptionMission10"){
					// This is the final term handled here. A map name beyond these five would need
					// its own block with a new offset.
					MissionsDescript[i].GetComponent<Localize>().Term = "M50";
					MissionsDescript[i].GetComponent<Localize>().enabled = false;
					MissionsDescript[i].GetComponent<Localize>().enabled = true;
				}
			}
			
			}
		  	}
		
	}
}
