/*
 * Draws a speaker button in the top-right corner that mutes and unmutes the game. Start picks the
 * on or off texture from StaticGameData.audioOn, and each OnGUI pass sizes the button, eases its
 * hover scale and, on a click, flips the shared flag and the listener volume.
 */
using UnityEngine;

public class AudioToggleButton : MonoBehaviour {
	private Texture2D audioButton;
	private Texture2D audioButtonOn;
	private Texture2D audioButtonOff;
	private float audioScale = 0.9f;
	// Use this for initialization
	void Start () {
		audioButtonOn = LoadedAssets.audioOn;
		audioButtonOff = LoadedAssets.audioOff;
		audioButton = audioButtonOff;
		if(StaticGameData.audioOn){audioButton = audioButtonOn;}
	}
	void OnGUI(){
		float aspectRatio = 0;
		float widthRatio = (float)Screen.width/LoadedAssets.titleBackground.width;
		float heightRatio = (float)Screen.height/LoadedAssets.titleBackground.height;
		aspectRatio = Mathf.Min(widthRatio, heightRatio);
		aspectRatio = Mathf.Clamp(aspectRatio, 0.4f, 1);
		// After the clamp to 0.4..1, the scale is raised by 30 percent, so it ends up between 0.52
		// and 1.3.
		aspectRatio += aspectRatio*0.3f;
		Rect audioButtonRect = new Rect(Screen.width - 80*aspectRatio - (audioButton.width*audioScale*aspectRatio)/2, 80*aspectRatio - (audioButton.height*audioScale*aspectRatio)/2 , audioButton.width*audioScale*aspectRatio, audioButton.height*audioScale*aspectRatio);
		//check too see if mouse is on the volume button
		if(audioButtonRect.Contains(Event.current.mousePosition)){
			// While hovered, the button grows by 0.05 per OnGUI call up to full size; otherwise it
			// shrinks back to 0.9.
			audioScale += 0.05f;
			audioScale = Mathf.Clamp(audioScale, 0.9f, 1.0f);
		}else{
			audioScale -= 0.05f;
			audioScale = Mathf.Clamp(audioScale, 0.9f, 1.0f);
		}
		if (GUI.Button(audioButtonRect, audioButton, GUIStyle.none)) {
			//Turns the audio source volume on and off
			StaticGameData.audioOn = !StaticGameData.audioOn;
			// Subtracting from 1 turns a volume of 1 into 0 and a volume of 0 into 1.
			AudioListener.volume = 1 - AudioListener.volume;
			AudioSource.PlayClipAtPoint(LoadedAssets.button, Vector3.zero);
			//changes image of volume button
			audioButton = audioButtonOff;
			if(StaticGameData.audioOn){audioButton = audioButtonOn;}
		}
		GUI.color = Color.white;
	}
}
