/*
 * Runs a roof-walking round in which the player moves right on its own. Trigger boxes tell
 * GameTwoManager when a plank slot wants a button, which roof section breaks, and when the end is
 * reached. Each slot needs a shuffled button pressed within a 1.2 window, and the time spent
 * waiting is taken off a score of 1000. A broken roof or a fall below y = -3 fails the round. Win
 * and loss both store the score and advance the level in StaticGameData before a scene loads.
 */
using UnityEngine;
using System;

/// <summary>
/// Roof trigger whose number selects the section BrakeGround breaks; only the first Player contact
/// counts, because brakeGroundID must still be 0.
/// </summary>
public class DeathBox : MonoBehaviour {
	public int number;
	private GameTwoManager gameTwoManager;
	private AudioSource audioSource;
	// Use this for initialization
	void Start () {
		gameTwoManager = GameObject.Find("GameData").GetComponent<GameTwoManager>();
		audioSource = GameObject.Find("AudioSource").GetComponent<AudioSource>();
	}
	void OnTriggerEnter2D(Collider2D collision){
		if(collision.gameObject.name == "Player" && gameTwoManager.brakeGroundID == 0){
			gameTwoManager.brakeGroundID = number;
			audioSource.clip = LoadedAssets.crash;
			audioSource.Play();
		}
	}
}


/// <summary>
/// On Player contact, marks the run finished and beeps; GameTwoManager then stops the walk and
/// loads the win scene a second later, unless the round has already failed.
/// </summary>
public class FinishedBox : MonoBehaviour {
	private GameTwoManager gameTwoManager;
	// Use this for initialization
	void Start () {
		gameTwoManager = GameObject.Find("GameData").GetComponent<GameTwoManager>();
	}
	void OnTriggerEnter2D(Collider2D collision){
		if(collision.gameObject.name == "Player"){
			gameTwoManager.finished = true;
			gameTwoManager.audioSource.clip = LoadedAssets.beep;
			gameTwoManager.audioSource.Play();
		}
	}
}

public class GameTwoManager : MonoBehaviour {
	public AudioSource audioSource;
	public GameObject plank1;
	public GameObject plank2;
	public GameObject plank3;
	public GameObject plank4;
	public GameObject fixedRoof1;
	public GameObject fixedRoof2;
	public GameObject fixedRoof3;
	public GameObject fixedRoof4;
	public GameObject BrokenRoof1;
	public GameObject BrokenRoof2;
	public GameObject BrokenRoof3;
	public GameObject BrokenRoof4;
	public GameObject BrokenRoofShard1;
	public GameObject BrokenRoofShard2;
	public GameObject BrokenRoofShard3;
	public GameObject BrokenRoofShard4;
	public GameObject brakeSmoke;
	public GameObject bootAnimation;
	private GameObject plank;
	private Animator animator;
	/// <summary>
	/// Penalty that builds up while a slot waits, at 120 per real second; it is subtracted from
	/// score on a correct press.
	/// </summary>
	private float amountToTake;
	private float score = 1000f;
	private int stage;
	public bool gamefailed;
	private float gameFailedClock;
	private float inputTimeClock;
	/// <summary>
	/// Required button index for each plank slot; it is shuffled in Start and also picks the prompt
	/// texture.
	/// </summary>
	public int[] numberArray = {0, 1, 2, 3};
	/// <summary>
	/// Slot awaiting input, set by PlankPlaceTrigger; -1 means none.
	/// </summary>
	public int placePlankNumber = -1;
	private GameButtons gameButtonsScript;
	private GameObject player;
	/// <summary>
	/// Stays 0 until a DeathBox records which section, 1 to 4, breaks.
	/// </summary>
	public int brakeGroundID;
	public bool finished;
	private float finishedClock;
	private GameObject effect;
	private GameObject effect2;
	private bool wrongButtonPressed;
	private float ButtonPos;
	private static System.Random _random;
	// Use this for initialization
	
	void Start () {
		gameButtonsScript = GameObject.Find("Main Camera").GetComponent<GameButtons>();
		audioSource = GameObject.Find("AudioSource").GetComponent<AudioSource>();
		player = GameObject.Find("Player");
		animator = player.GetComponent<Animator>();
		this.Shuffle(numberArray);
		StaticGameData.currentTime = 0;
		StaticGameData.durationTime = 1.4f;
		plank = Resources.Load("GameTwo/PlankAppear") as GameObject;
		brakeSmoke = Resources.Load("Effects/roof_break_smoke") as GameObject;
		bootAnimation = Resources.Load("Effects/boot_fail_animation") as GameObject;
	}
	
	// Update is called once per frame
	void Update () {
		if(!StaticGameData.PlayGame){
			StaticGameData.durationTime = 0;
			return;
		}
		if(Application.isLoadingLevel){return;}
		if(!finished){
			// The walk runs at 1.9 times half the speed multiplier, so a multiplier of 2 walks at
			// 1.9 units per second.
			Vector3 _playerSpeed = new Vector3(1.9f * Time.deltaTime * (StaticGameData.speedMultiplyer*0.5f), 0, 0);
			player.transform.position += _playerSpeed;
		}
		if(!gamefailed){
			animator.SetInteger("AnimationID", 1);
			if(placePlankNumber >= 0 && placePlankNumber < 4){
				StaticGameData.durationTime = 1.2f;
				// The input clock grows at half the multiplier, so the 1.2 window lasts 2.4 real
				// seconds at a multiplier of 1 and 1.2 at a multiplier of 2.
				inputTimeClock += Time.deltaTime * (StaticGameData.speedMultiplyer*0.5f);
				StaticGameData.currentTime = inputTimeClock;
				CheckForCorrectInput(placePlankNumber);
				TakeScore();
			}
		}
		// Falling this low fails the round even without a broken roof.
		if(player.transform.position.y <= -3){StaticGameData.durationTime = 0;gamefailed = true;}
		if(gamefailed){
			StaticGameData.durationTime = 0;
			gameFailedClock += Time.deltaTime;
			if(gameFailedClock >= 3){
				// On failure, the stored score becomes 1000 minus what remains: 850 left stores
				// 150.
				score = 1000 - score;
				SetGameData();
				StaticGameData.hasFailedGame = true;
				Application.LoadLevel("GameLost");
			}
			return;
		}
		if(brakeGroundID != 0){StaticGameData.durationTime = 0;BrakeGround(brakeGroundID);}
		if(finished){
			StaticGameData.durationTime = 0;
			finishedClock += Time.deltaTime;
			animator.SetInteger("AnimationID", 3);
		}
		// Failure returns earlier in Update, so the win scene loads only if the round has not
		// failed within the second.
		if(finished && finishedClock >= 1){
			SetGameData();
			Application.LoadLevel("GameWin");
		}
	}
	
	void CheckForCorrectInput(int _value){
		// Presses after the window has closed are ignored.
		if(StaticGameData.currentTime >= StaticGameData.durationTime){return;}
		// wrongButtonPressed is only ever set to true, so one wrong press blocks every later plank
		// in the round.
		if(StaticGameData.actionPressed == numberArray[_value] && !wrongButtonPressed){
			// A correct press after 0.5 real seconds of waiting costs 60 points.
			score -= amountToTake;
			amountToTake = 0f;
			score = Mathf.Clamp(score, 0, 1000);
			StaticGameData.actionPressed = -1;
			inputTimeClock = 0;
			StaticGameData.currentTime = inputTimeClock * StaticGameData.speedMultiplyer;
			audioSource.clip = LoadedAssets.plankDrop;
			audioSource.Play();
			if(placePlankNumber == 0){
				plank1.SetActive(true);
				GameObject _effect = Instantiate(plank) as GameObject;
				_effect.transform.position = plank1.transform.position;
			}
			if(placePlankNumber == 1){
				plank2.SetActive(true);
				GameObject _effect = Instantiate(plank) as GameObject;
				_effect.transform.position = plank2.transform.position;
			}
			if(placePlankNumber == 2){
				plank3.SetActive(true);
				GameObject _effect = Instantiate(plank) as GameObject;
				_effect.transform.position = plank3.transform.position;
			}
			if(placePlankNumber == 3){
				plank4.SetActive(true);
				GameObject _effect = Instantiate(plank) as GameObject;
				_effect.transform.position = plank4.transform.position;
				StaticGameData.durationTime = 0;
			}
			// A zero duration hides the timer bar, and the -1 lets the next PlankPlaceTrigger open
			// a new slot.
			StaticGameData.durationTime = 0;
			placePlankNumber = -1;
		}else if(StaticGameData.actionPressed != numberArray[_value] && StaticGameData.actionPressed != -1){
			StaticGameData.durationTime = 0;
			StaticGameData.actionPressed = -1;
			placePlankNumber = -1;
			wrongButtonPressed = true;
		}
	}
	
	void BrakeGround(int _value){

		// Setting gamefailed first makes the break effects spawn once.
		if(gamefailed){return;}
		gamefailed = true;
		// Each branch swaps roof N's intact object for its broken pieces and spawns smoke there,
		// plus the fail animation 0.8 to the left and 2 above.
		if(_value == 1){
			effect = Instantiate(brakeSmoke) as GameObject;
			effect.transform.position = fixedRoof1.transform.position;
			effect2 = Instantiate(Resources.Load("Effects/boot_fail_animation")) as GameObject;
			effect2.transform.position = fixedRoof1.transform.position + new Vector3(-0.8f, 2, 0);
			fixedRoof1.SetActive(false);
			BrokenRoof1.SetActive(true);
			BrokenRoofShard1.SetActive(true);
		}else if(_value == 2){
			effect = Instantiate(brakeSmoke) as GameObject;
			effect.transform.position = fixedRoof2.transform.position;
			effect2 = Instantiate(bootAnimation) as GameObject;
			effect2.transform.position = fixedRoof2.transform.position + new Vector3(-0.8f, 2, 0);
			fixedRoof2.SetActive(false);
			BrokenRoof2.SetActive(true);
			BrokenRoofShard2.SetActive(true);
			
		}else if(_value == 3){
			effect = Instantiate(brakeSmoke) as GameObject;
			effect.transform.position = fixedRoof3.transform.position;
			effect2 = Instantiate(bootAnimation) as GameObject;
			effect2.transform.position = fixedRoof3.transform.position + new Vector3(-0.8f, 2, 0);
			fixedRoof3.SetActive(false);
			BrokenRoof3.SetActive(true);
			BrokenRoofShard3.SetActive(true);
		}else if(_value == 4){
			effect = Instantiate(brakeSmoke) as GameObject;
			effect.transform.position = fixedRoof4.transform.position;
			effect2 = Instantiate(bootAnimation) as GameObject;
			effect2.transform.position = fixedRoof4.transform.position + new Vector3(-0.8f, 2, 0);
			fixedRoof4.SetActive(false);
			BrokenRoof4.SetActive(true);
			BrokenRoofShard4.SetActive(true);
		}
	}
	
	void OnGUI(){
		float aspectRatio = 0;
		float widthRatio = (float)Screen.width/LoadedAssets.titleBackground.width;
		float heightRatio = (float)Screen.height/LoadedAssets.titleBackground.height;
		aspectRatio = Mathf.Min(widthRatio, heightRatio);
		aspectRatio = Mathf.Clamp(aspectRatio, 0.4f, 1);
		aspectRatio += aspectRatio*0.3f;
		if(!StaticGameData.PlayGame && !Application.isLoadingLevel){
			GUI.DrawTexture(new Rect(Screen.width/2 - LoadedAssets.level2Prompt.width*aspectRatio/2, 150*aspectRatio, LoadedAssets.level2Prompt.width * aspectRatio, LoadedAssets.level2Prompt.height * aspectRatio),LoadedAssets.level2Prompt);
		}
		// Button prompts show only during play, with no failure or wrong press, while a slot is
		// pending and its window is open.
		if(!StaticGameData.PlayGame || gamefailed || wrongButtonPressed){return;}
		ButtonPos = 75f;
		if(StaticGameData.currentTime >= StaticGameData.durationTime){return;}
		if(placePlankNumber == 0){
			// The texture is chosen by the slot's shuffled button index and drawn at native size
			// without aspect scaling.
			Texture2D _sprite = gameButtonsScript.TextureArrayUnsorted[numberArray[0]];
			GUI.DrawTexture(new Rect(Screen.width/2 - _sprite.width/2, ButtonPos, _sprite.width, _sprite.height),_sprite);
		}else if(placePlankNumber == 1){
			Texture2D _sprite = gameButtonsScript.TextureArrayUnsorted[numberArray[1]];
			GUI.DrawTexture(new Rect(Screen.width/2 - _sprite.width/2, ButtonPos, _sprite.width, _sprite.height),_sprite);
		}else if(placePlankNumber == 2){
			Texture2D _sprite = gameButtonsScript.TextureArrayUnsorted[numberArray[2]];
			GUI.DrawTexture(new Rect(Screen.width/2 - _sprite.width/2, ButtonPos, _sprite.width, _sprite.height),_sprite);
		}else if(placePlankNumber == 3){
			Texture2D _sprite = gameButtonsScript.TextureArrayUnsorted[numberArray[3]];
			GUI.DrawTexture(new Rect(Screen.width/2 - _sprite.width/2, ButtonPos, _sprite.width, _sprite.height),_sprite);
			
		}
	}
	void TakeScore(){
		// Called once per Update while a slot is pending, so the penalty ignores the speed
		// multiplier.
		amountToTake += 120f * Time.deltaTime;
	}
	
	void SetGameData(){
		StaticGameData.PlayGame = false;
		// Truncation stores 637.9 as 637.
		StaticGameData.lastScore = (int)score;
		StaticGameData.currentlevelNumber++;
	}
	//Fischer-Yates algorithm
	public void Shuffle<T>(T[] array)
	{
		// Counting i down, each pass swaps a random one of the first i elements into index i - 1,
		// which fixes that slot; four entries need three swaps.
		_random = new System.Random();
		for (int i = array.Length; i > 1; i--)
		{
			// Pick random element to swap.
			int j = _random.Next(i); // 0 <= j <= i-1
			// Swap.
			T tmp = array[j];
			array[j] = array[i - 1];
			array[i - 1] = tmp;
		}
	}
}
