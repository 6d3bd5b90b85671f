/*
 * Button handlers that show a loading object and then load a scene; ModeSelect also stores its
 * argument in PlayerPrefs under "mode" before loading VehicleSelection.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class StageSelection : MonoBehaviour
{
    public GameObject Loading;

    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }
    public void ModeSelect(int no)
    {
        Loading.SetActive(true);
        PlayerPrefs.SetInt("mode", no);
        SceneManager.LoadScene("VehicleSelection");
    }
    public void OnBack()
    {
        Loading.SetActive(true);
        SceneManager.LoadScene("MainMenu");
    }
}
