/*
 * Holds game-wide state as static fields read and written by every screen. ResetGame puts the
 * per-run values back, RandomiseLevels shuffles the level order, and IncreseGameSpeed raises the
 * speed once per loop.
 */
using UnityEngine;


public class StaticGameData : MonoBehaviour
{
    public static bool audioOn = true;
    public static bool paused = false;
    /// <summary>
    /// This indexes levelArray; the title screen loads the scene named by
    /// levelArray[currentlevelNumber].
    /// </summary>
    public static int currentlevelNumber = 0;

    public static int actionPressed = -1; //-1 not pressed anything.
    public static int totalScore = 0; //Total score.
    public static int lastScore = 0; //Last score.
    public static int scoreMultiplyer = 100;
    public static float speedMultiplyer = 1.2f;
    public static int actionTimeClockOffsetY = 0;
    public static int actionTimeClockOffsetX = 0;

    public static bool PlayGame = false;
    public static bool hasFailedGame = false;
    public static int lives = 3;
    public static float currentTime = 0.0f;
    public static float durationTime = 0;
    public static int loopCounter = 0;
    public static bool stopBackground = false;

    public static int playersHeighScore = 0;

    //All levels.
    public static string[] levelArray = { "GameSix", "GameOne", "GameTwo", "GameFive", "GameFour", "GameThree" };

    //Reasons you have died in each level, to be diesplayed at end of the game.
    public static string[] deathArray = { string.Empty, string.Empty, string.Empty };

    public static GUIStyle globalGUIStyle = null;

    public static int hitPleageButton = 0;

    public static bool facebookStarted = false;

    /// <summary>
    /// How can we reset.
    /// </summary>
    public static void ResetGame()
    {
        // Leaves audioOn, lastScore, scoreMultiplyer, actionTimeClockOffsetX, playersHeighScore,
        // hitPleageButton and the level order as they are.
        totalScore = 0;
        paused = false;

        actionPressed = -1;
        currentlevelNumber = 0;
        PlayGame = false;
        hasFailedGame = false;
        stopBackground = false;
        currentTime = 0.0f;
        lives = 3;
        speedMultiplyer = 1.2f;
        durationTime = 0;

        // A new array is assigned instead of clearing the old one, so code still holding the old
        // reference keeps the old reasons.
        deathArray = new string[] { string.Empty, string.Empty, string.Empty };

        actionTimeClockOffsetY = 0;
        loopCounter = 0;
    }

    public static void RandomiseLevels()
    {
        Shuffle(levelArray);
    }

    //Increse speed modifyers, increse differny, add loop couter.
    public static void IncreseGameSpeed()
    {
        // From the reset value of 1.2, two loops give 1.7.
        speedMultiplyer += 0.25f;
        loopCounter++;
    }

    private static System.Random _random;
    public static void Shuffle<T>(T[] array)
    {
        // This is a Fisher–Yates shuffle in place: each step swaps slot i−1 with a random slot in
        // 0..i−1, so six levels take five swaps.
        _random = new System.Random();
        int n = array.Length;
        for (int i = n; i > 1; i--)
        {
            int j = _random.Next(i);
            T tmp = array[j];
            array[j] = array[i - 1];
            array[i - 1] = tmp;
        }
    }
} //End of script. 
