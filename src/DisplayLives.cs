/*
 * Draws one life icon per StaticGameData.lives in a row from the top left, scaled by how the
 * screen fits the title background.
 */
using UnityEngine;

public class DisplayLives : MonoBehaviour {
	
	void OnGUI()
	{
		float scale = 0.0f;
		
		
		float widthRatio = (float)Screen.width/ LoadedAssets.titleBackground.width;
        float heightRatio = (float)Screen.height/ LoadedAssets.titleBackground.height;
		
		scale = Mathf.Min(widthRatio, heightRatio);
		scale = Mathf.Clamp(scale, 0.3f,1.0f);
		
		// A clamped scale of 1.0 becomes 1.3, so icons step 175.5 pixels apart.
		scale += scale*0.30f;
		
		
		for( int i = 0; i < StaticGameData.lives; i++)
		{
			
		
			GUI.DrawTexture( new Rect(10.0f+(135*scale)*i, 10.0f, 
					LoadedAssets.lives.width*scale, LoadedAssets.lives.height*scale), LoadedAssets.lives );
			
		}
		
		
	}
}
