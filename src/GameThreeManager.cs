/*
 * Runs a timed four-bale stacking round. An outline sweeps sideways, and each mouse press on this
 * object drops a bale at the outline's position, scores it against a target spot and advances the
 * stage. Update drives the shared StaticGameData timer, fails the round on a 15-second timeout or
 * a bale more than 0.5 units off target, and after the fourth bale plays a finish animation and
 * loads the win scene.
 */
using UnityEngine;
using System.Collections.Generic;

public class GameThreeManager : MonoBehaviour {
	private GameObject boxToFall;
	private GameObject outline;
	private GameObject perfectSpotOutline;
	public GameObject hayDeath;
	public GameObject failBackground;
	public GameObject playerSprite;
	private int score;
	public Sprite outlineH;
	public Sprite outlineV;
	/// <summary>
	/// Bale orientation per stage: 0 uses the vertical prefab and outline, 1 the horizontal; the
	/// four entries set the round's length.
	/// </summary>
	private List<int> boxTypeList = new List<int>{1, 0, 0, 1};
	private int stage;
	private bool finished;
	private float finishedClock;
	public bool failedGame;
	private float failedClock;
	private float outlinerPingPongClock;
	private float gameClock;
	private float gameClockMax;
	private GameButtons gameButtonsScript;
	private GameObject hayV;
	private GameObject hayH;
	private Animator animator;
	private float ButtonPos;
	private bool actionPressed;
	

	void Start () {
		outline = GameObject.Find("Outline");
		gameButtonsScript = GameObject.Find("Main Camera").GetComponent<GameButtons>();
		perfectSpotOutline = GameObject.Find("perfectOutline");
		hayV = Resources.Load("GameThree/HayV prefab") as GameObject;
		hayH = Resources.Load("GameThree/HayH prefab") as GameObject;
		animator = GameObject.Find("Player").GetComponent<Animator>();
		StaticGameData.currentTime = 0;
	}
	
	void Update () {
		if(!StaticGameData.PlayGame){return;}
		if(Application.isLoadingLevel){return;}
		// Once failed, the round returns here every frame so the fail clock can run; the zero
		// duration hides the timer bar.
		if(failedGame){StaticGameData.durationTime = 0; PlayFailAnimation();return;}

		if(finished){
			Destroy(outline);
			Destroy(perfectSpotOutline);
			StaticGameData.durationTime = 0;
			finishedClock += Time.deltaTime;
			animator.SetInteger("AnimationID", 4);
			// Three seconds after the last bale, the score and the level counter go to
			// StaticGameData before the win scene loads.
			if(finishedClock >= 3){
				Destroy(outline);
				Destroy(perfectSpotOutline);
				StaticGameData.PlayGame = false;
				StaticGameData.lastScore = score;
				StaticGameData.currentlevelNumber++;
				Application.LoadLevel("GameWin");
			}
			return;
		}

		

		gameClockMax = 15f;
		// The clock scales with the speed multiplier, so at a multiplier of 1.5 the 15-second
		// limit passes after 10 real seconds.
		gameClock += Time.deltaTime * StaticGameData.speedMultiplyer;
		StaticGameData.currentTime = gameClock;
		StaticGameData.durationTime = gameClockMax;
		if(gameClock >= gameClockMax){gameClockMax = 0; failedGame = true;}
		UpdateOutline();
		CheckForCorrectInput(stage);
		
	}

	void CheckForCorrectInput(int _value){

		if(actionPressed){
			// The bale is made before the stage advances, so it uses the orientation and target of
			// the stage just played.
			makeFallingBale();
			stage++;

			// After the fourth bale, stage is 4, which is past the end of boxTypeList, so the
			// round finishes before the list is read.
			if(stage >= 4){finished = true;return;}
			stage = Mathf.Clamp(stage, 0, 3);
			if(boxTypeList[stage] == 0){
				outline.GetComponent<SpriteRenderer>().sprite = outlineV;
				perfectSpotOutline.GetComponent<SpriteRenderer>().sprite = outlineV;
			}else{
				outline.GetComponent<SpriteRenderer>().sprite = outlineH;
				perfectSpotOutline.GetComponent<SpriteRenderer>().sprite = outlineH;
			}
			// Clearing both the shared and the local press flags makes each press drop one bale.
			StaticGameData.actionPressed = -1;
			actionPressed = false;
		}
	}

	void makeFallingBale(){
		if(boxTypeList[stage] == 0){
			boxToFall = Instantiate(hayV) as GameObject;
		}else{
			boxToFall = Instantiate(hayH) as GameObject;
		}
		boxToFall.transform.position = outline.transform.position;
		CheckScore(perfectSpotOutline.transform.position, boxToFall.transform.position);
	}
	
	void UpdateOutline(){
		outlinerPingPongClock += Time.deltaTime * StaticGameData.speedMultiplyer;
		// PingPong sweeps x between -3 and 3; at a multiplier of 1, one 6-unit sweep takes 3
		// seconds.
		outline.transform.position = new Vector3(-3f + Mathf.PingPong(outlinerPingPongClock * 2, 6), outline.transform.position.y, 0);
		// Stage 0 keeps the starting heights; later stages lift the outline to the next row and
		// move the target spot.
		if(stage == 1){
			outline.transform.position = new Vector3(outline.transform.position.x, 1.5f, 0);
			perfectSpotOutline.transform.position = new Vector3(-0.6f, 1.5f, 0);
		}else if(stage == 2){
			outline.transform.position = new Vector3(outline.transform.position.x, 1.5f, 0);
			perfectSpotOutline.transform.position = new Vector3(0.6f, 1.5f, 0);
		}else if(stage == 3){
			outline.transform.position = new Vector3(outline.transform.position.x, 2.9f, 0);
			perfectSpotOutline.transform.position = new Vector3(0, 2.9f, 0);
		}
	}


	void PlayFailAnimation(){
		failedClock += Time.deltaTime;
		hayDeath.SetActive(true);
		failBackground.SetActive(true);
		playerSprite.SetActive(false);
		if(outline != null){
			outline.SetActive(false);
		}
		if(perfectSpotOutline != null){
			perfectSpotOutline.SetActive(false);
		}

		if(failedClock >= 2){
			StaticGameData.PlayGame = false;
			StaticGameData.lastScore = score;
			StaticGameData.hasFailedGame = true;
			StaticGameData.currentlevelNumber++;
			Application.LoadLevel("GameLost");
		}

	}


	/// <summary>
	/// Only horizontal distance counts. Past 0.5 units the round fails, yet the points are still
	/// added: 0.75 off adds 50.
	/// </summary>
	void CheckScore(Vector3 _positionOfOutline, Vector3 _bailPos){
		float _difference = 0;
		_difference = _positionOfOutline.x - _bailPos.x;
		if(_difference < 0){_difference = -_difference;}
		if(_difference > 0.5f){failedGame = true;}
		// Dividing by 10 and then multiplying by 10 leaves the distance unchanged, so this is 200
		// less 200 times the distance; for example, 0.25 units off adds 150.
		int _scoreToAdd = (int)(200 * (1 - ((_difference/10) * 10)));
		_scoreToAdd = Mathf.Clamp(_scoreToAdd, 0, 200);
		score += _scoreToAdd;
		
	}

	void OnGUI(){
		float aspectRatio = 0;
		float widthRatio = (float)Screen.width/LoadedAssets.titleBackground.width;
		float heightRatio = (float)Screen.height/LoadedAssets.titleBackground.height;
		aspectRatio = Mathf.Min(widthRatio, heightRatio);
		aspectRatio = Mathf.Clamp(aspectRatio, 0.4f, 1);
		aspectRatio += aspectRatio*0.3f;
		GUI.DrawTexture(new Rect(Screen.width/2 - LoadedAssets.level3Prompt.width*aspectRatio/2, 150*aspectRatio, LoadedAssets.level3Prompt.width * aspectRatio, LoadedAssets.level3Prompt.height * aspectRatio),LoadedAssets.level3Prompt);
	}

	/// <summary>
	/// This only sets a flag for Update to consume, so presses outside play are ignored.
	/// </summary>
	void OnMouseDown(){
		if(!StaticGameData.PlayGame){return;}
		actionPressed = true;
	}
	
}
