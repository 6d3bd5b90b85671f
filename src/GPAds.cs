using UnityEngine;

public class GPAds : MonoBehaviour {
	
	// Use this for initialization
	void OnEnable () 
	{
        // Clears the alternation flag so the next ad screen prefers a Unity ad.
        GameConstants.videoAdShown = false;
	}
	
	void Start () {
		// Runs only in Start, so re-enabling this object does not hide the banner again.
		AdNetwork.hideAdmob();
	}
}
