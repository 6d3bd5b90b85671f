/*
 * Lowers a life counter that starts at 30 on each collision and shows it as "n/30".
 */
using UnityEngine;
using UnityEngine.UI;
public class checkTruckCollision : MonoBehaviour
{
    int total;
    public GameObject GameFail;

    public Text life;
    void Start()
    {
        total = 30;
    }

    // Update is called once per frame
    void Update()
    {
        
    }
     void OnCollisionEnter(Collision other)
    {
        // Checked before the decrement, so the 30th hit pauses time, shows the fail panel, and the
        // text reads 0/30.
        if (total == 1)
        {
            Time.timeScale = 0;
            GameFail.SetActive(true);
        }
        total--;
        life.text = total + "/30";
        
            print("hitted");
        
    }
}
