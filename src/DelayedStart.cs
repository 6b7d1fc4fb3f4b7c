/*
 * Counts down before play: OnGUI draws a centred 3, 2 and 1 for each second of clock, then a go
 * image. Update advances clock scaled by StaticGameData.speedMultiplyer. At 3 it sets
 * StaticGameData.PlayGame and shows go for half a second before removing this component.
 */
using UnityEngine;

public class DelayedStart : MonoBehaviour 
{
	Texture2D three;
	Texture2D two;
	Texture2D one;
	Texture2D go;
		
	public float clock;
	
	float displayGoClock;
	
	bool displayGo;
	
		// Use this for initialization
	void Start () 
	{
		three = LoadedAssets.three;
		two = LoadedAssets.two;
		one = LoadedAssets.one;
		go = LoadedAssets.go;
		
		clock = 0;
		
		
	}
	
	void Awake()
	{
		clock = 0;
	}
	
	// Update is called once per frame
	void Update () 
	{
		clock += Time.deltaTime * StaticGameData.speedMultiplyer;
		
			if( clock >= 3.0f)
			{
				displayGo = true;
				StaticGameData.PlayGame = true;
			}
		
		
		
		if( displayGo )
		{
			// Zeroing clock every frame while go shows keeps OnGUI from drawing a number, since
			// each number range needs clock above 0.
			clock = 0;
			// Not scaled by the multiplier, so go lasts 0.5 seconds at any speed.
			displayGoClock += Time.deltaTime;
		}
		
		if( displayGoClock > .5f)
		{
			displayGo = false;
			Destroy(this);
		}
		
	}
	
	void OnGUI()
	{
		
		if( clock > 0 && clock <= 1.0)
		{
			GUI.DrawTexture( new Rect(Screen.width/2 - three.width/2, Screen.height/2 - three.height/2, three.width,
					three.height), three );
		}
		else if( clock > 1.0f && clock <= 2.0f)
		{
			GUI.DrawTexture( new Rect(Screen.width/2 - two.width/2, Screen.height/2 - two.height/2, two.width,
					two.height), two );
		}
		else if( clock > 2.0f && clock <= 3.0f)
		{
			GUI.DrawTexture( new Rect(Screen.width/2 - one.width/2, Screen.height/2 - one.height/2, one.width,
					one.height), one );
		}
		
		
		
		
		if( displayGo )
		{
			GUI.DrawTexture( new Rect(Screen.width/2 - go.width/2, Screen.height/2 - go.height/2, go.width,
					go.height), go );
		}
		
	}
}
