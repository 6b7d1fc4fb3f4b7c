/*
 * Lets the player toggle StaticGameData.paused with Escape or an on-screen button near the
 * top-right corner; the pause overlay reacts to that flag.
 */
using UnityEngine;

public class PausedToggleButton : MonoBehaviour {

    private Texture2D pausedButton = null;

    float pausedScale = 0.9f;

    /// <summary>
    /// Start is called before the first frame update.
    /// </summary>
    private void Start()
    {
        pausedButton = LoadedAssets.pausedButton;
    }

    /// <summary>
    /// Update is called every frame.
    /// </summary>
    void Update ()
    {
        if(Input.GetKeyDown(KeyCode.Escape))
        {
            StaticGameData.paused = !StaticGameData.paused;
        }
    } //End of update.


    private void OnGUI()
    {
        float smallest = 0;
        // The scale is the smaller screen-to-title-background ratio, clamped to 0.4–1 and then
        // raised by 30%, giving 0.52–1.3; e.g. 960×540 against 1920×1080 gives 0.5, then 0.65.
        float widthAspect = (float)Screen.width / LoadedAssets.titleBackground.width;
        float heightAspect = (float)Screen.height / LoadedAssets.titleBackground.height;

        smallest = Mathf.Min(widthAspect, heightAspect);

        smallest = Mathf.Clamp(smallest, 0.4f, 1f);

        smallest += (smallest * 0.3f);

        // The button is centred 210×scale px from the right edge and 80×scale px from the top.
        Rect pausedButtonRect = new Rect(
                            Screen.width - (210 * smallest) - ((pausedButton.width * pausedScale) * smallest / 2),
                            (80 * smallest) - ((pausedButton.height * pausedScale) * smallest / 2),
                             pausedButton.width * pausedScale * smallest,
                             pausedButton.height * pausedScale * smallest
                            );

        // Hover moves pausedScale by 0.05 per OnGUI call within 0.9–1.
        if (pausedButtonRect.Contains(Event.current.mousePosition))
        {
            pausedScale += 0.05f;
            pausedScale = Mathf.Clamp(pausedScale, 0.9f, 1f);
        }
        else
        {
            pausedScale -= 0.05f;
            pausedScale = Mathf.Clamp(pausedScale, 0.9f, 1f);
        }

        if (GUI.Button(pausedButtonRect, pausedButton, GUIStyle.none))
        {
            AudioSource.PlayClipAtPoint(LoadedAssets.button, Vector3.zero);
            // This is the same toggle as Escape, so clicking again while paused resumes.
            StaticGameData.paused = !StaticGameData.paused;
        }
    } //End of OnGUI.
} //End of script.
