/*
 * Start loads the shared assets and saved data and, when a network is reachable, sends start and
 * device events to analytics. The first Update with no level loading starts the background music
 * and loads scene 1.
 */
using UnityEngine;

public class LoadingScreen : MonoBehaviour {
	// Use this for initialization
	void Start () {
		LoadedAssets.LoadAssets();
		Load.LoadHeighScore();
		Load.LoadPleage();
		Debug.Log("PLAYER HEIGH SCORE " + StaticGameData.playersHeighScore);
		if(Application.internetReachability != NetworkReachability.NotReachable){
			GoogleAnalyticsHelper.Settings("YOUR_TRACKING_ID", "http://www.game-site.example");
			GoogleAnalyticsHelper.logEventHelper("game", "start", 0);
			GoogleAnalyticsHelper.logEventHelper("device",SystemInfo.deviceModel, 0);
		}
	}
	
	// Update is called once per frame
	void Update () {
		if(!Application.isLoadingLevel){
			GameObject.Find("BackgroundMusic").GetComponent<AudioSource>().Play();
			Application.LoadLevel(1);
		}
	}
}
