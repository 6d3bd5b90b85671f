/*
 * Static fields shared across scenes: a level key, score and highscore, ad-shown flags, a store
 * link, and the chosen vehicle, which defaults to 1.
 */
using UnityEngine;

public class GameConstants : MonoBehaviour
{
    public static string keyForLevel = "fz_game_level";

    public static bool videoAdShown;
    public static float score;
    public static float highscore;

    public static bool splashAdShown;

    public static string rateUsUrl = "https://play.google.com/store/apps/details?id=com.example.construction.simulator.excavator";

    public static int SelectedVehicle = 1;
}
