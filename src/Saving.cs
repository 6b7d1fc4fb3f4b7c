using UnityEngine;



public class Load : MonoBehaviour
{

    public static void LoadPleage()
    {
        // GetInt returns 0 when the key has never been saved.
        StaticGameData.hitPleageButton = PlayerPrefs.GetInt("PleageButtonHit");
        Debug.Log("PLEAGE " + StaticGameData.hitPleageButton);
    } //End of load pleage.


    public static void LoadHeighScore()
    {
        // Returns 0 on first run, so any positive score beats it.
        StaticGameData.playersHeighScore = PlayerPrefs.GetInt("HeighScore");
    } //End of load heigh score.
} //End of load.

public class Save : MonoBehaviour
{

    public static void SavePleage(int _hit)
    {
        // PlayerPrefs.SetInt writes to the PlayerPrefs store; the value goes to disk on Save or on
        // a normal quit.
        PlayerPrefs.SetInt("PleageButtonHit", _hit);
    } //End of save pleage.


    public static void SaveHeighScore(int _score)
    {
        PlayerPrefs.SetInt("HeighScore", _score);
    } //End of save heigh score.
} //End of save.
