/*
 * Loads the game's shared textures, one sprite and its audio clips from Resources into static
 * fields, so any script can read them directly. LoadAssets runs once: it returns early when
 * playButton is already set, otherwise it loads the text-free assets in NonWords and then the
 * English text-bearing images in LoadEnglish. LoadWelsh overwrites exactly the fields LoadEnglish
 * sets, using Welsh paths, so calling either one switches language in place while NonWords assets
 * stay put. A missing path, or an asset of another type, leaves its field null.
 */
using UnityEngine;

/// <summary>
/// Every member shown is static, so the fields work without an instance of this component in the
/// scene.
/// </summary>
public class LoadedAssets : MonoBehaviour 
{
		#region    Field Declarations
    /// <summary>
    /// playButton doubles as the loaded marker that LoadAssets checks; both language loaders assign
    /// it.
    /// </summary>
    public static Texture2D playButton;
    public static Texture2D gameLogo;
    public static Texture2D splashPlay;
    
    /// <summary>
    /// Replaced on each language switch.
    /// </summary>
    public static Texture2D NFUlogo;
	
	// TitleScreen Character
	public static Texture2D titleCharacter;
	
	// TitleScreen Background
	public static Texture2D titleBackground;
	
	/// <summary>
	/// Text-free title art, loaded once by NonWords and kept across language switches.
	/// </summary>
	public static Texture2D titleCharacterEyes;
	
	public static Texture2D keepCliveAlive;

	// Paused VMenu
	public static Texture2D continueButton;
	public static Texture2D exitButton;
	public static Texture2D pausedBackground;
	/// <summary>
	/// pausedButton and paussedButtonPressed load the same path, so both states show one image.
	/// </summary>
	public static Texture2D pausedButton;
	public static Texture2D paussedButtonPressed;
	
	public static Texture2D audioOn;
	/// <summary>
	/// The pressed audio textures load the same paths as audioOn and audioOff.
	/// </summary>
	public static Texture2D audioOnPressed;
	public static Texture2D audioOff;
	public static Texture2D audioOffPressed;
	
	// Level Complete
	public static Texture2D playAgain;
	public static Texture2D mainMenuButton;
	public static Texture2D gameOverText;
	public static Texture2D nextButton;
	public static Texture2D winText;
	public static Texture2D lossText;
	/// <summary>
	/// Both panels load one end-level image per language, so the won and lost backgrounds match.
	/// </summary>
	public static Texture2D levelWonBackground;
	public static Texture2D levelLostBackground;
	
	public static Texture2D finalResultsBackgroundWhite;
	public static Texture2D finalResultsBackgroundRed;
	public static Texture2D youDied;
	public static Texture2D levelComplete;
	public static Texture2D finalResults;
	/// <summary>
	/// Language-specific ribbon, swapped by LoadEnglish and LoadWelsh.
	/// </summary>
	public static Texture2D HeighScoreRibben;
	
	public static Texture2D totalScore;
	
	/// <summary>
	/// pleageButton and pleageButtonNormal load the same path in each language.
	/// </summary>
	public static Texture2D pleageButton; 
	public static Texture2D pleageButtonNormal;
	
	public static Texture2D backButton;
	
	public static Texture2D cliveWaveEnd;
	
	public static Texture2D toWebsite;
	public static Texture2D twitter;
	public static Texture2D facebook;
	
	/// <summary>
	/// English loads an end panel here, while Welsh loads its final results image.
	/// </summary>
	public static Texture2D gameOverPannle;
	
	/// <summary>
	/// GameButtons copies these four in Start, and their order there (red, green, yellow, blue)
	/// fixes action indices 0 to 3.
	/// </summary>
	public static Texture2D red;
	public static Texture2D green;
	public static Texture2D yellow;
	public static Texture2D blue;
	/// <summary>
	/// Drawn by GameButtons as a full-width strip along the bottom of the screen.
	/// </summary>
	public static Texture2D wall;
	
	/// <summary>
	/// Five instruction images, each swapped per language.
	/// </summary>
	public static Texture2D message1;
	public static Texture2D message2;
	public static Texture2D message3;
	public static Texture2D message4;
	public static Texture2D message5;
	
	public static Texture2D plank;
	
	
	/// <summary>
	/// level2Prompt, level3Prompt and the three help prompts are all language-specific.
	/// </summary>
	public static Texture2D level2Prompt;
	public static Texture2D level3Prompt;
	public static Texture2D gameFourHelp;
	/// <summary>
	/// The only Sprite field, loaded in NonWords with a Sprite type argument.
	/// </summary>
	public static Sprite	playerNockedOut;
	public static Texture2D gameFiveHelp;
	public static Texture2D gameSixHelp;
	// Counter for game start
	public static Texture2D three;
	/// <summary>
	/// two, one and three load once in NonWords, while go changes with language. DelayedStart
	/// copies all four in its Start, so a later switch leaves an already running countdown
	/// unchanged.
	/// </summary>
	public static Texture2D two;
	public static Texture2D one;
	public static Texture2D go;
	
	/// <summary>
	/// Action bar textures, loaded once by NonWords.
	/// </summary>
	public static Texture2D background;
	public static Texture2D forground;
	
	/// <summary>
	/// Tick box states for the pledge screen, free of text.
	/// </summary>
	public static Texture2D checkboxOn;
	public static Texture2D checkboxOff;
	
	public static Texture2D pleageBackground;
	
	public static Texture2D webButton;
	
	/// <summary>
	/// Character poses from the PleageCharacters folder, the same in both languages.
	/// </summary>
	public static Texture2D happy;
	public static Texture2D idle;
	public static Texture2D sad;
	
	/// <summary>
	/// The faster panels change with language.
	/// </summary>
	public static Texture2D faster1;
	public static Texture2D faster2;
	public static Texture2D faster3;
	/// <summary>
	/// DisplayLives draws this once per remaining life, scaled against titleBackground.
	/// </summary>
	public static Texture2D lives;
	
	/// <summary>
	/// Small graves are free of text and load once. The full-size grave1 to grave6 below change
	/// with language.
	/// </summary>
	public static Texture2D grave1small;
	public static Texture2D grave2small;
	public static Texture2D grave3small;
	public static Texture2D grave4small;
	public static Texture2D grave5small;
	public static Texture2D grave6small;
	
	public static Texture2D grave1;
	public static Texture2D grave2;
	public static Texture2D grave3;
	public static Texture2D grave4;
	public static Texture2D grave5;
	public static Texture2D grave6;
	
	
	public static AudioClip beep;
	/// <summary>
	/// Played by GameButtons whenever an accepted press is handled.
	/// </summary>
	public static AudioClip button;
	
	/// <summary>
	/// Vehicle and effect clips, all loaded once in NonWords.
	/// </summary>
	public static AudioClip tractorEngineLoop;
	public static AudioClip tractorStop;
	public static AudioClip tracterKeys;
	public static AudioClip tracterBreak;
	public static AudioClip tracterHandbrake;
	public static AudioClip plankDrop;
	public static AudioClip crash;
	
	public static AudioClip hay;
	public static AudioClip mince;
	public static AudioClip truckIdle;
	public static AudioClip tuckBacking;
	public static AudioClip electricShort;
	public static AudioClip quadIdle;
	public static AudioClip quadIdleShifted;
	
	/// <summary>
	/// Both language tab images load in NonWords, so either tab can be drawn in any language.
	/// </summary>
	public static Texture2D englishButtonTexture;
	public static Texture2D welshButtonTexture;
	
	#endregion
	
	/// <summary>
	/// Function to Load all the static assets
	/// </summary>
	public static void LoadAssets()
	{
		// Guards against reloading: a later call, for example from a new scene after LoadWelsh,
		// returns here and keeps Welsh.
		if(playButton != null)
		{
			return;
		}
		
		// NonWords and LoadEnglish set separate fields, and English is the language chosen on
		// first load.
		NonWords();
			
		LoadEnglish();
	}

	
	/// <summary>
	/// Assigns only the language-specific fields. Call it after LoadAssets, because setting
	/// playButton first would make LoadAssets return early and leave the NonWords assets null.
	/// </summary>
	public static void LoadEnglish()
	{
		// Setting playButton marks the cache as loaded for LoadAssets.
		playButton = Resources.Load("TitleGUI/PlayGame")as Texture2D;
        
        NFUlogo = Resources.Load("TitleGUI/title_screen_sponsor")as Texture2D;
        
        pausedBackground = Resources.Load("PausedScreen/PausedBackground")as Texture2D;
        
		faster1 = Resources.Load("FasterScreen/faster_1_panel")as Texture2D;
		faster2 = Resources.Load("FasterScreen/faster_2_panel")as Texture2D;
		faster3 = Resources.Load("FasterScreen/faster_3_panel")as Texture2D;
		
		message1 = Resources.Load("GameOne/Message1") as Texture2D;
		message2 = Resources.Load("GameOne/Message2") as Texture2D;
		message3 = Resources.Load("GameOne/Message3") as Texture2D;
		message4 = Resources.Load("GameOne/Message4") as Texture2D;
		message5 = Resources.Load("GameOne/Message5") as Texture2D;
		
		
		// Full-size graves pair by number with the small ones loaded in NonWords.
		grave1 = Resources.Load("GameEndScreens/level_failed_tractor_tombstone") as Texture2D;
		grave2 = Resources.Load("GameEndScreens/level_failed_roof_tombstone") as Texture2D;
		grave3 = Resources.Load("GameEndScreens/level_failed_hay_tombstone") as Texture2D;
		grave4 = Resources.Load("GameEndScreens/truck_grave") as Texture2D;
		grave5 = Resources.Load("GameEndScreens/quad_grave") as Texture2D;
		grave6 = Resources.Load("GameEndScreens/loader_grave") as Texture2D;
		
		
		level2Prompt = Resources.Load("GameTwo/prompt_roof") as Texture2D;
		level3Prompt = Resources.Load("GameThree/prompt_hay") as Texture2D;
		gameSixHelp = Resources.Load("Game Six/tap_screen_prompt") as Texture2D;
		gameFiveHelp = Resources.Load("Game Five/helmet_prompt") as Texture2D;
		gameFourHelp = Resources.Load("Game Four/swipe_screen_prompt") as Texture2D;
		
		
		levelWonBackground = Resources.Load("GameEndScreens/end_level_panel") as Texture2D;
		levelLostBackground = Resources.Load("GameEndScreens/end_level_panel") as Texture2D;
		HeighScoreRibben = Resources.Load("GameEndScreens/new_high_score")as Texture2D;
		
		youDied = Resources.Load("GameEndScreens/you_died")as Texture2D;
		levelComplete = Resources.Load("GameEndScreens/level_complete")as Texture2D;
		
		
		gameOverPannle = Resources.Load("GameEndScreens/end-panel")as Texture2D;
		
		
		go = Resources.Load("GameDelay/Go")as Texture2D;
		
		pleageBackground = Resources.Load("GameEndScreens/pledge_screen")as Texture2D;
		pleageButton = Resources.Load("GameEndScreens/pledge_plaque")as Texture2D;
		pleageButtonNormal = Resources.Load("GameEndScreens/pledge_plaque")as Texture2D;
		totalScore = Resources.Load("GameEndScreens/total_score_final_results") as Texture2D;
		
	}
		
	/// <summary>
	/// Mirrors LoadEnglish field for field with paths under Welsh, so switching back and forth
	/// always leaves one complete language set. Like LoadEnglish, it must follow LoadAssets, not
	/// precede it.
	/// </summary>
	public static void LoadWelsh()
	{
		playButton = Resources.Load("Welsh/FrontEnd/chwarae") as Texture2D;
        
        NFUlogo = Resources.Load("Welsh/FrontEnd/supported_text")as Texture2D;
        
        pausedBackground = Resources.Load("Welsh/InGame/cym_paused")as Texture2D;
        
		faster1 = Resources.Load("Welsh/InGame/cym_faster_1_panel")as Texture2D;
		faster2 = Resources.Load("Welsh/InGame/cym_faster_2_panel")as Texture2D;
		faster3 = Resources.Load("Welsh/InGame/cym_faster_3_panel")as Texture2D;
		
		message1 = Resources.Load("Welsh/InGame/cym_stop_the_tractor") as Texture2D;
		message2 = Resources.Load("Welsh/InGame/cym_handbrake_on") as Texture2D;
		message3 = Resources.Load("Welsh/InGame/cym_control_neutral") as Texture2D;
		message4 = Resources.Load("Welsh/InGame/cym_ignition_off") as Texture2D;
		message5 = Resources.Load("Welsh/InGame/cym_keys_out") as Texture2D;
		
		
		grave1 = Resources.Load("Welsh/InGame/cym_tractor_grave") as Texture2D;
		grave2 = Resources.Load("Welsh/InGame/cym_roof_grave") as Texture2D;
		grave3 = Resources.Load("Welsh/InGame/cym_hay_grave") as Texture2D;
		grave4 = Resources.Load("Welsh/InGame/cym_truck_grave") as Texture2D;
		grave5 = Resources.Load("Welsh/InGame/cym_quad_grave") as Texture2D;
		grave6 = Resources.Load("Welsh/InGame/cym_loader_grave") as Texture2D;
		
		
		level2Prompt = Resources.Load("Welsh/InGame/cym_prompt_roof") as Texture2D;
		level3Prompt = Resources.Load("Welsh/InGame/cym_prompt_hay") as Texture2D;
		gameSixHelp = Resources.Load("Welsh/InGame/cym_tap_screen_prompt") as Texture2D;
		gameFiveHelp = Resources.Load("Welsh/InGame/cym_helmet_prompt") as Texture2D;
		gameFourHelp = Resources.Load("Welsh/InGame/cym_swipe_screen_prompt") as Texture2D;
		
		
		levelWonBackground = Resources.Load("Welsh/InGame/cym_end_level_panel") as Texture2D;
		levelLostBackground = Resources.Load("Welsh/InGame/cym_end_level_panel") as Texture2D;
		HeighScoreRibben = Resources.Load("Welsh/InGame/cym_new_high_score")as Texture2D;
		
		youDied = Resources.Load("Welsh/InGame/cym_you_died")as Texture2D;
		levelComplete = Resources.Load("Welsh/InGame/cym_level_complete")as Texture2D;
		
		
		gameOverPannle = Resources.Load("Welsh/InGame/cym_final_results")as Texture2D;
		
		
		go = Resources.Load("Welsh/InGame/cym_count_in_go")as Texture2D;
		
		pleageBackground = Resources.Load("Welsh/InGame/cym_pledge_screen")as Texture2D;
		pleageButton = Resources.Load("Welsh/FrontEnd/cym_pledge_button")as Texture2D;
		pleageButtonNormal = Resources.Load("Welsh/FrontEnd/cym_pledge_button")as Texture2D;
		totalScore = Resources.Load("Welsh/InGame/cym_total_score_final_results") as Texture2D;
	}
	
	/// <summary>
	/// Loads everything without words. In the shown code it is called only from LoadAssets, so it
	/// runs once and is not repeated on language switches.
	/// </summary>
	static void NonWords()
	{
		
		// Both tab images sit under the Welsh folder but load here, once, for either language.
		englishButtonTexture = Resources.Load("Welsh/InGame/en_language_tab")as Texture2D;
		welshButtonTexture = Resources.Load("Welsh/InGame/cym_language_tab")as Texture2D;
		
		titleCharacter = Resources.Load("TitleGUI/TitleCharacter") as Texture2D;
		// titleBackground also serves as DisplayLives' reference size for scaling life icons.
		titleBackground = Resources.Load("TitleGUI/title_screen_background")as Texture2D;
		titleCharacterEyes = Resources.Load("TitleGUI/character_title_blink")as Texture2D;
		gameLogo = Resources.Load("TitleGUI/Title") as Texture2D;
		keepCliveAlive = Resources.Load("TitleGUI/title-logo") as Texture2D;
	
		continueButton = Resources.Load("PausedScreen/Continue")as Texture2D;
		exitButton = Resources.Load("PausedScreen/Exit")as Texture2D;
		pausedButton = Resources.Load("PausedScreen/PausedButton")as Texture2D;
		paussedButtonPressed = Resources.Load("PausedScreen/PausedButton")as Texture2D;

		plank = Resources.Load("GameTwo/Plank") as Texture2D;
		// Without typeof(Sprite), Resources.Load of an image path returns its Texture2D, and the
		// as Sprite cast would give null.
		playerNockedOut = Resources.Load("GameFive/clive_hit_before_quad", typeof(Sprite))as Sprite;
		
		mainMenuButton = Resources.Load("GameEndScreens/BackToMenu")as Texture2D;
		playAgain = Resources.Load("GameEndScreens/PlayAgain")as Texture2D;
		nextButton = Resources.Load("GameEndScreens/Next")as Texture2D;
		
		// These four audio textures load from the Resources root rather than a subfolder.
		audioOn = Resources.Load("MusicOn") as Texture2D;
		audioOff = Resources.Load("MusicOff") as Texture2D;
		audioOnPressed = Resources.Load("MusicOn")as Texture2D;
		audioOffPressed = Resources.Load("MusicOff") as Texture2D;
		
		red = Resources.Load("GameButton/Red")as Texture2D;
		green = Resources.Load("GameButton/Green")as Texture2D;
		yellow = Resources.Load("GameButton/Yellow")as Texture2D;
		blue = Resources.Load("GameButton/Blue")as Texture2D;
		wall = Resources.Load("GameButton/UI_wall")as Texture2D;
		happy = Resources.Load("PleageCharacters/wave")as Texture2D;
		idle = Resources.Load("PleageCharacters/idle")as Texture2D;
		sad = Resources.Load("PleageCharacters/sad")as Texture2D;
		finalResultsBackgroundWhite = Resources.Load("GameEndScreens/game_end_white")as Texture2D;
		finalResultsBackgroundRed = Resources.Load("GameEndScreens/game_end_red_bar")as Texture2D;
		// Countdown numbers for DelayedStart; its go image comes from the language loaders
		// instead.
		three = Resources.Load("GameDelay/3")as Texture2D;
		two = Resources.Load("GameDelay/2")as Texture2D;
		one = Resources.Load("GameDelay/1")as Texture2D;
		
		background = Resources.Load("ActionBar/Background")as Texture2D;
		forground = Resources.Load("ActionBar/Forground") as Texture2D;
		
		checkboxOn = Resources.Load("GameEndScreens/pledge_screen_tick_full_button")as Texture2D;
		checkboxOff = Resources.Load("GameEndScreens/pledge_screen_tick_empty_button")as Texture2D;
		
		lives = Resources.Load("GameEndScreens/life")as Texture2D;
		
		twitter = Resources.Load("GameEndScreens/twitter") as Texture2D;
		facebook = Resources.Load("GameEndScreens/facebook")as Texture2D;
		
		
		// The click clip that GameButtons plays; every audio clip is language-free.
		button = Resources.Load("Audio/Button") as AudioClip;
		
		tractorEngineLoop = Resources.Load("Audio/tractor_loop") as AudioClip;
		tractorStop = Resources.Load("Audio/tractor_stop") as AudioClip;
		tracterKeys = Resources.Load("Audio/Keys") as AudioClip;
		tracterBreak = Resources.Load("Audio/StopingTracter") as AudioClip;
		tracterHandbrake = Resources.Load("Audio/Brake") as AudioClip;
		crash = Resources.Load("Audio/PlankDrop") as AudioClip;
		plankDrop = Resources.Load("Audio/plankPlaced")as AudioClip;
		
		hay = Resources.Load("Audio/Hay") as AudioClip;
		mince = Resources.Load("Audio/Mince")as AudioClip;
		truckIdle = Resources.Load("Audio/Truck Idling")as AudioClip;
		tuckBacking = Resources.Load("Audio/Backing Truck")as AudioClip;
		electricShort = Resources.Load("Audio/Electric Short")as AudioClip;
		quadIdle = Resources.Load("Audio/Motorcycle Dirt Bike Idle Loop") as AudioClip;
		quadIdleShifted = Resources.Load("Audio/Motorcycle Dirt Bike Idle Loop Shifted") as AudioClip;
		
		backButton = Resources.Load("GameEndScreens/back_button") as Texture2D;
		cliveWaveEnd = Resources.Load("TitleGUI/character_end_level_wave")as Texture2D;
		
		grave1small = Resources.Load("GameEndScreens/tractor_grave_small") as Texture2D;
		grave2small = Resources.Load("GameEndScreens/roof_grave_small") as Texture2D;
		grave3small = Resources.Load("GameEndScreens/hay_grave_small") as Texture2D;
		grave4small = Resources.Load("GameEndScreens/truck_grave_small") as Texture2D;
		grave5small = Resources.Load("GameEndScreens/quad_grave_small") as Texture2D;
		grave6small = Resources.Load("GameEndScreens/loader_grave_small") as Texture2D;
		
		webButton = Resources.Load("GameEndScreens/WebButton") as Texture2D;
	}
}
