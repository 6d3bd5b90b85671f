/*
 * On start, moves the saved current level up by one, also raising the unlock count when the two
 * were equal; a current level above the unlock count stays unchanged.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;

public class lvlcmplt : MonoBehaviour {
	// Use this for initialization
	void Start () {
		print ("Current level" + PlayerPrefs.GetInt("LevelNo"));
		print ("Unlocked level" + PlayerPrefs.GetInt("UnlockLevels"));
		if (PlayerPrefs.GetInt("LevelNo") < PlayerPrefs.GetInt("UnlockLevels")) {
			// Level 10 is never advanced past.
			if (PlayerPrefs.GetInt("LevelNo") != 10) {
				PlayerPrefs.SetInt("LevelNo", PlayerPrefs.GetInt("LevelNo")+1);
			}
		} else if (PlayerPrefs.GetInt("UnlockLevels") == PlayerPrefs.GetInt("LevelNo")) {
			if (PlayerPrefs.GetInt("LevelNo") != 10) {
				PlayerPrefs.SetInt("LevelNo", PlayerPrefs.GetInt("LevelNo")+1);
				// Example: both at 3 become 4.
				PlayerPrefs.SetInt("UnlockLevels", PlayerPrefs.GetInt("UnlockLevels")+1);
			}
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
