using UnityEngine;

/// <summary>
/// Holds the points of the level being played and adds them once to the saved total "SCORE" when the
/// level is complete.
/// </summary>
public class ScoreManager : MonoBehaviour
{
	public static int score;
	bool saved;

	void Start ()
	{
		// Static, so it is cleared for the new level.
		score = 0;
	}

	void Update ()
	{
		if (General.gameComplete && !saved) {
			saved = true;
			PlayerPrefs.SetInt ("SCORE", PlayerPrefs.GetInt ("SCORE") + score);
		}
	}
}
