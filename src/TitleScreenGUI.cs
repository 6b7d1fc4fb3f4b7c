/*
 * Runs the title screen. Update advances a looping character animation and a randomly timed eye
 * switch and handles keys, while OnGUI draws the background, logos, character and the play and
 * language buttons scaled to the screen. The play button or the W key only plays the button sound
 * and sets loadGame. The level load happens in a later OnGUI call, once that sound has stopped and
 * after the level order is shuffled.
 */
using UnityEngine;
using System.Collections.Generic;


public class TitleScreenGUI : MonoBehaviour
{
    /// <summary>
    /// This is set by the language buttons below, together with the matching LoadedAssets call.
    /// </summary>
    public static bool welshActive = false;
    //For the title screen.
    private Texture2D title = null;

    AudioSource audioSource = null;
    /// <summary>
    /// MobileBuild checks this flag and holds back the level load until the button sound stops.
    /// </summary>
    private bool loadGame = false;

    public Texture2D waveSprite;

    Rect playButtonRect;

    Rect englishButton;
    Rect welshButton;
    
    /// <summary>
    /// Each entry is a frame of the character sheet: x is the column (0–5) of a six-column sheet,
    /// and y is the vertical texture offset, 0.5 for the top row and 0 for the bottom one.
    /// </summary>
    List<Vector2> animationFrameList = new List<Vector2>();
    float X = 0;
    float Y = 0.5f;
    
    float Eyes = 0;
    float Xclock;
    float eyesClock;
    float eyesRandomValue;
    int frameIndex;
    float backgroundHeight = 0;
    float backgroundWidth = 0;
    
    /// <summary>
    /// Hover scales start at 0.7, so the language buttons, clamped to 0.9–1, jump to 0.9 on the
    /// first OnGUI call (0.7 ± 0.05 clamps up to 0.9).
    /// </summary>
    float playButtonScale = 0.7f;
    float englishBtnScale = 0.7f;
    float welshBtnScale = 0.7f;

    //Start is called before the first frame update.
	void Start ()
    {

        // The sequence plays the top row forward, swings across the bottom row twice, plays the
        // top row back, then holds frame (0, 0.5) for a long run of repeats; 65 entries at 0.08 s
        // give a cycle of about 5.2 s.
        animationFrameList.Add(new Vector2(0, 0.5f));
        animationFrameList.Add(new Vector2(1, 0.5f));
        animationFrameList.Add(new Vector2(2, 0.5f));
        animationFrameList.Add(new Vector2(3, 0.5f));
        animationFrameList.Add(new Vector2(4, 0.5f));
        animationFrameList.Add(new Vector2(5, 0.5f));
        animationFrameList.Add(new Vector2(0, 0));
        animationFrameList.Add(new Vector2(1, 0));
        animationFrameList.Add(new Vector2(2, 0));
        animationFrameList.Add(new Vector2(3, 0));
        animationFrameList.Add(new Vector2(4, 0));
        animationFrameList.Add(new Vector2(3, 0));
        animationFrameList.Add(new Vector2(2, 0));
        animationFrameList.Add(new Vector2(1, 0));
        animationFrameList.Add(new Vector2(0, 0));
        animationFrameList.Add(new Vector2(1, 0));
        animationFrameList.Add(new Vector2(2, 0));
        animationFrameList.Add(new Vector2(3, 0));
        animationFrameList.Add(new Vector2(4, 0));
        animationFrameList.Add(new Vector2(3, 0));
        animationFrameList.Add(new Vector2(2, 0));
        animationFrameList.Add(new Vector2(1, 0));
        animationFrameList.Add(new Vector2(0, 0));
        animationFrameList.Add(new Vector2(5, 0.5f));
        animationFrameList.Add(new Vector2(4, 0.5f));
        animationFrameList.Add(new Vector2(3, 0.5f));
        animationFrameList.Add(new Vector2(2, 0.5f));
        animationFrameList.Add(new Vector2(1, 0.5f));
        animationFrameList.Add(new Vector2(0, 0.5f));
        animationFrameList.Add(new Vector2(0, 0.5f));
        animationFrameList.Add(new Vector2(0, 0.5f));
        animationFrameList.Add(new Vector2(0, 0.5f));
        animationFrameList.Add(new Vector2(0, 0.5f));
        animationFrameList.Add(new Vector2(0, 0.5f));
        animationFrameList.Add(new Vector2(0, 0.5f));
        animationFrameList.Add(new Vector2(0, 0.5f));
        animationFrameList.Add(new Vector2(0, 0.5f));
        animationFrameList.Add(new Vector2(0, 0.5f));
        animationFrameList.Add(new Vector2(0, 0.5f));
        animationFrameList.Add(new Vector2(0, 0.5f));
        animationFrameList.Add(new Vector2(0, 0.5f));

        animationFrameList.Add(new Vector2(0, 0.5f));
        animationFrameList.Add(new Vector2(0, 0.5f));
        animationFrameList.Add(new Vector2(0, 0.5f));
        animationFrameList.Add(new Vector2(0, 0.5f));
        animationFrameList.Add(new Vector2(0, 0.5f));
        animationFrameList.Add(new Vector2(0, 0.5f));
        animationFrameList.Add(new Vector2(0, 0.5f));
        animationFrameList.Add(new Vector2(0, 0.5f));
        animationFrameList.Add(new Vector2(0, 0.5f));
        animationFrameList.Add(new Vector2(0, 0.5f));

        animationFrameList.Add(new Vector2(0, 0.5f));
        animationFrameList.Add(new Vector2(0, 0.5f));
        animationFrameList.Add(new Vector2(0, 0.5f));
        animationFrameList.Add(new Vector2(0, 0.5f));
        animationFrameList.Add(new Vector2(0, 0.5f));
        animationFrameList.Add(new Vector2(0, 0.5f));
        animationFrameList.Add(new Vector2(0, 0.5f));
        animationFrameList.Add(new Vector2(0, 0.5f));
        animationFrameList.Add(new Vector2(0, 0.5f));
        animationFrameList.Add(new Vector2(0, 0.5f));
        animationFrameList.Add(new Vector2(0, 0.5f));
        animationFrameList.Add(new Vector2(0, 0.5f));
        animationFrameList.Add(new Vector2(0, 0.5f));
        animationFrameList.Add(new Vector2(0, 0.5f));

        title = LoadedAssets.gameLogo;
        // This needs a GameObject named AudioSource with an AudioSource component in the scene;
        // every button sound plays through it.
        audioSource = GameObject.Find("AudioSource").GetComponent<AudioSource>();

        // Resetting sets currentlevelNumber to 0, which picks the first entry of the shuffled
        // level list.
        StaticGameData.ResetGame();

	} //End of start.


    private void Update()
    {
        if(Input.GetKey(KeyCode.Escape))
        {
            //Close.
            Application.Quit();
        }

        if (Input.GetKeyDown(KeyCode.W))
        {
            audioSource.clip = LoadedAssets.button;
            audioSource.Play();
            loadGame = true;
        } //End of play key.

        //Update clocks.
        Xclock += Time.deltaTime;
        // The clock resets to 0 instead of dropping by 0.08, so each step lasts 0.08 s rounded up
        // to the next rendered frame.
        if (Xclock >= 0.08f)
        {
            Xclock = 0.0f;
            frameIndex++;
        } //End of gameTime reset.

        if (frameIndex >= animationFrameList.Count)
        {
            frameIndex = 0;
        }

        X = animationFrameList[frameIndex].x;
        Y = animationFrameList[frameIndex].y;

        eyesClock += Time.deltaTime;
        // eyesRandomValue starts at 0, so Eyes switches to 0.5 on the first frame. After 0.2 s
        // more it returns to 0, the clock resets, and the next switch waits a random 1.3–2.0 s.
        if (eyesClock >= eyesRandomValue)
        {
            Eyes = 0.5f;
            if (eyesClock >= (eyesRandomValue + 0.2f))
            {
                Eyes = 0.0f;
                eyesClock = 0.0f;
                eyesRandomValue = Random.Range(1.3f, 2.0f);
            }
        } //End of eyes reset.

        if (Input.GetKeyDown(KeyCode.D))
        {
            // D wipes every PlayerPrefs key, including the saved PleageButtonHit value, whose
            // in-memory copy is zeroed to match.
            PlayerPrefs.DeleteAll();
            StaticGameData.hitPleageButton = 0;
        }
    } //End of update.


    void OnGUI()
    {
        MobileBuild();

    } //End of OnGUI.
    

    /// <summary>
    /// Mobile build, Used for phones like displayed, works for all sizes.
    /// </summary>
    void MobileBuild()
    {
        float smallest = 0;
        float largest = 0;
        // The smaller ratio, clamped to 0.2–1, scales the logos and character so they fit, and the
        // larger, unclamped, scales the background so it covers the screen. E.g. a 1000×1000
        // screen against 1920×1080 gives 0.52 and 0.93, so the background is drawn about 1778×1000
        // from x = 0 and its right part falls off screen.
        float widthAspect = (float)Screen.width / LoadedAssets.titleBackground.width;
        float heightAspect = (float)Screen.height / LoadedAssets.titleBackground.height;

        smallest = Mathf.Min(widthAspect, heightAspect);

        smallest = Mathf.Clamp(smallest, 0.2f, 1f);

        largest = Mathf.Max(widthAspect, heightAspect);

        //Draw background here for the scene.
        GUI.DrawTexture(new Rect(0, Screen.height / 2 - (LoadedAssets.titleBackground.height * largest / 2), LoadedAssets.titleBackground.width * largest, LoadedAssets.titleBackground.height * largest), LoadedAssets.titleBackground);
        //Draw all our GUI's for the title screen here:

        GUI.DrawTexture(new Rect(Screen.width / 2 - (LoadedAssets.keepCliveAlive.width * smallest / 2), 90 * smallest, LoadedAssets.keepCliveAlive.width * smallest, LoadedAssets.keepCliveAlive.height * smallest), LoadedAssets.keepCliveAlive);

        GUI.DrawTexture(new Rect(10, Screen.height - title.height * smallest - 40, title.width * smallest, title.height * smallest), title);
        GUI.DrawTexture(new Rect(10, Screen.height - LoadedAssets.NFUlogo.height * smallest * 0.8f - 20, LoadedAssets.NFUlogo.width * smallest * 0.8f, LoadedAssets.NFUlogo.height * smallest * 0.8f), LoadedAssets.NFUlogo);

        // The play button is centred horizontally with its centre 200×f px above the bottom, where
        // f is largest clamped to 0.6–1, and its hover scale ranges over 0.6–0.7.
        playButtonRect = new Rect((Screen.width / 2) - (LoadedAssets.playButton.width / 2 * Mathf.Clamp(largest, 0.6f, 1) * playButtonScale), Screen.height - LoadedAssets.playButton.height * Mathf.Clamp(largest, 0.6f, 1) / 2 * playButtonScale - 200 * Mathf.Clamp(largest, 0.6f, 1), LoadedAssets.playButton.width * playButtonScale * Mathf.Clamp(largest, 0.6f, 1), LoadedAssets.playButton.height * playButtonScale * Mathf.Clamp(largest, 0.6f, 1));

        if (playButtonRect.Contains(Event.current.mousePosition))
        {
            playButtonScale += 0.05f;
            playButtonScale = Mathf.Clamp(playButtonScale, 0.6f, 0.7f);
        }
        else
        {
            playButtonScale -= 0.05f;
            playButtonScale = Mathf.Clamp(playButtonScale, 0.6f, 0.7f);
        }

        //Then when pressed, goto Second screen.
        if (GUI.Button(playButtonRect, LoadedAssets.playButton, GUIStyle.none))
        {
            audioSource.clip = LoadedAssets.button;
            audioSource.Play();
            loadGame = true;
        } //End of PlayButton GUI.

        GUI.color = Color.white;

        //Delays the call to load until the button sound has finished playing.
        if (loadGame && !audioSource.isPlaying)
        {
            StaticGameData.RandomiseLevels();
            Application.LoadLevel(StaticGameData.levelArray[StaticGameData.currentlevelNumber]);
        }

        // The character fills 568×801 px times smallest, with its left edge 800 and top 801 scaled
        // px from the right and bottom edges. The tex coords pick one sixth of the sheet width and
        // half its height at column X and row offset Y.
        GUI.DrawTextureWithTexCoords(new Rect(Screen.width - 800 * smallest, Screen.height - 801 * smallest, 568 * smallest, 801 * smallest), LoadedAssets.titleCharacter, new Rect(0.1666666666f * X, Y, 0.1666666666f, 0.5f));
        // The eyes overlay sits 205 scaled px right of the character's left edge and 723 above the
        // bottom, showing the half of its sheet chosen by Eyes.
        GUI.DrawTextureWithTexCoords(new Rect(Screen.width - 800 * smallest + 205 * smallest, Screen.height - 723 * smallest, 221 * smallest, 172 * smallest), LoadedAssets.titleCharacterEyes, new Rect(Eyes, 0, 0.5f, 1));




        // The English button is centred at (50, 55). The Welsh one is centred at x = 100 plus half
        // the unscaled English texture width, y = 55. Both use the clamped largest factor and a
        // 0.9–1 hover scale.
        englishButton = new Rect(50 - LoadedAssets.englishButtonTexture.width / 2 * Mathf.Clamp(largest, 0.6f, 1f) * englishBtnScale, 55 - LoadedAssets.englishButtonTexture.height / 2 * Mathf.Clamp(largest, 0.6f, 1f) * englishBtnScale, LoadedAssets.englishButtonTexture.width * englishBtnScale * Mathf.Clamp(largest, 0.6f, 1f), LoadedAssets.englishButtonTexture.height * englishBtnScale * Mathf.Clamp(largest, 0.6f, 1f));
        if (englishButton.Contains(Event.current.mousePosition))
        {
            englishBtnScale += 0.05f;
            englishBtnScale = Mathf.Clamp(englishBtnScale, 0.9f, 1f);
        }
        else
        {
            englishBtnScale -= 0.05f;
            englishBtnScale = Mathf.Clamp(englishBtnScale, 0.9f, 1f);
        }

        if (GUI.Button(englishButton, LoadedAssets.englishButtonTexture, GUIStyle.none))
        {
            audioSource.clip = LoadedAssets.button;
            audioSource.Play();
            welshActive = false;
            LoadedAssets.LoadEnglish();
        }

        welshButton = new Rect(100 + LoadedAssets.englishButtonTexture.width / 2 - LoadedAssets.welshButtonTexture.width / 2 * Mathf.Clamp(largest, 0.6f, 1f) * welshBtnScale, 55 - LoadedAssets.welshButtonTexture.height / 2 * Mathf.Clamp(largest, 0.6f, 1f) * welshBtnScale, LoadedAssets.welshButtonTexture.width * welshBtnScale * Mathf.Clamp(largest, 0.6f, 1f), LoadedAssets.welshButtonTexture.height * welshBtnScale * Mathf.Clamp(largest, 0.6f, 1f));
        if (welshButton.Contains(Event.current.mousePosition))
        {
            welshBtnScale += 0.05f;
            welshBtnScale = Mathf.Clamp(welshBtnScale, 0.9f, 1f);
        }
        else
        {
            welshBtnScale -= 0.05f;
            welshBtnScale = Mathf.Clamp(welshBtnScale, 0.9f, 1f);
        }

        if (GUI.Button(welshButton, LoadedAssets.welshButtonTexture, GUIStyle.none))
        {
            audioSource.clip = LoadedAssets.button;
            audioSource.Play();
            welshActive = true;
            LoadedAssets.LoadWelsh();
        }
    } //End of mobile build.
}
