using UnityEngine;
using UnityEngine.UI;

public class EnableOnAdAdAvailable : MonoBehaviour {

    public Button showAdButton;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        // Polled every frame, so the button follows the rewarded ad's availability flag.
        if (AdmobRewardedIntertstitial.Instance.isAdAvailable)
            showAdButton.interactable = true;
        else showAdButton.interactable = false;
	}
}
