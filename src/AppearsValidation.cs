/*
 * Shows or hides the UISprite on its own GameObject according to saved mission progress. On every
 * physics step it reads the map choice stored under "choixCarteForMiss". It turns the map into a
 * key prefix (Paris to Mis1, A4 to Mis2, PeriphS to Mis3, A3 to Mis4) and missionSelect into a
 * suffix from 1 to 10, then reads that integer key from PlayerPrefs. The sprite is enabled only
 * when the value is exactly 1 and disabled otherwise. Because the check repeats each step, a key
 * written elsewhere shows up by the next FixedUpdate.
 */
using UnityEngine;

/// <summary>
/// Needs a UISprite component on the same GameObject, since every branch fetches it with
/// GetComponent and sets enabled on the result with no null check.
/// </summary>
public class AppearsValidation : MonoBehaviour 
{
	/// <summary>
	/// Set per instance, usually in the Inspector, so several copies of this component can each
	/// track a different mission slot of the chosen map. It is read again each step, so changing it
	/// at runtime takes effect on the next FixedUpdate.
	/// </summary>
	public MissionSelect missionSelect;
	//-----------------------------------------------
	// Fonction appelée à chaque update de boucle physique 
	//-----------------------------------------------
	void FixedUpdate () 
	{
		//-----------------------------------
		//			ListePARIS
		//-----------------------------------
		if(PlayerPrefs.GetString("choixCarteForMiss") == "Paris")
		{
			// The four map blocks are separate ifs, not else-ifs, but the stored string can equal
			// only one of the four literals, so at most one switch runs per step. The comparison
			// is exact and case-sensitive, so "paris" matches nothing and leaves the sprite
			// untouched.
			switch(missionSelect)
			{
			// Mission N of the Paris map reads key "Mis1_N"; for example, Mission1 reads "Mis1_1".
			case MissionSelect.Mission1:
				// PlayerPrefs.GetInt returns 0 for a key that was never written, so a mission with
				// no saved entry keeps the sprite hidden. Any value other than 1, such as 2 or -1,
				// also hides it.
				if(PlayerPrefs.GetInt("Mis1_1") == 1)
				{	GetComponent<UISprite>().enabled = true;		}
				else
				{	GetComponent<UISprite>().enabled = false;		}
				// Each case ends with break because C# does not allow falling through into the
				// next case.
				break;
			case MissionSelect.Mission2:
				if(PlayerPrefs.GetInt("Mis1_2") == 1)
				{	GetComponent<UISprite>().enabled = true;		}
				else
				{	GetComponent<UISprite>().enabled = false;		}
				break;
			case MissionSelect.Mission3:
				if(PlayerPrefs.GetInt("Mis1_3") == 1)
				{	GetComponent<UISprite>().enabled = true;		}
				else
				{	GetComponent<UISprite>().enabled = false;		}
				break;
			case MissionSelect.Mission4:
				if(PlayerPrefs.GetInt("Mis1_4") == 1)
				{	GetComponent<UISprite>().enabled = true;		}
				else
				{	GetComponent<UISprite>().enabled = false;		}
				break;
			case MissionSelect.Mission5:
				if(PlayerPrefs.GetInt("Mis1_5") == 1)
				{	GetComponent<UISprite>().enabled = true;		}
				else
				{	GetComponent<UISprite>().enabled = false;		}
				break;
			case MissionSelect.Mission6:
				if(PlayerPrefs.GetInt("Mis1_6") == 1)
				{	GetComponent<UISprite>().enabled = true;		}
				else
				{	GetComponent<UISprite>().enabled = false;		}
				break;
			case MissionSelect.Mission7:
				if(PlayerPrefs.GetInt("Mis1_7") == 1)
				{	GetComponent<UISprite>().enabled = true;		}
				else
				{	GetComponent<UISprite>().enabled = false;		}
				break;
			case MissionSelect.Mission8:
				if(PlayerPrefs.GetInt("Mis1_8") == 1)
				{	GetComponent<UISprite>().enabled = true;		}
				else
				{	GetComponent<UISprite>().enabled = false;		}
				break;
			case MissionSelect.Mission9:
				if(PlayerPrefs.GetInt("Mis1_9") == 1)
				{	GetComponent<UISprite>().enabled = true;		}
				else
				{	GetComponent<UISprite>().enabled = false;		}
				break;
			case MissionSelect.Mission10:
				if(PlayerPrefs.GetInt("Mis1_10") == 1)
				{	GetComponent<UISprite>().enabled = true;		}
				else
				{	GetComponent<UISprite>().enabled = false;		}
				break;
				
			// A MissionSelect value outside the ten listed cases changes nothing, so the sprite
			// keeps the state it had from the scene or from earlier steps.
			default:
				break;
			}
		}
		
		
		//-----------------------------------
		//			ListeA4
		//-----------------------------------
		if(PlayerPrefs.GetString("choixCarteForMiss") == "A4")
		{
			// Same pattern as the Paris block with prefix Mis2. For example, map "A4" with
			// Mission3 reads "Mis2_3", and a stored 1 there enables the sprite.
			switch(missionSelect)
			{
			case MissionSelect.Mission1:
				if(PlayerPrefs.GetInt("Mis2_1") == 1)
				{	GetComponent<UISprite>().enabled = true;		}
				else
				{	GetComponent<UISprite>().enabled = false;		}
				break;
			case MissionSelect.Mission2:
				if(PlayerPrefs.GetInt("Mis2_2") == 1)
				{	GetComponent<UISprite>().enabled = true;		}
				else
				{	GetComponent<UISprite>().enabled = false;		}
				break;
			case MissionSelect.Mission3:
				if(PlayerPrefs.GetInt("Mis2_3") == 1)
				{	GetComponent<UISprite>().enabled = true;		}
				else
				{	GetComponent<UISprite>().enabled = false;		}
				break;
			case MissionSelect.Mission4:
				if(PlayerPrefs.GetInt("Mis2_4") == 1)
				{	GetComponent<UISprite>().enabled = true;		}
				else
				{	GetComponent<UISprite>().enabled = false;		}
				break;
			case MissionSelect.Mission5:
				if(PlayerPrefs.GetInt("Mis2_5") == 1)
				{	GetComponent<UISprite>().enabled = true;		}
				else
				{	GetComponent<UISprite>().enabled = false;		}
				break;
			case MissionSelect.Mission6:
				if(PlayerPrefs.GetInt("Mis2_6") == 1)
				{	GetComponent<UISprite>().enabled = true;		}
				else
				{	GetComponent<UISprite>().enabled = false;		}
				break;
			case MissionSelect.Mission7:
				if(PlayerPrefs.GetInt("Mis2_7") == 1)
				{	GetComponent<UISprite>().enabled = true;		}
				else
				{	GetComponent<UISprite>().enabled = false;		}
				break;
			case MissionSelect.Mission8:
				if(PlayerPrefs.GetInt("Mis2_8") == 1)
				{	GetComponent<UISprite>().enabled = true;		}
				else
				{	GetComponent<UISprite>().enabled = false;		}
				break;
			case MissionSelect.Mission9:
				if(PlayerPrefs.GetInt("Mis2_9") == 1)
				{	GetComponent<UISprite>().enabled = true;		}
				else
				{	GetComponent<UISprite>().enabled = false;		}
				break;
			case MissionSelect.Mission10:
				if(PlayerPrefs.GetInt("Mis2_10") == 1)
				{	GetComponent<UISprite>().enabled = true;		}
				else
				{	GetComponent<UISprite>().enabled = false;		}
				break;
				
			default:
				break;
			}
		}
		
		//-----------------------------------
		//			ListePERIPH
		//-----------------------------------
		if(PlayerPrefs.GetString("choixCarteForMiss") == "PeriphS")
		{
			// The stored map value for this block is "PeriphS", so the prefix is Mis3. With
			// Mission10 the key is "Mis3_10", and the two-digit suffix is written out without
			// padding.
			switch(missionSelect)
			{
			case MissionSelect.Mission1:
				if(PlayerPrefs.GetInt("Mis3_1") == 1)
				{	GetComponent<UISprite>().enabled = true;		}
				else
				{	GetComponent<UISprite>().enabled = false;		}
				break;
			case MissionSelect.Mission2:
				if(PlayerPrefs.GetInt("Mis3_2") == 1)
				{	GetComponent<UISprite>().enabled = true;		}
				else
				{	GetComponent<UISprite>().enabled = false;		}
				break;
			case MissionSelect.Mission3:
				if(PlayerPrefs.GetInt("Mis3_3") == 1)
				{	GetComponent<UISprite>().enabled = true;		}
				else
				{	GetComponent<UISprite>().enabled = false;		}
				break;
			case MissionSelect.Mission4:
				if(PlayerPrefs.GetInt("Mis3_4") == 1)
				{	GetComponent<UISprite>().enabled = true;		}
				else
				{	GetComponent<UISprite>().enabled = false;		}
				break;
			case MissionSelect.Mission5:
				if(PlayerPrefs.GetInt("Mis3_5") == 1)
				{	GetComponent<UISprite>().enabled = true;		}
				else
				{	GetComponent<UISprite>().enabled = false;		}
				break;
			case MissionSelect.Mission6:
				if(PlayerPrefs.GetInt("Mis3_6") == 1)
				{	GetComponent<UISprite>().enabled = true;		}
				else
				{	GetComponent<UISprite>().enabled = false;		}
				break;
			case MissionSelect.Mission7:
				if(PlayerPrefs.GetInt("Mis3_7") == 1)
				{	GetComponent<UISprite>().enabled = true;		}
				else
				{	GetComponent<UISprite>().enabled = false;		}
				break;
			case MissionSelect.Mission8:
				if(PlayerPrefs.GetInt("Mis3_8") == 1)
				{	GetComponent<UISprite>().enabled = true;		}
				else
				{	GetComponent<UISprite>().enabled = false;		}
				break;
			case MissionSelect.Mission9:
				if(PlayerPrefs.GetInt("Mis3_9") == 1)
				{	GetComponent<UISprite>().enabled = true;		}
				else
				{	GetComponent<UISprite>().enabled = false;		}
				break;
			case MissionSelect.Mission10:
				if(PlayerPrefs.GetInt("Mis3_10") == 1)
				{	GetComponent<UISprite>().enabled = true;		}
				else
				{	GetComponent<UISprite>().enabled = false;		}
				break;
				
			default:
				break;
			}
		}
		
		
		
		//-----------------------------------
		//			ListeA3
		//-----------------------------------
		if(PlayerPrefs.GetString("choixCarteForMiss") == "A3")
		{
			// For map "A3" the prefix is Mis4, so Mission7 reads "Mis4_7".
			switch(missionSelect)
			{
			case MissionSelect.Mission1:
				if(PlayerPrefs.GetInt("Mis4_1") == 1)
				{	GetComponent<UISprite>().enabled = true;		}
				else
				{	GetComponent<UISprite>().enabled = false;		}
				break;
			case MissionSelect.Mission2:
				if(PlayerPrefs.GetInt("Mis4_2") == 1)
				{	GetComponent<UISprite>().enabled = true;		}
				else
				{	GetComponent<UISprite>().enabled = false;		}
				break;
			case MissionSelect.Mission3:
				if(PlayerPrefs.GetInt("Mis4_3") == 1)
				{	GetComponent<UISprite>().enabled = true;		}
				else
				{	GetComponent<UISprite>().enabled = false;		}
				break;
			case MissionSelect.Mission4:
				if(PlayerPrefs.GetInt("Mis4_4") == 1)
				{	GetComponent<UISprite>().enabled = true;		}
				else
				{	GetComponent<UISprite>().enabled = false;		}
				break;
			case MissionSelect.Mission5:
				if(PlayerPrefs.GetInt("Mis4_5") == 1)
				{	GetComponent<UISprite>().enabled = true;		}
				else
				{	GetComponent<UISprite>().enabled = false;		}
				break;
			case MissionSelect.Mission6:
				if(PlayerPrefs.GetInt("Mis4_6") == 1)
				{	GetComponent<UISprite>().enabled = true;		}
				else
				{	GetComponent<UISprite>().enabled = false;		}
				break;
			case MissionSelect.Mission7:
				if(PlayerPrefs.GetInt("Mis4_7") == 1)
				{	GetComponent<UISprite>().enabled = true;		}
				else
				{	GetComponent<UISprite>().enabled = false;		}
				break;
			case MissionSelect.Mission8:
				if(PlayerPrefs.GetInt("Mis4_8") == 1)
				{	GetComponent<UISprite>().enabled = true;		}
				else
				{	GetComponent<UISprite>().enabled = false;		}
				break;
			case MissionSelect.Mission9:
				if(PlayerPrefs.GetInt("Mis4_9") == 1)
				{	GetComponent<UISprite>().enabled = true;		}
				else
				{	GetComponent<UISprite>().enabled = false;		}
				break;
			// Mission10 is the last listed case in each map. An eleventh mission needs a new case
			// in all four switches, or it falls to default and is ignored.
			case MissionSelect.Mission10:
				if(PlayerPrefs.GetInt("Mis4_10") == 1)
				{	GetComponent<UISprite>().enabled = true;		}
				else
				{	GetComponent<UISprite>().enabled = false;		}
				break;
				
			// When the map is A3 but the mission is not listed, the sprite is left as it was, as
			// in the other three blocks.
			default:
				break;
			}
		}
	}
}
