/*
 * Reads the loaded scene's name in Start, looks it up in a fixed table to get a target count, and
 * resets vp_DamageHandler.Counter to zero. Every frame Update compares that shared counter with
 * the target and sets General.gameComplete when they are equal. Both counters are static, so they
 * persist across scene loads.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class LevelsScript : MonoBehaviour
{
	/// <summary>
	/// Target for the current scene; being static, it keeps the previous scene's value, or 0 before
	/// any match, when the scene name is not in Start's table.
	/// </summary>
	public static int Counter ;
	// Use this for initialization
	void Start ()
	{
		// Clears the tally left over from the previous scene; otherwise Update could match the new
		// target at once.
		vp_DamageHandler.Counter =0 ;
		// Each check is an exact, case-sensitive string comparison, and at most one can match;
		// e.g. "3" gives 8.
		if (Application.loadedLevelName == "Demo")
		{
			Counter = 3 ;
		}
		if (Application.loadedLevelName == "1")
		{
			Counter = 3 ;
		}
		if (Application.loadedLevelName == "2")
		{
			Counter = 5 ;
		}
		if (Application.loadedLevelName == "3")
		{
			Counter = 8 ;
		}
		if (Application.loadedLevelName == "4")
		{
			Counter = 9 ;
		}
		if (Application.loadedLevelName == "5")
		{
			Counter = 6 ;
		}
		if (Application.loadedLevelName == "6")
		{
			Counter = 7 ;
		}
		if (Application.loadedLevelName == "7")
		{
			Counter = 10 ;
		}
		if (Application.loadedLevelName == "8")
		{
			Counter = 15 ;
		}
		// Zero-padded names are separate scenes from the unpadded ones: "01" gives 2 while "1"
		// gives 3.
		if (Application.loadedLevelName == "01")
		{
			Counter = 2 ;
		}
		if (Application.loadedLevelName == "02")
		{
			Counter = 4 ;
		}
		if (Application.loadedLevelName == "03")
		{
			Counter = 8 ;
		}
		if (Application.loadedLevelName == "04")
		{
			Counter = 6 ;
		}
		if (Application.loadedLevelName == "05")
		{
			Counter = 11 ;
		}
		if (Application.loadedLevelName == "06")
		{
			Counter = 14 ;
		}
		if (Application.loadedLevelName == "07")
		{
			Counter = 5 ;
		}
		if (Application.loadedLevelName == "08")
		{
			Counter = 6 ;
		}
		if (Application.loadedLevelName == "09")
		{
			Counter = 6 ;
		}
		if (Application.loadedLevelName == "10")
		{
			Counter = 8 ;
		}
		if (Application.loadedLevelName == "11")
		{
			Counter = 10 ;
		}
		if (Application.loadedLevelName == "12")
		{
			Counter = 12 ;
		}
		if (Application.loadedLevelName == "13")
		{
			Counter = 15 ;
		}
		if (Application.loadedLevelName == "14")
		{
			Counter = 14 ;
		}
		if (Application.loadedLevelName == "15")
		{
			Counter = 17 ;
		}
		if (Application.loadedLevelName == "16")
		{
			Counter = 6 ;
		}
		if (Application.loadedLevelName == "17")
		{
			Counter = 14 ;
		}
		if (Application.loadedLevelName == "18")
		{
			Counter = 12 ;
		}
		if (Application.loadedLevelName == "19")
		{
			Counter = 17 ;
		}
		if (Application.loadedLevelName == "20")
		{
			Counter = 14 ;
		}
		if (Application.loadedLevelName == "21")
		{
			Counter = 16 ;
		}
		if (Application.loadedLevelName == "22")
		{
			Counter = 15 ;
		}
		if (Application.loadedLevelName == "23")
		{
			Counter = 14 ;
		}
		if (Application.loadedLevelName == "24")
		{
			Counter = 12 ;
		}
		// Suffixed names need the full string, so "1 - Tea Cup" does not match "1".
		if (Application.loadedLevelName == "1 - Tea Cup")
		{
			Counter = 3 ;
		}
		if (Application.loadedLevelName == "2 - Tea Cup")
		{
			Counter = 8 ;
		}
		if (Application.loadedLevelName == "3 - Tea Cup")
		{
			Counter = 8 ;
		}
		if (Application.loadedLevelName == "4 - Tea Cup")
		{
			Counter = 8 ;
		}
		if (Application.loadedLevelName == "1 - Swing")
		{
			Counter = 5 ;
		}
		if (Application.loadedLevelName == "2 - Swing")
		{
			Counter = 8 ;
		}
	}

	// Update is called once per frame
	void Update ()
	{
		// Equality only: a tally that jumps past the target never completes here, and an unset
		// target of 0 completes right after the reset.
		if (vp_DamageHandler.Counter== Counter)
		{
			print ("han kee");
			General.gameComplete = true ;
		}
	}
}
