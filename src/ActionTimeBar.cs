/*
 * Draws a countdown bar from the shared StaticGameData timer: Update copies and clamps the elapsed
 * and total times, and OnGUI draws a background and a fill that shrinks as time runs out, both
 * scaled to the screen.
 */
using UnityEngine;

public class ActionTimeBar : MonoBehaviour {
	private Texture2D background;
	private Texture2D forground;
	private float currentTime;
	private float taskDurationTime;
	private float backgroundWidth;
	private float heightOffset = 170;
	private float percentage;
	public int offsetY;
	public int offsetX;
	// Use this for initialization
	void Start () {
		background = LoadedAssets.background;
		forground = LoadedAssets.forground;
	}
	
	// Update is called once per frame
	void Update () {
		currentTime = StaticGameData.currentTime;
		taskDurationTime = StaticGameData.durationTime;
		backgroundWidth = background.width;
		// Clamping keeps the fill between full and empty when the clock overshoots the duration.
		currentTime = Mathf.Clamp(currentTime, 0, taskDurationTime);
	}
		
	void OnGUI(){
		float aspectRatio = 0;
		float widthRatio = (float)Screen.width/LoadedAssets.titleBackground.width;
		float heightRatio = (float)Screen.height/LoadedAssets.titleBackground.height;
		aspectRatio = Mathf.Min(widthRatio, heightRatio);
		aspectRatio = Mathf.Clamp(aspectRatio, 0.5f, 1);
		// The game managers set the duration to zero to hide the bar, and the early return also
		// avoids dividing by zero.
		if(taskDurationTime == 0){return;}
		// Share of time remaining: 6 of 15 seconds elapsed gives 100 - 40 = 60.
		percentage = 100f - ((currentTime/taskDurationTime) * 100);
		offsetY = StaticGameData.actionTimeClockOffsetY;
		heightOffset = 45 + offsetY;
		GUI.DrawTexture(new Rect(Screen.width/2 - backgroundWidth*aspectRatio/2 + offsetX*aspectRatio, (5+heightOffset)*aspectRatio, background.width*aspectRatio, background.height*aspectRatio), background);
		// The fill starts 80 scaled pixels into the background and is at most 200 wide, so 60
		// percent at scale 1 draws 120 pixels.
		GUI.DrawTexture(new Rect(Screen.width/2 - backgroundWidth*aspectRatio/2 + 80*aspectRatio + offsetX*aspectRatio, (5+heightOffset)*aspectRatio, percentage*(200*aspectRatio)/100, forground.height*aspectRatio), forground);
	}

}
