/*
 * Shows the screen after a level is lost. Start records the failed level in the death list, takes
 * a life, adds the level's weighted score to the total, and picks the grave and speed-up images.
 * Update and the on-screen button both set loadNextLevel and play a click. OnGUI waits for the
 * click to finish, then loads GameOver when no lives remain. Otherwise it loads the next level or,
 * after the third level of a round, shows the speed-up screen before speeding up, reshuffling and
 * restarting.
 */
using UnityEngine;

public class GameFailed : MonoBehaviour
{

	Texture2D nextButton;
	AudioSource audioSource;
	/// <summary>
	/// Set by a key or the button, but acted on in OnGUI only once the click clip has stopped.
	/// </summary>
	bool loadNextLevel;
	public GUIStyle GS;
	/// <summary>
	/// Starts at 0 and is clamped to 0.7–0.8 from the first OnGUI pass on.
	/// </summary>
	float nextButtonScale;
	Texture2D grave;

	Texture2D speedScreen;
	float speedScreenCounter;
	bool displaySpeedScreen;

	// Use this for initialization
	void Start ()
	{
		// Runs before the decrement, so with 3 lives the first death fills slot 0, the second slot
		// 1. currentlevelNumber - 1 is the level just failed, so currentlevelNumber must be at
		// least 1.
		StaticGameData.deathArray[3 - StaticGameData.lives] = StaticGameData.levelArray[StaticGameData.currentlevelNumber - 1];
		StaticGameData.lives--;
		nextButton = LoadedAssets.nextButton;
		audioSource = GameObject.Find("AudioSource").GetComponent<AudioSource>();
		// Any level name not matched below gets grave6.
		if (StaticGameData.levelArray[StaticGameData.currentlevelNumber - 1] == "GameOne") {
						grave = LoadedAssets.grave1;
		} else if (StaticGameData.levelArray[StaticGameData.currentlevelNumber - 1] == "GameTwo") {
			grave = LoadedAssets.grave2;
		} else if (StaticGameData.levelArray[StaticGameData.currentlevelNumber - 1] == "GameThree") {
			grave = LoadedAssets.grave3;
		} else if (StaticGameData.levelArray[StaticGameData.currentlevelNumber - 1] == "GameFour") {
			grave = LoadedAssets.grave4;
		} else if (StaticGameData.levelArray[StaticGameData.currentlevelNumber - 1] == "GameFive") {
			grave = LoadedAssets.grave5;
		} else {
			grave = LoadedAssets.grave6;
		}
		// The same product is shown as this level's score at the bottom of OnGUI.
		StaticGameData.totalScore += StaticGameData.lastScore * StaticGameData.scoreMultiplyer;
		// A loopCounter of 0 gives faster1, 1 gives faster2, and 2 or more gives faster3.
		if (StaticGameData.loopCounter == 0) {
			speedScreen = LoadedAssets.faster1;
		} else if (StaticGameData.loopCounter == 1) {
			speedScreen = LoadedAssets.faster2;
		} else {
			speedScreen = LoadedAssets.faster3;
		}
	}
	
	// Update is called once per frame
	void Update ()
	{
		// W and Escape do the same as clicking the button.
		if (Input.GetKeyDown(KeyCode.W)) {
			audioSource.clip = LoadedAssets.button;
			audioSource.Play();
			loadNextLevel = true;
		}
		if (Input.GetKeyDown(KeyCode.Escape)) {
			audioSource.clip = LoadedAssets.button;
			audioSource.Play();
			loadNextLevel = true;
		}
	}

	void OnGUI ()
	{

		float width = LoadedAssets.levelLostBackground.width;
		float height = LoadedAssets.levelLostBackground.height;
		float ratio = 0f;
		// Fits the background to the screen. For example, a 1000x800 image on an 800x600 screen
		// gives min(0.8, 0.75) = 0.75. The clamp stops it growing past full size.
		ratio = Mathf.Min(Screen.width/width, Screen.height/height);
		ratio = Mathf.Clamp(ratio, 0.3f, 1.0f);
		width *= ratio;
		height *= ratio;
		if (displaySpeedScreen) {
			float speedScreenScale = ratio-0.2f;
			GUI.DrawTexture(new Rect(Screen.width/2 - speedScreen.width*speedScreenScale/2f, Screen.height/2 - speedScreen.height*speedScreenScale/2f, speedScreen.width*speedScreenScale, speedScreen.height*speedScreenScale), speedScreen);
			// OnGUI runs for several events a frame; the counter grows by frame time on the repaint
			// alone, and only while this branch draws, so the speed-up and reshuffle wait about three
			// seconds.
			if (Event.current.type == EventType.Repaint) {
				speedScreenCounter += Time.deltaTime;
			}
			if (speedScreenCounter >= 3f) {
				// Reset, so the events left before the load do not speed up and reshuffle again.
				speedScreenCounter = 0;
				StaticGameData.IncreseGameSpeed();
				StaticGameData.RandomiseLevels();
				Application.LoadLevel(StaticGameData.levelArray[StaticGameData.currentlevelNumber]);
			}
			return;
		}
		GUI.DrawTexture(new Rect(Screen.width/2 - width/2f, Screen.height/2 - height/2f, width, height), LoadedAssets.levelLostBackground);

		GUI.DrawTexture(new Rect(Screen.width/2 - LoadedAssets.youDied.width*ratio/2f, Screen.height/2 - height/2f + 20f*ratio, LoadedAssets.youDied.width*ratio, LoadedAssets.youDied.height*ratio), LoadedAssets.youDied);

		GUI.DrawTexture(new Rect(Screen.width/2 - width/2f, Screen.height/2 - height/2f + 150f*ratio, grave.width*ratio, grave.height*ratio), grave);

		float buttonScale = ratio;
		// Keeps the button between half and 0.7 of its size, however the screen scales.
		buttonScale = Mathf.Clamp(buttonScale, 0.5f, 0.7f);
		Rect buttonRect = new Rect(Screen.width/2 - nextButton.width*nextButtonScale*buttonScale/2f + 200f*ratio, Screen.height/2 - height/2f - nextButton.height*buttonScale/2f*nextButtonScale + 450f*ratio, nextButton.width*nextButtonScale*buttonScale, nextButton.height*nextButtonScale*buttonScale);
		
		// Hovering grows the button by 0.05 per GUI event up to 0.8; leaving shrinks it back to
		// 0.7.
		if (buttonRect.Contains(Event.current.mousePosition)) {
			nextButtonScale += 0.05f;
			nextButtonScale = Mathf.Clamp(nextButtonScale, 0.7f, 0.8f);
		} else {
			nextButtonScale -= 0.05f;
			nextButtonScale = Mathf.Clamp(nextButtonScale, 0.7f, 0.8f);
		}
		if (GUI.Button(buttonRect, nextButton, GUIStyle.none)) {
			audioSource.clip = LoadedAssets.button;
			audioSource.Play();
			loadNextLevel = true;
		}
		// Waiting for the clip keeps the scene load from cutting the click off.
		if (loadNextLevel && !audioSource.isPlaying) {
			if (StaticGameData.lives <= 0 ) {
				Application.LoadLevel("GameOver");
				return;
			} else {
				// After the round's third level, the index goes back to 0 and the speed-up branch
				// above runs on later passes. That branch then loads levelArray[0].
				if (StaticGameData.currentlevelNumber >= 3) {
					StaticGameData.currentlevelNumber = 0;
					StaticGameData.PlayGame = false;
					displaySpeedScreen = true;
					return;
				} else {
					// The index already points one past the failed level, so this loads the next
					// one.
					Application.LoadLevel(StaticGameData.levelArray[StaticGameData.currentlevelNumber]);
				}
			}
		}

		GUI.color = Color.white;
		int displayScore = StaticGameData.lastScore * StaticGameData.scoreMultiplyer;
		GUI.Label(new Rect(Screen.width/2 + 50f*ratio, Screen.height/2 - 60f*ratio, 300, 20), displayScore.ToString(), GS);
	}
}
