/*
 * Draws the pause overlay and freezes play while StaticGameData.paused is set. It holds
 * Time.timeScale at 0 on each OnGUI call and sets it back to 1 once the flag clears. This script
 * only clears the flag: the continue button resumes play, and the exit button resets the game and
 * loads scene index 1.
 */
using UnityEngine;

public class PausedScreen : MonoBehaviour {

    private Texture2D continueButton = null;
    private Texture2D exitButton = null;
    private Texture2D pausedBackground = null;

    float exitScale = 0.5f;
    float continueScale = 0.5f;

    /// <summary>
    /// Start is called before the first frame update.
    /// </summary>
    private void Start()
    {
        continueButton = Resources.Load("PausedScreen/Continue") as Texture2D;
        exitButton = Resources.Load("PausedScreen/Exit") as Texture2D;
        pausedBackground = LoadedAssets.pausedBackground;
    } //End of start.


    private void OnGUI()
    {
        if (StaticGameData.paused == false)
        {
            Time.timeScale = 1;
            return;
        }
        else
        {
            Time.timeScale = 0;
        }

        // The panel is 80% of its texture size and centred; e.g. a 1000×600 texture gives an
        // 800×480 panel whose top is at Screen.height/2 − 240.
        float width = pausedBackground.width * 0.8f;
        float height = pausedBackground.height * 0.8f;
        float y = (Screen.height / 2) - height / 2;

        GUI.DrawTexture(new Rect(Screen.width / 2 - width / 2, y, width, height), pausedBackground);

        // The button centres sit 220 px below the panel top, exit 130 px left and continue 130 px
        // right of the screen centre.
        Rect exitButtonRect = new Rect(
            Screen.width / 2 - ((exitButton.width * exitScale) / 2) - 130,
            (Screen.height / 2) - (height / 2) - (exitButton.height / 2 * (exitScale)) + 220,
            exitButton.width * exitScale,
            exitButton.height * exitScale
        );

        // Hover changes the scale by 0.05 per OnGUI call within 0.5–0.6, so two calls grow it
        // fully and two more shrink it back.
        if (exitButtonRect.Contains(Event.current.mousePosition))
        {
            exitScale += 0.05f;
            exitScale = Mathf.Clamp(exitScale, 0.5f, 0.6f);
        }
        else
        {
            exitScale -= 0.05f;
            exitScale = Mathf.Clamp(exitScale, 0.5f, 0.6f);
        }

        if (GUI.Button(exitButtonRect, exitButton, GUIStyle.none))
        {
            AudioSource.PlayClipAtPoint(LoadedAssets.button, Vector3.zero);
            StaticGameData.ResetGame();
            StaticGameData.PlayGame = false;
            // timeScale is global and is 0 here, so it is set back to 1 before the load; otherwise
            // the next scene would start frozen.
            Time.timeScale = 1;
            Application.LoadLevel(1);
        } // End of exit button GUI.

        GUI.color = Color.white;

        Rect continueButtonRect = new Rect((Screen.width / 2) - ((continueButton.width * continueScale) / 2) + 130 , (Screen.height / 2) - (height / 2) - (continueButton.height / 2 * (continueScale)) + 220, continueButton.width * continueScale, continueButton.height * continueScale);
        if (continueButtonRect.Contains(Event.current.mousePosition))
        {
            continueScale += 0.05f;
            continueScale = Mathf.Clamp(continueScale, 0.5f, 0.6f);
        }
        else
        {
            continueScale -= 0.05f;
            continueScale = Mathf.Clamp(continueScale, 0.5f, 0.6f);
        }

        if (GUI.Button(continueButtonRect, continueButton, GUIStyle.none))
        {
            AudioSource.PlayClipAtPoint(LoadedAssets.button, Vector3.zero);
            // The next OnGUI call then takes the early return and restores timeScale.
            StaticGameData.paused = false;
        }

        GUI.color = Color.white;
    } //End of OnGUI.
} //End of script.
