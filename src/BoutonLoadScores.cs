/*
 * Holds a leaderboard id and a ScoreManager reference set in the Inspector; OnClick contains no
 * statements.
 */
using UnityEngine;

public class BoutonLoadScores : MonoBehaviour {

	//--------------------------------------
	// PUBLIC VARIABLES
	//--------------------------------------

	public string idLeaderboard;
    public ScoreManager scoreManager;

	//--------------------------------------
	// PUBLIC METHODS
	//--------------------------------------

	public void OnClick() 
    {
	}
}
