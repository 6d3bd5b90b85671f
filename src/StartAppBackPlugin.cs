using UnityEngine;
using StartApp;


public class StartAppBackPlugin : MonoBehaviour {

	// Use this for initialization
	void Start () 
    {
        StartAppWrapper.loadAd();
	}
	
	// Update is called once per frame
	void Update () 
    {
         // GetKeyUp fires once per release. Escape is also the Android back key.
         if (Input.GetKeyUp(KeyCode.Escape))
         {
            // Quits only when onBackPressed returns false.
            if(!StartAppWrapper.onBackPressed(this.gameObject.name))
            {
                exit();
            }
         }
	}

    void exit()
    {
        Application.Quit();
    }
}
