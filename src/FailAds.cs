/*
 * On enable, shows the AdMob banner and also plays a Unity Ads video when one is ready.
 */
using UnityEngine;
using UnityEngine.Advertisements;

public class FailAds : MonoBehaviour {

    // Use this for initialization
    void OnEnable () {
        Debug.Log("Unity Ads");
        AdNetwork.showAdMob();
        if (Advertisement.IsReady()) {
            Advertisement.Show();
        }
    }
}
