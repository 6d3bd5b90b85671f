using UnityEngine;


public class MMAds : MonoBehaviour {

    // Use this for initialization
    void Awake () {

        // Create runs in Awake, ahead of any Start in the scene.
        Singleton<ZAds>.Instance.Create();

    }

    void Start()
    {

    }
}
