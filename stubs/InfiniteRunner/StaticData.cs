// Stands in for the infinite-runner framework's StaticData, the scene's table of character prefabs
// and mission texts. Small working replacement with the members src calls.
using UnityEngine;

public class StaticData : MonoBehaviour
{
	public static StaticData instance;

	public GameObject[] characterPrefab = new GameObject[0];
	// One text per mission, from Mission1 on.
	public string[] missionDescription = new string[0];

	public void Awake()
	{
		instance = this;
	}

	public GameObject getCharacterPrefab(int character)
	{
		if(character < 0 || character >= characterPrefab.Length)
			return null;
		return characterPrefab[character];
	}

	public string getMissionDescription(MissionType missionType)
	{
		int i = (int)missionType - (int)MissionType.Mission1;
		if(i < 0 || i >= missionDescription.Length)
			return "";
		return missionDescription[i];
	}
}
