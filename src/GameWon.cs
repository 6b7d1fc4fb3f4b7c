/*
 * Shows the level-won screen. It adds the finished level's scaled score to the running total on
 * load, animates a waving sprite sheet and blinking eyes in Update, and draws the art, the score
 * and a next button in OnGUI, all sized to fit the screen. The W key, Escape or a button click
 * plays the button sound and sets loadNextLevel. Once that sound stops, OnGUI either loads the
 * next level, goes to GameOver when lives are spent, or, at level index 3 or higher, shows a
 * faster screen. That screen then raises the game speed, reshuffles the levels and loads one.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class GameWon : MonoBehaviour
{

	Texture2D nextButton;
	/// <summary>
	/// Grows toward 0.8 while the mouse is over the button and shrinks back to 0.7 otherwise, by
	/// 0.05 per OnGUI event, so the zoom settles within a few events.
	/// </summary>
	float nextButtonScale = 0.7f;
	bool loadNextLevel = false;
	AudioSource audioSource;
	public GUIStyle GS;
	public Texture2D waveSprite;
	/// <summary>
	/// Xclock counts seconds toward the next frame step; X and Y are the column index and v offset
	/// of the current sprite-sheet cell.
	/// </summary>
	float Xclock = 0;
	float X = 0;
	int frameIndex = 0;
	float Y = 0.5f;
	/// <summary>
	/// The u offset into the eyes texture, which is drawn half a texture wide: 0 shows the left
	/// half and 0.5 the right half during a blink.
	/// </summary>
	float Eyes = 0;
	float eyesClock = 0;
	/// <summary>
	/// Starts at 0, so the first blink begins on the first Update.
	/// </summary>
	float eyesRandomValue = 0;

	/// <summary>
	/// Each entry holds a column 0 to 5 and a v offset of 0 or 0.5 on a six-by-two sheet. The 30
	/// entries run across one row, back and forth along the other, then back across the first.
	/// </summary>
	List<Vector2> animationFrameList = new List<Vector2>();
	Texture2D speedScreen;
	float speedScreenCounter = 0;
	bool displaySpeedScreen = false;
	// Use this for initialization
	void Start ()
	{
		nextButton = LoadedAssets.nextButton;
		audioSource = GameObject.Find ("AudioSource").GetComponent<AudioSource> ();
		// Start runs once per scene load, so the score is added once: for example, lastScore 10
		// with multiplier 3 adds 30.
		StaticGameData.totalScore += StaticGameData.lastScore * StaticGameData.scoreMultiplyer;

		animationFrameList.Add (new Vector2 (0f, 0.5f));
		animationFrameList.Add (new Vector2 (1f, 0.5f));
		animationFrameList.Add (new Vector2 (2f, 0.5f));
		animationFrameList.Add (new Vector2 (3f, 0.5f));
		animationFrameList.Add (new Vector2 (4f, 0.5f));
		animationFrameList.Add (new Vector2 (5f, 0.5f));

		animationFrameList.Add (new Vector2 (0f, 0f));
		animationFrameList.Add (new Vector2 (1f, 0f));
		animationFrameList.Add (new Vector2 (2f, 0f));
		animationFrameList.Add (new Vector2 (3f, 0f));
		animationFrameList.Add (new Vector2 (4f, 0f));
		animationFrameList.Add (new Vector2 (3f, 0f));
		animationFrameList.Add (new Vector2 (2f, 0f));
		animationFrameList.Add (new Vector2 (1f, 0f));
		animationFrameList.Add (new Vector2 (0f, 0f));
		animationFrameList.Add (new Vector2 (1f, 0f));
		animationFrameList.Add (new Vector2 (2f, 0f));
		animationFrameList.Add (new Vector2 (3f, 0f));
		animationFrameList.Add (new Vector2 (4f, 0f));
		animationFrameList.Add (new Vector2 (4f, 0f));
		animationFrameList.Add (new Vector2 (3f, 0f));
		animationFrameList.Add (new Vector2 (2f, 0f));
		animationFrameList.Add (new Vector2 (1f, 0f));
		animationFrameList.Add (new Vector2 (0f, 0f));
		animationFrameList.Add (new Vector2 (5f, 0.5f));
		animationFrameList.Add (new Vector2 (4f, 0.5f));
		animationFrameList.Add (new Vector2 (3f, 0.5f));
		animationFrameList.Add (new Vector2 (2f, 0.5f));
		animationFrameList.Add (new Vector2 (1f, 0.5f));
		animationFrameList.Add (new Vector2 (0f, 0.5f));

		// Any loopCounter value other than 0 or 1 reuses the third faster screen.
		if (StaticGameData.loopCounter == 0) {
			speedScreen = LoadedAssets.faster1;
		}
		else if(StaticGameData.loopCounter == 1){
			speedScreen = LoadedAssets.faster2;
		}else{
			speedScreen = LoadedAssets.faster3;
		}
	

	}

	// Update is called once per frame
	void Update ()
	{

		// The key only sets the flag; the scene change waits in OnGUI until the button sound ends.
		if (Input.GetKeyDown (KeyCode.W)) {
			
			audioSource.clip = LoadedAssets.button;		
			audioSource.Play ();

			loadNextLevel = true;

		}

		if (Input.GetKeyDown (KeyCode.Escape)) {

			audioSource.clip = LoadedAssets.button;		
			audioSource.Play ();

			loadNextLevel = true;

		}


		//  animation stuff

		Xclock += Time.deltaTime;
		// At 0.08 s a step and 30 entries, one cycle lasts about 2.4 s. The reset drops leftover
		// time rather than carrying it over.
		if (Xclock >= 0.08f) {
			Xclock = 0;
			frameIndex++;
		}
		if (frameIndex >= animationFrameList.Count) {
			frameIndex = 0;
		}
		X = animationFrameList [frameIndex].x;
		Y = animationFrameList [frameIndex].y;
	
		//  clive eyes blink
		eyesClock += Time.deltaTime;

		// After a random wait of 1.3 to 2 s, Eyes is 0.5 for 0.2 s, then returns to 0 and a new
		// wait is drawn.
		if (eyesClock >= eyesRandomValue) {
			Eyes = 0.5f;
			if (eyesClock >= (eyesRandomValue + 0.2f)) {
				Eyes = 0;
				eyesClock = 0f;
				eyesRandomValue = UnityEngine.Random.Range (1.3f, 2f);
			}
		}


	}

	void OnGUI ()
	{
		
		float width = LoadedAssets.levelLostBackground.width;
		float height = LoadedAssets.levelLostBackground.height;
	
		float ratio = 0;
	
		float widthRatio = Screen.width / width;
		float heightRatio = Screen.height / height;
	
		ratio = Mathf.Min (widthRatio, heightRatio);
		// The ratio is the smaller fit of the background to the screen. An 800x600 screen with a
		// 1024x768 background gives 0.78, kept within 30% and full size.
		ratio = Mathf.Clamp (ratio, 0.3f, 1f);

		width *= ratio;
		height *= ratio;

		if (displaySpeedScreen) {
	
			// Drawn 0.2 smaller than the other art. At the lowest ratio of 0.3 this gives
			// 0.1.
			float speedScreenScale = ratio-0.2f;

			GUI.DrawTexture (new Rect (Screen.width / 2 - (speedScreen.width * speedScreenScale) / 2, Screen.height / 2 - (speedScreen.height * speedScreenScale) / 2, speedScreen.width * speedScreenScale, speedScreen.height * speedScreenScale), speedScreen);

			// Scaled by speedMultiplyer, so the faster screen stays up for a shorter real time as
			// the game speeds up. At multiplier 1 that is about 2 seconds. OnGUI runs for several
			// events a frame, so the counter grows on the repaint alone.
			if (Event.current.type == EventType.Repaint) {
				speedScreenCounter += (Time.deltaTime * StaticGameData.speedMultiplyer);
			}
			if (speedScreenCounter >= 2) {
				// Reset, so the events left before the load do not speed up and reshuffle again.
				speedScreenCounter = 0;
				StaticGameData.IncreseGameSpeed ();
				StaticGameData.RandomiseLevels ();
				Application.LoadLevel (StaticGameData.levelArray [StaticGameData.currentlevelNumber]);
			}

		} else {
		
			GUI.DrawTexture (new Rect (Screen.width / 2 - width / 2, Screen.height / 2 - height / 2, width, height), LoadedAssets.levelLostBackground);
			GUI.DrawTexture (new Rect (Screen.width / 2 - (LoadedAssets.levelComplete.width * ratio) / 2, Screen.height / 2 - height / 2 + 20 * ratio, LoadedAssets.levelComplete.width * ratio, LoadedAssets.levelComplete.height * ratio), LoadedAssets.levelComplete);
		
			float buttonScale = ratio;
			// Clamps the button size to a narrower band than the other art.
			buttonScale = Mathf.Clamp (buttonScale, 0.5f, 0.7f);
		
			// Centred, then shifted 200*ratio right, with its middle about 450*ratio below the
			// background's top.
			Rect buttonRect = new Rect (Screen.width / 2 - (nextButton.width * nextButtonScale * buttonScale) / 2 + 200 * ratio, Screen.height / 2 - height / 2 - (nextButton.height * buttonScale) / 2 * nextButtonScale + 450 * ratio, nextButton.width * nextButtonScale * buttonScale, nextButton.height * nextButtonScale * buttonScale);
			if (buttonRect.Contains (Event.current.mousePosition)) {
				nextButtonScale += 0.05f;		
				nextButtonScale = Mathf.Clamp (nextButtonScale, 0.7f, 0.8f);
			} else {
				nextButtonScale -= 0.05f;		
				nextButtonScale = Mathf.Clamp (nextButtonScale, 0.7f, 0.8f);		
			}
			if (GUI.Button (buttonRect, nextButton, GUIStyle.none)) {
			
				audioSource.clip = LoadedAssets.button;		
				audioSource.Play ();
			
				loadNextLevel = true;
			}
		
			if (loadNextLevel && !audioSource.isPlaying) {
			
				// Index 3 or higher ends a loop: instead of loading now, later OnGUI calls show
				// the faster screen.
				if (StaticGameData.currentlevelNumber >= 3) {
				
					StaticGameData.currentlevelNumber = 0;
					StaticGameData.PlayGame = false;
					displaySpeedScreen = true;
					return;
				}
				// This is reached only when the loop did not just end.
				if (StaticGameData.lives <= 0) {
					Debug.Log ("REACHED");
					Application.LoadLevel ("GameOver");
					return;
				}						
				Application.LoadLevel (StaticGameData.levelArray [StaticGameData.currentlevelNumber]);					
					
			}
		
		
			GUI.color = Color.white;
		
			int score = StaticGameData.lastScore * StaticGameData.scoreMultiplyer;
		
			GUI.Label (new Rect (Screen.width / 2 + 50 * ratio, Screen.height / 2 - 60 * ratio, 300, 20), score.ToString (), GS);
			// A u offset of X/6 with a cell of 1/6 by 0.5 picks one cell: X=3, Y=0 draws u 0.5 to
			// 0.667, v 0 to 0.5.
			GUI.DrawTextureWithTexCoords (new Rect (Screen.width / 2 - width / 2 + 80 * ratio, Screen.height / 2 - height / 2 + 140 * ratio, 284 * ratio, 401 * ratio), LoadedAssets.cliveWaveEnd, new Rect (0.166666667f * X, Y, 0.16666667f, 0.5f)); 
			// The negative width makes the rect extend left of its x position.
			GUI.DrawTextureWithTexCoords (new Rect (Screen.width / 2 - width / 2 + 245 * ratio, Screen.height / 2 - height / 2 + 177 * ratio, (-110 * ratio), 86 * ratio), LoadedAssets.titleCharacterEyes, new Rect (Eyes, 0, 0.5f, 1f)); 
		}
	}
}
