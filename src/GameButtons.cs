/*
 * Turns Q, W, E, R key presses or clicks on four on-screen colour buttons into an action index in
 * StaticGameData.actionPressed, and plays a click sound. Start shuffles the button textures and
 * numberArray together, so the positions show colours in random order yet each still reports its
 * own colour's index. While paused or not playing, both Update and OnGUI force actionPressed to
 * -1.
 */
using UnityEngine;
using System;

public class GameButtons : MonoBehaviour {
	
	Texture2D red;
	Texture2D green;
	Texture2D yellow;
	Texture2D blue;
	Texture2D wall;
	
	public Texture2D[] TextureArray;
	public Texture2D[] TextureArrayUnsorted;
	/// <summary>
	/// numberArray[k] is the action index (red 0, green 1, yellow 2, blue 3) of the texture now at
	/// TextureArray[k].
	/// </summary>
	public int[] numberArray;
	/// <summary>
	/// Stays set until a frame where the game is playing and unpaused; that frame plays the click
	/// once and clears it.
	/// </summary>
	bool buttonPressed;
	
	// Use this for initialization
	void Start () 
	{
		red = LoadedAssets.red;
		green = LoadedAssets.green;
		yellow = LoadedAssets.yellow;
		blue = LoadedAssets.blue;
		wall = LoadedAssets.wall;
		
		TextureArray = new Texture2D[]{red, green, yellow, blue};
		TextureArrayUnsorted = new Texture2D[]{red, green, yellow, blue};
		numberArray = new int[]{0,1,2,3};
		
		// Shuffle swaps numberArray in step with the textures, so numberArray must be filled
		// before this call.
		Shuffle(TextureArray);
		
	}
	
	// Update is called once per frame
	void Update () 
	{
		
		// Checks to see if one the mapped buttons are pressed on the keyboard
		if( Input.GetKeyDown(KeyCode.Q) )
		{
			// Keys report fixed indices, whatever the shuffled on-screen order.
			StaticGameData.actionPressed = 0;
			buttonPressed = true;
		}
		if( Input.GetKeyDown(KeyCode.W) )
		{
			StaticGameData.actionPressed = 1;
			buttonPressed = true;
		}
		if( Input.GetKeyDown(KeyCode.E) )
		{
			StaticGameData.actionPressed = 2;
			buttonPressed = true;
		}
		if( Input.GetKeyDown(KeyCode.R) )
		{
			StaticGameData.actionPressed = 3;
			buttonPressed = true;
		}
		
		// Resets the action Pressed when the game is paused or not playing
		// So the player wont be affected by buttons not being pressed
		if( StaticGameData.paused || !StaticGameData.PlayGame )
		{
			// Checked after the keys, so a press made while paused or stopped is overwritten in
			// the same frame.
			StaticGameData.actionPressed = -1;
		}
		
		//Sounds played for when action button is pressed
		if( buttonPressed && StaticGameData.PlayGame && !StaticGameData.paused)
		{
			AudioSource.PlayClipAtPoint(LoadedAssets.button, Vector3.zero);
			buttonPressed = false;
		}
	}
	
	/// <summary>
	/// Fisher–Yates shuffle that mirrors each swap in numberArray. For four items i takes 4, 3 and
	/// 2. For example, Next(4) returning 1 swaps slots 1 and 3 in both arrays.
	/// </summary>
	public void Shuffle<T>(T[] colourArray)
	{
		for( int i = colourArray.Length; i > 1; i--)
		{
			int randomIndex = _random.Next(i);
			
			T swappedColour = colourArray[randomIndex];
			colourArray[randomIndex] = colourArray[i - 1];
			colourArray[i - 1] = swappedColour;
			
			int swappedNumber = numberArray[randomIndex];
			numberArray[randomIndex] = numberArray[i - 1];
			numberArray[i - 1] = swappedNumber;
		}
	}
	
	
	void OnGUI()
	{
		
		// Game Table
		GUI.DrawTexture( new Rect(0, Screen.height - wall.height, Screen.width, 
				wall.height), wall);
		
		
		//Action Buttons
		if( GUI.Button( new Rect(Screen.width*0.1f - ((TextureArray[0].width)/2),
				Screen.height - (TextureArray[0].height) - 5, TextureArray[0].width,
				TextureArray[0].height), TextureArray[0], GUIStyle.none))
		{
			// Reports the colour's index, not the position, so the shuffle moves colours without
			// changing what each colour does.
			StaticGameData.actionPressed = numberArray[0];
			buttonPressed = true;
		}
		
		if( GUI.Button( new Rect((Screen.width*0.35f) - (TextureArray[1].width/2),
				Screen.height - (TextureArray[1].height) - 5, TextureArray[1].width,
				TextureArray[1].height), TextureArray[1], GUIStyle.none) )
		{
			StaticGameData.actionPressed = numberArray[1];
			buttonPressed = true;
		}
		
		if( GUI.Button( new Rect((Screen.width*0.65f) - TextureArray[2].width/2,
				Screen.height - (TextureArray[2].height) - 5, TextureArray[2].width,
				TextureArray[2].height), TextureArray[2], GUIStyle.none) )
		{
			StaticGameData.actionPressed = numberArray[2];
			buttonPressed = true;
		}
		
		if( GUI.Button( new Rect((Screen.width*0.9f) - (TextureArray[3].width/2),
				Screen.height - (TextureArray[3].height) - 5, TextureArray[3].width,
				TextureArray[3].height), TextureArray[3], GUIStyle.none) )
		{
			StaticGameData.actionPressed = numberArray[3];
			buttonPressed = true;
		}
		
		
		
		
		if( StaticGameData.paused || !StaticGameData.PlayGame )
		{
			StaticGameData.actionPressed = -1;
		}
		
		if( buttonPressed && StaticGameData.PlayGame && !StaticGameData.paused)
		{
			AudioSource.PlayClipAtPoint(LoadedAssets.button, Vector3.zero);
			buttonPressed = false;
		}
		
		
	}
	
	static System.Random _random = new System.Random ();
	
}
