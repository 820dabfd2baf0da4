using UnityEngine;
using UnityEngine.SocialPlatforms;
using System.Collections.Generic;
using GooglePlayGames;
using GooglePlayGames.BasicApi;
using GoogleMobileAds;
using GoogleMobileAds.Api;

public class Main : MonoBehaviour
{
	//different player data
	int score;
	int periodicHighScore;
	int endlessHighScore;
	bool gameInProgress = false;
	bool startScreenActive = false;
	bool mainMenuActive = false;
	bool connected;
	bool gameOverActive;
	
	//achivements and leaderboards
	string periodicLeaderboard;
	string endlessLeaderboard;
	string cheevo100;
	string cheevo500;
	string cheevo1000;
	string cheevoTwice;
	string cheevoThrice;
	string cheevoGod;
	string cheevoHammer;
	string cheevoMoney;
	string cheevoRadioactive;
	string cheevoBomb;
	string cheevoBand;
	string cheevoFourth;
	string cheevoSplash;
	string cheevoHeisenberg;
	
	//used to store the last colour from the last electron so the score display can show the right colour
	Colour lastColour;
	
	public enum GameType {Periodic, Endless};
	public enum Colour {Blue, Red, Green, Yellow, Orange, Purple, Other};
	
	GameType currentType;
	
	//basic gameobjects
	GameObject currentGame;
	GameObject gameCamera;
	GameObject UICamera;
	
	//all the atoms i wrote using the strict to do typing help.
	public struct Atom
	{
		int number;
		string name;
		int[] structure;
		int totalElectrons;
		string banner;
		
		public void setNumber(int newNumber)
		{
			number = newNumber;
			// The banner path follows the atomic number, not the list index. For example, number 6
			// gives "Sprites/banner_6".
			banner = "Sprites/banner_" + number;
		}
		
		public int getNumber()
		{
			return number;
		}
		
		public void setName(string newName)
		{
			name = newName;
		}
		
		public string getName()
		{
			return name;
		}
		
		/// <summary>
		/// The array is always sized for seven shells and starts as all zeros. A shell is copied
		/// only if every shell before it is non-zero, so the first zero ends the structure and any
		/// later values are dropped from the array. totalElectrons still sums all seven arguments,
		/// including any that were dropped.
		/// </summary>
		public void setStructure(int one, int two, int three, int four, int five, int six, int seven)
		{
			// A fresh array on every call means a second call replaces the structure instead of
			// merging into it.
			structure = new int[7];
			totalElectrons = one + two + three + four + five + six + seven;
			
			structure[0] = one;
			
			if(two != 0)
			{
				structure[1] = two;
				
				if(three != 0)
				{
					structure[2] = three;

					if(four != 0)
					{
						structure[3] = four;
						
						if(five != 0)
						{
							structure[4] = five;
							
							if(six != 0)
							{
								structure[5] = six;

								if(seven != 0)
								{
									structure[6] = seven;
								}
							}
						}
					}
				}
			}
		}
		
		public int[] getStructure()
		{
			return structure;
		}
		
		public int getTotalElectrons()
		{
			return totalElectrons;
		}
		
		public string getBanner()
		{
			return banner;
		}
	}
	
	Atom Hydrogen;
	Atom Helium;
	Atom Lithium;
	Atom Beryllium;
	Atom Boron;
	Atom Carbon;
	Atom Nitrogen;
	Atom Oxygen;
	Atom Flourine;
	Atom Neon;
	Atom Sodium;
	Atom Magnesium;
	Atom Aluminium;
	Atom Silicon;
	Atom Phosphorus;
	Atom Sulphur; 
	Atom Chlorine;
	Atom Argon;
	Atom Potassium;
	Atom Calcium;
	Atom Scandium;
	Atom Titanium;
	Atom Vanadium;
	Atom Chromium;
	Atom Manganese;
	Atom Iron;
	Atom Cobalt;
	Atom Nickel;
	Atom Copper;
	Atom Zinc;
	Atom Gallium;
	Atom Germanium;
	Atom Arsenic;
	Atom Selenium;
	Atom Bromine;
	Atom Krypton;
	Atom Rubidium;
	Atom Strontium;
	Atom Yttrium;
	Atom Zirconium;
	Atom Niobium;
	Atom Molybdenum;
	Atom Technetium;
	Atom Ruthenium;
	Atom Rhodium;
	Atom Palladium;
	Atom Silver;
	Atom Cadmium;
	Atom Indium;
	Atom Tin;
	Atom Antimony;
	Atom Tellurium;
	Atom Iodine;
	Atom Xenon;
	Atom Caesium;
	Atom Barium;
	Atom Lanthanum;
	Atom Cerium;
	Atom Praseodymium;
	Atom Neodymium;
	Atom Promethium;
	Atom Samarium;
	Atom Europium;
	Atom Gadolinium;
	Atom Terbium;
	Atom Dysprosium;
	Atom Holmium;
	Atom Erbium;
	Atom Thulium;
	Atom Ytterbium;
	Atom Lutetium;
	Atom Hafnium;
	Atom Tantalum;
	Atom Tungsten;
	Atom Rhenium;
	Atom Osmium;
	Atom Iridium;
	Atom Platinum;
	Atom Gold;
	Atom Mercury;
	Atom Thallium;
	Atom Lead;
	Atom Bismuth;
	Atom Polonium;
	Atom Astatine;
	Atom Radon;
	Atom Francium;
	Atom Radium;
	Atom Actinium;
	Atom Thorium;
	Atom Protactinium;
	Atom Uranium;
	Atom Neptunium;
	Atom Plutonium;
	Atom Americium;
	Atom Curium;
	Atom Berkelium;
	Atom Californium;
	Atom Einsteinium;
	Atom Fermium;
	Atom Mendelevium;
	Atom Nobelium;
	Atom Lawrencium;
	Atom Rutherfordium;
	Atom Dubnium;
	Atom Seaborgium;
	Atom Bohrium;
	Atom Hassium;
	Atom Meitnerium;
	Atom Darmstadtium;
	Atom Roentgenium;
	Atom Copernicium;
	Atom Ununtrium;
	Atom Flerovium;
	Atom Ununpentium;
	Atom Livermorium;
	Atom Ununseptium;
	Atom Ununoctium;
	
	List<Atom> atoms;
	int currentAtom;
	int[] levelStartNumbers;
	
	//animation fields - everything is a sprite renderer for simplicity
	//GUIText fields - pretty self explanitory
	GUIText scoreDisplay;
	GUIText timeDisplay;
	GUIText hiscoreDisplay;
	GUIText tapToPlayDisplay;
	GUIText continueDisplay;
	GUIText highScoreDisplay;
	GUIText firstScoreDisplay;
	GUIText secondScoreDisplay;
	GUIText creditsDisplay;
	GUIText optionsDisplay;
	GUIText optionsSoundDisplay;
	GUIText optionsTutorialDisplay;
	GUIText optionsLoginDisplay;
	GUIText youWinDisplay;
	
	//game info
	Transform scoreTransform;
	Transform timeTransform;
	Transform hiscoreTransform;
	string timeString;
	float gameTime;
	float timePassed;
	float timeRemaining;
	float screenFadeAlpha;
	
	//sound source
	AudioSource gameOverSound;
	AudioSource pauseSound;
	AudioSource menuSound;
	
	//sprite renderers
	SpriteRenderer banner;
	SpriteRenderer logo;
	SpriteRenderer pause;
	SpriteRenderer logoTwo;
	SpriteRenderer refresh;
	SpriteRenderer screenFade;
	SpriteRenderer hiscoreIcon;
	SpriteRenderer scoreIcon;
	SpriteRenderer timerIcon;
	SpriteRenderer leaderboardIcon;
	SpriteRenderer backIcon;
	SpriteRenderer menu_Arcade;
	SpriteRenderer menu_Options;
	SpriteRenderer menu_Leaderboards;
	SpriteRenderer menu_Achievements;
	SpriteRenderer options_SoundToggle;
	SpriteRenderer options_TutorialToggle;
	SpriteRenderer options_LoginToggle;
	SpriteRenderer options_Credits;
	SpriteRenderer credits;
	SpriteRenderer introLogo;
	SpriteRenderer periodicType;
	SpriteRenderer endlessType;
	SpriteRenderer tutorialSprite;
	SpriteRenderer atomPlayStoreLink;
	SpriteRenderer[] endlessLevels;
	
	//transforms
	Transform bannerTransform;
	Transform logoTransform;
	Transform pauseTransform;
	Transform logoTwoTransform;
	Transform refreshTransform;
	Transform screenFadeTransform;
	Transform hiscoreIconTransform;
	Transform scoreIconTransform;
	Transform timerIconTransform;
	Transform leaderboardIconTransform;
	Transform backIconTransform;
	Transform menu_ArcadeTransform;
	Transform menu_OptionsTransform;
	Transform menu_LeaderboardsTransform;
	Transform menu_AchievementsTransform;
	Transform options_SoundToggleTransform;
	Transform options_TutorialToggleTransform;
	Transform options_LoginToggleTransform;
	Transform options_CreditsTransform;
	Transform creditsTransform;
	Transform introLogoTransform;
	Transform periodicTypeTransform;
	Transform endlessTypeTransform;
	Transform tutorialSpriteTransform;
	Transform atomPlayStoreLinkTransform;
	Transform[] endlessLevelsTransform;

	//scripts that store the functions for the slide and pop in
	Button_Pop pauseScript;
	Button_Pop refreshScript;
	Button_Pop leaderboardIconScript;
	Button_Pop backIconScript;
	Button_Pop menu_ArcadeScript;
	Button_Pop menu_OptionsScript;
	Button_Pop menu_LeaderboardsScript;
	Button_Pop menu_AchievementsScript;
	Button_Pop[] endlessLevelsScript;
	Slide periodicTypeScript;
	Slide endlessTypeScript;
	Slide atomPlayStoreLinkScript;
	
	//booleans
	int chosenLevel;
	int currentLevel;
	int playedAtCurrentLevel;
	bool gamePaused;
	bool newTouch;
	bool introEnded;
	bool stopTimer;
	bool creditsActive;
	bool optionsActive;
	bool gameTypeChoiceActive;
	bool endlessLevelSelectActive;
	bool soundOn;
	bool loginOn;
	bool fadingIn;
	bool fadingOut;
	bool readyToFade;
	float fadeLoad;
	bool optionsToMenu;
	bool menuToOptions;
	bool optionsToCredits;
	bool creditsToOptions;
	bool startToMenu;
	bool menuToTypeSelect;
	bool typeSelectToLevelSelect;
	bool typeSelectToGame;
	bool typeSelectToMenu;
	bool levelSelectToGame;
	bool levelSelectToTypeSelect;
	bool tutorialToGame;
	bool typeSelectToTutorial;
	bool endlessLevelSelectToTutorial;
	bool atomLinkTapped;
	bool tutorialOn;
	bool tutorialActive;
	
	//ads
	BannerView pauseBannerView;
	BannerView	deadBannerView;
	AdRequest request;
	AdSize pauseSizeAd;
	AdSize deadSizeAd;
	
	//tap splash specifics
	Tap_Splash tapSplash;
	
	
	void Start ()
	{
		// Tries to fix the frame rate at 60. Movement here is scaled by Time.deltaTime, so a
		// different rate changes only smoothness.
		Application.targetFrameRate = 60;						//make sure the game runs at 60fps
		screenFadeAlpha = 1.0f;									//make sure the screen fade is black
		
		//advertising
		pauseSizeAd = new AdSize(((int)(Screen.width/Screen.dpi*160.0f*0.9)), ((int)(Screen.height/Screen.dpi*160.0f*0.75)));		//sizes are manually caluclated.
		deadSizeAd = new AdSize(((int)(Screen.width/Screen.dpi*160.0f*0.9)), ((int)(Screen.height/Screen.dpi*160.0f*0.5)));			//sizes are manually caluclated
		pauseBannerView = new BannerView("ADMOB_BANNER_UNIT_ID", pauseSizeAd, AdPosition.Top);
		deadBannerView = new BannerView("ADMOB_BANNER_UNIT_ID", deadSizeAd, AdPosition.Top);
		// Both banners are created hidden and loaded straight away, so one is ready to show the
		// first time the game is paused or lost.
		pauseBannerView.Hide();																					//hide until later, cant have it pop up with the logo
		deadBannerView.Hide();
		request = new AdRequest.Builder().Build();
		pauseBannerView.LoadAd(request);
		request = new AdRequest.Builder().Build();
		deadBannerView.LoadAd(request);
		
		//login and achievements need to use the GooglePlayGames API
		connected = false;
		// Must run before any Social call, so that Social is routed to Google Play Games.
		PlayGamesPlatform.Activate();
		
		gameCamera = GameObject.FindGameObjectWithTag("MainCamera");			//main camera
		UICamera = GameObject.FindGameObjectWithTag("UICamera");				//UI camera
		
		tapSplash = GameObject.FindGameObjectWithTag ("TapSplash").GetComponent<Tap_Splash>();		//get the tap_splash fish
		
		//supply the leaderboard and achievements with ID's
		periodicLeaderboard = "PERIODIC_LEADERBOARD_ID";
		endlessLeaderboard = "ENDLESS_LEADERBOARD_ID";
		cheevo100 = "ACHIEVEMENT_100_ID";
		cheevo500 = "ACHIEVEMENT_500_ID";
		cheevo1000 = "ACHIEVEMENT_1000_ID";
		cheevoTwice = "ACHIEVEMENT_TWICE_ID";
		cheevoThrice = "ACHIEVEMENT_THRICE_ID";
		cheevoGod = "ACHIEVEMENT_GOD_ID";
		cheevoHammer = "ACHIEVEMENT_HAMMER_ID";
		cheevoMoney = "ACHIEVEMENT_MONEY_ID";
		cheevoRadioactive = "ACHIEVEMENT_RADIOACTIVE_ID";
		cheevoBomb = "ACHIEVEMENT_BOMB_ID";
		cheevoBand = "ACHIEVEMENT_BAND_ID";
		cheevoFourth = "ACHIEVEMENT_FOURTH_ID";
		cheevoSplash = "ACHIEVEMENT_SPLASH_ID";
		cheevoHeisenberg = "ACHIEVEMENT_HEISENBERG_ID";

		//populates and intializes gui texts
		scoreDisplay = GameObject.FindGameObjectWithTag ("Score").GetComponent<GUIText>();
		timeDisplay = GameObject.FindGameObjectWithTag ("Timer").GetComponent<GUIText>();
		hiscoreDisplay = GameObject.FindGameObjectWithTag ("Hiscore").GetComponent<GUIText>();
		tapToPlayDisplay = GameObject.FindGameObjectWithTag ("TapToPlay").GetComponent<GUIText>();
		continueDisplay = GameObject.FindGameObjectWithTag("Continue").GetComponent<GUIText>();
		highScoreDisplay = GameObject.FindGameObjectWithTag("HighScore").GetComponent<GUIText>();
		firstScoreDisplay = GameObject.FindGameObjectWithTag("FirstScore").GetComponent<GUIText>();
		secondScoreDisplay = GameObject.FindGameObjectWithTag("SecondScore").GetComponent<GUIText>();
		creditsDisplay = GameObject.FindGameObjectWithTag("Credits").GetComponent<GUIText>();
		optionsDisplay = GameObject.FindGameObjectWithTag("Options").GetComponent<GUIText>();
		optionsSoundDisplay = GameObject.FindGameObjectWithTag("Options_Sound").GetComponent<GUIText>();
		optionsTutorialDisplay = GameObject.FindGameObjectWithTag("Options_Tutorial").GetComponent<GUIText>();
		optionsLoginDisplay = GameObject.FindGameObjectWithTag("Options_Login").GetComponent<GUIText>();
		youWinDisplay = GameObject.FindGameObjectWithTag ("You_Win").GetComponent<GUIText>();
		
		
		//switch off gui texts
		scoreDisplay.enabled = false;
		timeDisplay.enabled = false;
		hiscoreDisplay.enabled = false;

		//get game info transforms
		scoreTransform = GameObject.FindGameObjectWithTag ("Score").GetComponent<Transform>();
		timeTransform = GameObject.FindGameObjectWithTag ("Timer").GetComponent<Transform>();
		hiscoreTransform = GameObject.FindGameObjectWithTag ("Hiscore").GetComponent<Transform>();
		
		//gets all the sprite renderers
		banner = GetComponentsInChildren<SpriteRenderer>()[0];
		logo = GetComponentsInChildren<SpriteRenderer>()[1];
		pause = GetComponentsInChildren<SpriteRenderer>()[2];
		logoTwo = GetComponentsInChildren<SpriteRenderer>()[3];
		refresh = GetComponentsInChildren<SpriteRenderer>()[4];
		screenFade = GetComponentsInChildren<SpriteRenderer>()[5];
		hiscoreIcon = GetComponentsInChildren<SpriteRenderer>()[6];
		scoreIcon = GetComponentsInChildren<SpriteRenderer>()[7];
		timerIcon = GetComponentsInChildren<SpriteRenderer>()[8];
		leaderboardIcon = GetComponentsInChildren<SpriteRenderer>()[9];
		backIcon = GetComponentsInChildren<SpriteRenderer>()[10];
		menu_Arcade = GetComponentsInChildren<SpriteRenderer>()[11];
		menu_Options = GetComponentsInChildren<SpriteRenderer>()[12];
		menu_Leaderboards = GetComponentsInChildren<SpriteRenderer>()[13];
		menu_Achievements = GetComponentsInChildren<SpriteRenderer>()[14];
		options_SoundToggle = GetComponentsInChildren<SpriteRenderer>()[15];
		options_TutorialToggle = GetComponentsInChildren<SpriteRenderer>()[16];
		options_LoginToggle = GetComponentsInChildren<SpriteRenderer>()[17];
		options_Credits = GetComponentsInChildren<SpriteRenderer>()[18];
		credits = GetComponentsInChildren<SpriteRenderer>()[19];
		introLogo = GetComponentsInChildren<SpriteRenderer>()[20];
		periodicType = GetComponentsInChildren<SpriteRenderer>()[21];
		endlessType = GetComponentsInChildren<SpriteRenderer>()[22];
		tutorialSprite = GetComponentsInChildren<SpriteRenderer>()[23];
		atomPlayStoreLink = GetComponentsInChildren<SpriteRenderer>()[24];
		endlessLevels = new SpriteRenderer[7];
		endlessLevels[0] = GetComponentsInChildren<SpriteRenderer>()[25];
		endlessLevels[1] = GetComponentsInChildren<SpriteRenderer>()[26];
		endlessLevels[2] = GetComponentsInChildren<SpriteRenderer>()[27];
		endlessLevels[3] = GetComponentsInChildren<SpriteRenderer>()[28];
		endlessLevels[4] = GetComponentsInChildren<SpriteRenderer>()[29];
		endlessLevels[5] = GetComponentsInChildren<SpriteRenderer>()[30];
		endlessLevels[6] = GetComponentsInChildren<SpriteRenderer>()[31];
		
		//grabs all the transforms
		bannerTransform = GetComponentsInChildren<Transform>()[1];
		logoTransform = GetComponentsInChildren<Transform>()[2];
		pauseTransform = GetComponentsInChildren<Transform>()[3];
		logoTwoTransform = GetComponentsInChildren<Transform>()[4];
		refreshTransform = GetComponentsInChildren<Transform>()[5];
		screenFadeTransform = GetComponentsInChildren<Transform>()[6];
		hiscoreIconTransform = GetComponentsInChildren<Transform>()[7];
		scoreIconTransform = GetComponentsInChildren<Transform>()[8];
		timerIconTransform = GetComponentsInChildren<Transform>()[9];
		leaderboardIconTransform = GetComponentsInChildren<Transform>()[10];
		backIconTransform = GetComponentsInChildren<Transform>()[11];
		menu_ArcadeTransform = GetComponentsInChildren<Transform>()[12];
		menu_OptionsTransform  = GetComponentsInChildren<Transform>()[13];
		menu_LeaderboardsTransform  = GetComponentsInChildren<Transform>()[14];
		menu_AchievementsTransform  = GetComponentsInChildren<Transform>()[15];
		options_SoundToggleTransform  = GetComponentsInChildren<Transform>()[16];
		options_TutorialToggleTransform  = GetComponentsInChildren<Transform>()[17];
		options_LoginToggleTransform  = GetComponentsInChildren<Transform>()[18];
		options_CreditsTransform  = GetComponentsInChildren<Transform>()[19];
		creditsTransform  = GetComponentsInChildren<Transform>()[20];
		introLogoTransform  = GetComponentsInChildren<Transform>()[21];
		periodicTypeTransform  = GetComponentsInChildren<Transform>()[22];
		endlessTypeTransform  = GetComponentsInChildren<Transform>()[23];
		tutorialSpriteTransform  = GetComponentsInChildren<Transform>()[24];
		atomPlayStoreLinkTransform = GetComponentsInChildren<Transform>()[25];
		endlessLevelsTransform = new Transform[7];
		endlessLevelsTransform[0] = GetComponentsInChildren<Transform>()[26];
		endlessLevelsTransform[1] = GetComponentsInChildren<Transform>()[27];
		endlessLevelsTransform[2] = GetComponentsInChildren<Transform>()[28];
		endlessLevelsTransform[3] = GetComponentsInChildren<Transform>()[29];
		endlessLevelsTransform[4] = GetComponentsInChildren<Transform>()[30];
		endlessLevelsTransform[5] = GetComponentsInChildren<Transform>()[31];
		endlessLevelsTransform[6] = GetComponentsInChildren<Transform>()[32];
		
		//grabs the pop in scripts
		pauseScript = GetComponentsInChildren<Button_Pop>()[0];
		refreshScript = GetComponentsInChildren<Button_Pop>()[1];
		leaderboardIconScript = GetComponentsInChildren<Button_Pop>()[2];
		backIconScript = GetComponentsInChildren<Button_Pop>()[3];
		menu_ArcadeScript = GetComponentsInChildren<Button_Pop>()[4];
		menu_OptionsScript = GetComponentsInChildren<Button_Pop>()[5];
		menu_LeaderboardsScript = GetComponentsInChildren<Button_Pop>()[6];
		menu_AchievementsScript = GetComponentsInChildren<Button_Pop>()[7];
		endlessLevelsScript = new Button_Pop[7];
		endlessLevelsScript[0] = GetComponentsInChildren<Button_Pop>()[8];
		endlessLevelsScript[1] = GetComponentsInChildren<Button_Pop>()[9];
		endlessLevelsScript[2] = GetComponentsInChildren<Button_Pop>()[10];
		endlessLevelsScript[3] = GetComponentsInChildren<Button_Pop>()[11];
		endlessLevelsScript[4] = GetComponentsInChildren<Button_Pop>()[12];
		endlessLevelsScript[5] = GetComponentsInChildren<Button_Pop>()[13];
		endlessLevelsScript[6] = GetComponentsInChildren<Button_Pop>()[14];
		
		//grabs the slide scripts
		periodicTypeScript = GetComponentsInChildren<Slide>()[0];
		endlessTypeScript = GetComponentsInChildren<Slide>()[1];
		atomPlayStoreLinkScript = GetComponentsInChildren<Slide>()[2];


		//these boundaries are for selecting a random atom during endless game type
		levelStartNumbers = new int[8];
		levelStartNumbers[0] =  0;
		levelStartNumbers[1] =  2;
		levelStartNumbers[2] =  10;
		levelStartNumbers[3] =  18;
		levelStartNumbers[4] =  36;
		levelStartNumbers[5] =  54;
		levelStartNumbers[6] =  86;
		levelStartNumbers[7] =  118;
		
		//apply these numbers to two I started off with.
		currentAtom = 0;
		startScreenActive = true;
		mainMenuActive = false;
		gameInProgress = false;
		
		//lists are always nice.
		atoms = new List<Atom>();
		
		//the atom data is all in its own method below.
		setupAtoms();

		//a number of other fields need initalised when the atoms are setup.
		gameTime = 3 + 2*atoms[currentAtom].getTotalElectrons();
		// Puts the main camera at the origin, which is where newGame spawns each game.
		gameCamera.GetComponent<Camera>().transform.position = new Vector3(0,0,0);
		banner.renderer.enabled = false;
		banner.sprite = Resources.Load<Sprite>(atoms[currentAtom].getBanner());
		
		//changes ortho size of UI camera because all the gui texts are done in % in the inspector
		//unity didn't allow for % of screen with the texts.
		//if i changed the viewport in any other way, the fish animation would break. so i had
		//to scale the campera instead.. its still manually done.
		UICamera.camera.orthographicSize = (Screen.height/2);
		
		//get the audio sources
		gameOverSound = GetComponent<AudioSource>();
		// GetComponentsInChildren also returns components on this object first, so index 0 is the
		// same source as gameOverSound and index 1 is the first child's.
		pauseSound = GetComponentsInChildren<AudioSource>()[1];
		menuSound = GetComponentsInParent<AudioSource>()[1];
		
		//more fields to setup
		currentType = GameType.Endless;
		chosenLevel = 1;
		currentLevel = chosenLevel;
		fadeLoad = 0;
		readyToFade = false;
		atomLinkTapped = false;
		gamePaused = false;
		newTouch = true;
		introEnded = false;
		creditsActive = false;
		gameTypeChoiceActive = false;
		endlessLevelSelectActive = false;
		

		//switch off all the graphics because intro logo is the only one needed first
		logo.renderer.enabled = false;
		pause.renderer.enabled = false;
		tapToPlayDisplay.enabled = false;
		logoTwo.renderer.enabled = false;
		refresh.renderer.enabled = false;
		continueDisplay.enabled = false;
		screenFade.renderer.enabled = false;
		hiscoreIcon.renderer.enabled = false;
		scoreIcon.renderer.enabled = false;
		timerIcon.renderer.enabled = false;
		leaderboardIcon.renderer.enabled = false;
		backIcon.renderer.enabled = false;
		menu_Arcade.renderer.enabled = false;
		menu_Options.renderer.enabled = false;
		menu_Leaderboards.renderer.enabled = false;
		menu_Achievements.renderer.enabled = false;
		highScoreDisplay.enabled = false;
		firstScoreDisplay.enabled = false;
		secondScoreDisplay.enabled = false;
		creditsDisplay.enabled = false;
		optionsDisplay.enabled = false;
		optionsSoundDisplay.enabled = false;
		optionsTutorialDisplay.enabled = false;
		optionsLoginDisplay.enabled = false;
		options_SoundToggle.renderer.enabled = false;
		options_TutorialToggle.renderer.enabled = false;
		options_LoginToggle.renderer.enabled = false;
		options_Credits.renderer.enabled = false;
		youWinDisplay.enabled = false;
		credits.renderer.enabled = false;
		periodicType.renderer.enabled = false;
		endlessType.renderer.enabled = false;
		tutorialSprite.renderer.enabled = false;
		atomPlayStoreLink.renderer.enabled = false;
		for(int ii = 0; ii < 7; ii++)
		{
			endlessLevels[ii].renderer.enabled = false;
		}
		
		//a bunch of things used in transitions
		stopTimer = false;
		fadingIn = false;
		fadingOut = false;
		optionsToMenu = false;
		menuToOptions = false;
		optionsToCredits = false;
		creditsToOptions = false;
		startToMenu = false;
		menuToTypeSelect = false;
		typeSelectToLevelSelect = false;
		typeSelectToGame = false;
		typeSelectToMenu = false;
		levelSelectToGame = false;
		levelSelectToTypeSelect = false;
		tutorialToGame = false;
		typeSelectToTutorial = false;
		endlessLevelSelectToTutorial = false;
		tutorialActive = false;
		timePassed = 0;
		
		//grab the high scores for each type of game from prefs
		if(PlayerPrefs.HasKey("High Score"))
		{
			periodicHighScore = PlayerPrefs.GetInt("High Score");
			hiscoreDisplay.text = "" + periodicHighScore;
		}
		
		if(PlayerPrefs.HasKey("Endless High Score"))
		{
			endlessHighScore = PlayerPrefs.GetInt("Endless High Score");
		}
		
		//theres probably a better way of doing the below code, but it grabs the important preferences
		if(PlayerPrefs.HasKey("Logged In"))
		{
			if(PlayerPrefs.GetInt("Logged In") == 1)
			{
				loginOn = true;
			}
			else
			{
				loginOn = false;
			}
		}
		
		if(!PlayerPrefs.HasKey("Logged In"))
		{
			PlayerPrefs.SetInt("Logged In", 1);
			loginOn = true;
		}
	
		// A missing key counts as sound on and saves that default. Any stored value other than 0
		// or 1 leaves soundOn false without changing the volume.
		if(!PlayerPrefs.HasKey("Sound On"))
		{
			PlayerPrefs.SetInt("Sound On", 1);
			soundOn = true;
		}
		else if(PlayerPrefs.GetInt("Sound On") == 0)
		{
			soundOn = false;
			muteGame();
		}		
		else if(PlayerPrefs.GetInt("Sound On") == 1)
		{
			soundOn = true;
			unmuteGame();
		}
		
		// A missing key turns the tutorial on for first-time players and saves that default.
		if(!PlayerPrefs.HasKey("Tutorial"))
		{
			PlayerPrefs.SetInt("Tutorial", 1);
			tutorialOn = true;
		}		
		else if(PlayerPrefs.GetInt("Tutorial") == 0)
		{
			tutorialOn = false;
		}		
		else if(PlayerPrefs.GetInt("Tutorial") == 1)
		{
			tutorialOn = true;
		}
		
		//the resize method manually resizes everything in the start menu.
		resizeUI();
		
		//log out of google services. this needs to happen sometime, and here is the best place i could think of.
		PlayGamesPlatform.Instance.SignOut();
	}
	//unity's update method, oh how i love thee.
	void Update ()
	{
		//firstly, the intro animation code is played on app load.
		if(!introEnded)
		{
			intro();
		}
		
		//if the intro is over, the below actually acts like a state machine.
		else
		{
			//this  is the super state that the below statements sit in.
			//it controls whether we are fading in, out, or playing normally
			if(fadingOut)
			{
				//fade out first checks to see if this fade is finished
				if(fadeOut())
				{
					//set the flag back to false now
					fadingOut = false;
					
					//then do this if the fade was fade to options from menu.
					if(optionsToMenu)
					{
						optionsToMenu = false;
						hideOptions();
						fadingIn = true;
					}
					
					//this is the opposite of above
					else if(menuToOptions)
					{
						menuToOptions = false;
						showOptions();
						fadingIn = true;
					}
					
					//in the above statements, this is the equavialant fade from options to credits
					else if(optionsToCredits)
					{
						optionsToCredits = false;
						showCredits();
						fadingIn = true;
					}
					
					//and so on.
					else if(creditsToOptions)
					{
						creditsToOptions = false;
						hideCredits();
						fadingIn = true;
					}
					
					else if(startToMenu)
					{
						startToMenu = false;
						mainMenu();
						fadingIn = true;
					}
					
					else if(menuToTypeSelect)
					{
						menuToTypeSelect = false;
						gameTypeChoice();
						fadingIn = true;
					}
					
					else if(typeSelectToGame)
					{
						typeSelectToGame = false;
						newGame();
						//note no fade in on this animation
					}
					
					else if(typeSelectToLevelSelect)
					{
						typeSelectToLevelSelect = false;
						endlessLevelChoice();
						fadingIn = true;
					}

					else if(typeSelectToMenu)
					{
						typeSelectToMenu = false;
						hideGameTypeChoice();
						fadingIn = true;
					}
					
					else if(levelSelectToGame)
					{
						levelSelectToGame = false;
						newGame();
						//no fade in on this animation either
					}
					
					else if(levelSelectToTypeSelect)
					{
						levelSelectToTypeSelect = false;
						hideEndlessLevelChoice();
						fadingIn = true;
					}
					
					else if(tutorialToGame)
					{
						tutorialToGame = false;
						newGame();
						fadingIn = true;
					}

					else if(typeSelectToTutorial)
					{
						typeSelectToTutorial = false;
						showTutorial();
						fadingIn = true;
					}
					
					else if(endlessLevelSelectToTutorial)
					{
						endlessLevelSelectToTutorial = false;
						showTutorial();
						fadingIn = true;
					}
				}
			}
			
			else if(fadingIn)
			{
				if(fadeIn())
				{
					//once true, set flag to false.
					fadingIn = false;
					
					//no if statements under this because theres nothing that requires firing
					//on a fade in basis.. yet!
				}
			}
			
			//super state
			else
			{
				// newTouch re-arms only once every finger has lifted, so a held touch triggers one
				// action. It is not re-armed during a fade, so touches that began mid-fade are
				// ignored until released.
				if(Input.touchCount == 0)				//reset this value on no touches, for easier input
				{
					newTouch = true;
				}
			}
			
			//if theres a new touch, lets investigate where it occurred.
			if(Input.touchCount > 0 && newTouch)
			{
				//because all the ui buttons all uniquely positioned, its easier to use an
				//if gauntlete here so one button press is removed from the game loop quickly.
				
				//this first if statement is the pause / unpause button
				if(Input.GetTouch(0).position.x >= Screen.width - Screen.width/5)
				{
					if(Input.GetTouch(0).position.y <= Screen.width/5)
					{
						if(gameInProgress && !gameOverActive)
						{
							pauseScript.popButton();			//pop it in
							VibrationManager.Vibrate(20);		//make your phone ring
							newTouch = false;					//we're done with the touch now
							
							if(!gamePaused)						//standard pause animation and sound
							{
								pauseGame();
								playPauseSound();
							}
							
							else								//or unpause animation and sound
							{
								unPauseGame();
								playPauseSound();
							}
							
							tapSplashInitiate();				//the tap splash the user tapped, so it shows the user there input was taken
						}
					}
				}
			}
			
			//each time an UI element is matched, the game backs out of looking for a touch
			
			//these first couple of if statements are  from the start menu.
			if(!gamePaused)
			{
				if(startScreenActive)
				{
					//these ones get input from the Atom Play Store Link
					if(atomLinkTapped && Input.touchCount > 0 && newTouch)
					{
						// While the link is showing, only a tap in the top fifth opens it. It then
						// slides back out at the same height it came in.
						if(Input.GetTouch(0).position.y <= Screen.height)
						{
							if(Input.GetTouch(0).position.y >= Screen.height - Screen.height/5)
							{
								Application.OpenURL("https://play.google.com/store/apps/details?id=com.ZenriVan.AtomPaid");
								newTouch = false;
								atomLinkTapped = false;
								atomPlayStoreLinkScript.startSlide(new Vector3(Screen.width*0.5f, Screen.height*0.4f, 1.0f), new Vector3(Screen.width*1.25f, Screen.height*0.4f, 1.0f), 2, 4);
							}
						}
					}
					
					else if(!atomLinkTapped && Input.touchCount > 0 && newTouch)
					{
						// The first tap in the top fifth, right of centre minus a fifth of the
						// width, slides the link in instead of opening it.
						if(Input.GetTouch(0).position.x > Screen.width/2 - (Screen.width/5))
						{
							if(Input.GetTouch(0).position.y <= Screen.height)
							{
								if(Input.GetTouch(0).position.y >= Screen.height - Screen.height/5)
								{
									atomLinkTapped = true;
									atomPlayStoreLinkScript.startSlide(new Vector3(Screen.width*1.25f, Screen.height*0.4f, 1.0f), new Vector3(Screen.width*0.5f, Screen.height*0.4f, 1.0f), 3, 4);
									newTouch = false;
								}
							}
						}
					}

					//these two below just trigger the start to menu transition when the screen is clicked.
					if(Input.GetKeyDown(KeyCode.Space) || Input.touchCount > 0)
					{
						if(!gameInProgress && newTouch)
						{
							startToMenu = true;
							fadingOut = true;
							newTouch = false;
							playMenuSound();
							VibrationManager.Vibrate(20);
							tapSplashInitiate();
						}
					}
				}
				
				//the main menu is more complicated because there are four buttons not one tap need.
				//so each button / area is handled independently.
				else if(mainMenuActive)
				{
					if(Input.GetKeyDown(KeyCode.Space) || Input.touchCount > 0)
					{
						if(!gameInProgress && newTouch)
						{
							//the first matched button stops the search
							do
							{
								if(Input.touchCount > 0)
								{
									//arcade button
									if(Input.GetTouch(0).position.y <= (Screen.height/10)*6)
									{
										if(Input.GetTouch(0).position.y >= (Screen.height/10)*4)
										{
											if(Input.GetTouch(0).position.x >= (Screen.width/10)*4)
											{
												if(Input.GetTouch(0).position.x <= (Screen.width/10)*6)
												{
													menu_ArcadeScript.popButton();
													menuToTypeSelect = true;
													fadingOut = true;
													playMenuSound();
													VibrationManager.Vibrate(20);
													break;
												}
											}
										}
									}
								}
								
								if(Input.touchCount > 0)
								{
									//leaderboard icon button
									if(Input.GetTouch(0).position.y <= (Screen.height/10)*4)
									{
										if(Input.GetTouch(0).position.y >= (Screen.height/10)*2)
										{
											if(Input.GetTouch(0).position.x >= (Screen.width/10)*1)
											{
												if(Input.GetTouch(0).position.x <= (Screen.width/10)*3)
												{
													menu_LeaderboardsScript.popButton();
													playMenuSound();
													VibrationManager.Vibrate(20);

													//if the googlePlay class had instantly logged in, trigger the ui leaderboard, else authenticate first.
													if(connected)
													{
														PlayGamesPlatform.Instance.ShowLeaderboardUI();
													}
													else
													{
														// The leaderboard opens from the callback, after the
														// authentication attempt finishes, and only if it
														// succeeded.
														Social.localUser.Authenticate((bool success) => {
															connected = success;
															if(!success)
															{
																return;
															}
															PlayerPrefs.SetInt("Logged In", 1);
															loginOn = true;
															PlayGamesPlatform.Instance.ShowLeaderboardUI();
										        		});
													}
													break;
												}
											}
										}
									}
								}
								
								if(Input.touchCount > 0)
								{
									//achievement button
									if(Input.GetTouch(0).position.y <= (Screen.height/10)*4)
									{
										if(Input.GetTouch(0).position.y >= (Screen.height/10)*2)
										{
											if(Input.GetTouch(0).position.x >= (Screen.width/10)*7)
											{
												if(Input.GetTouch(0).position.x <= (Screen.width/10)*9)
												{
													menu_AchievementsScript.popButton();
													playMenuSound();
													VibrationManager.Vibrate(20);

													//if the googlePlay class had instantly logged in, trigger the ui achievements, else authenticate first.
													if(connected)
													{
														PlayGamesPlatform.Instance.ShowAchievementsUI();	
													}
													else
													{
														Social.localUser.Authenticate((bool success) => {
															connected = success;
															if(!success)
															{
																return;
															}
															PlayerPrefs.SetInt("Logged In", 1);
															loginOn = true;
															PlayGamesPlatform.Instance.ShowAchievementsUI();	
										        		});
													}
												
													break;
												}
											}
										}
									}
								}
								
								if(Input.touchCount > 0)
								{
									//options button
									if(Input.GetTouch(0).position.y <= (Screen.height/10)*4)
									{
										if(Input.GetTouch(0).position.y >= (Screen.height/10)*2)
										{
											if(Input.GetTouch(0).position.x >= (Screen.width/10)*4)
											{
												if(Input.GetTouch(0).position.x <= (Screen.width/10)*6)
												{
													menu_OptionsScript.popButton();
													playMenuSound();
													VibrationManager.Vibrate(20);
													menuToOptions = true;
													fadingOut = true;
												}
											}
										}
									}
								}
							} while(false);
							
							tapSplashInitiate();
							newTouch = false;
						}
					}
				}
				
				//start area of options
				else if(optionsActive)
				{
					if(Input.touchCount > 0 && newTouch)
					{
						//the first matched button stops the search
						do
						{
							//back button
							if(Input.GetTouch(0).position.y <= (Screen.width/5))
							{
								if(Input.GetTouch(0).position.x <= (Screen.width/5))
								{
									backIconScript.popButton();
									VibrationManager.Vibrate(20);
									optionsToMenu = true;
									fadingOut = true;
									playMenuSound();
									newTouch = false;
									tapSplashInitiate();
									break;
								}
							}
							
							//sound button
							if(Input.touchCount > 0 )
							{
								
								if(Input.GetTouch(0).position.y <= (Screen.height/10)*7.5f)
								{
									if(Input.GetTouch(0).position.y >= (Screen.height/10)*6.5f)
									{
										if(Input.GetTouch(0).position.x >= (Screen.width/10)*6)
										{
											if(Input.GetTouch(0).position.x <= (Screen.width/10)*8)
											{
												VibrationManager.Vibrate(20);
												// Order matters when unmuting: the volume is
												// restored before playMenuSound, otherwise the
												// confirmation click would not be heard.
												if(soundOn)
												{
													muteGame();
													soundOn = false;
													optionsToggleOff(options_SoundToggle);
													PlayerPrefs.SetInt("Sound On", 0);
												}
												else
												{
													unmuteGame();
													soundOn = true;
													optionsToggleOn(options_SoundToggle);
													playMenuSound();
													PlayerPrefs.SetInt("Sound On", 1);
												}
												tapSplashInitiate();
												newTouch = false;
												break;
											}
										}
									}
								}
							}
							
							//tutorial button
							if(Input.touchCount > 0 )
							{
								
								if(Input.GetTouch(0).position.y <= (Screen.height/10)*6.5f)
								{
									if(Input.GetTouch(0).position.y >= (Screen.height/10)*5.5f)
									{
										if(Input.GetTouch(0).position.x >= (Screen.width/10)*6)
										{
											if(Input.GetTouch(0).position.x <= (Screen.width/10)*8)
											{
												VibrationManager.Vibrate(20);
												if(tutorialOn)
												{
													tutorialOn = false;
													optionsToggleOff(options_TutorialToggle);
													playMenuSound();
													PlayerPrefs.SetInt("Tutorial", 0);
												}
												else
												{
													tutorialOn = true;
													optionsToggleOn(options_TutorialToggle);
													playMenuSound();
													PlayerPrefs.SetInt("Tutorial", 1);
												}
												tapSplashInitiate();
												newTouch = false;
												break;
											}
										}
									}
								}
							}
							
							//login button
							if(Input.touchCount > 0 )
							{
								
								if(Input.GetTouch(0).position.y <= (Screen.height/10)*5.5f)
								{
									if(Input.GetTouch(0).position.y >= (Screen.height/10)*4.5f)
									{
										if(Input.GetTouch(0).position.x >= (Screen.width/10)*6)
										{
											if(Input.GetTouch(0).position.x <= (Screen.width/10)*8)
											{

												VibrationManager.Vibrate(20);
												if(loginOn)
												{
													// Signing out clears connected, so every score and
													// achievement report is skipped until the next
													// authentication.
													PlayGamesPlatform.Instance.SignOut();
													loginOn = false;
													optionsToggleOff(options_LoginToggle);
													PlayerPrefs.SetInt("Logged In", 0);
													playMenuSound();
													connected = false;
												}
												else
												{
													// The toggle and the stored preference flip to on
													// right away. connected is set only when the
													// authentication callback runs, to its success value.
													Social.localUser.Authenticate((bool success) => {
														connected = success;
														});
													loginOn = true;
													optionsToggleOn(options_LoginToggle);
													playMenuSound();
													PlayerPrefs.SetInt("Logged In", 1);
												}
												
												tapSplashInitiate();
												newTouch = false;
												break;
											}
										}
									}
								}
							}
							
							//credit button
							if(Input.touchCount > 0 )
							{		
								if(Input.GetTouch(0).position.y <= (Screen.height/10)*3)
								{
									if(Input.GetTouch(0).position.y >= (Screen.height/10))
									{
										if(Input.GetTouch(0).position.x >= (Screen.width/10)*4)
										{
											if(Input.GetTouch(0).position.x <= (Screen.width/10)*6)
											{
												optionsToCredits = true;
												fadingOut = true;
												playMenuSound();
												VibrationManager.Vibrate(20);
												tapSplashInitiate();
												newTouch = false;
											}
										}
									}
								}
							}
						} while(false);
					}
				}
				
				//the credits area
				else if(creditsActive)
				{
					if(Input.touchCount > 0 && newTouch)
					{
						if(Input.GetTouch(0).position.y <= (Screen.width/5))
						{
							if(Input.GetTouch(0).position.x <= (Screen.width/5))
							{
								backIconScript.popButton();
								VibrationManager.Vibrate(20);
								creditsToOptions = true;
								fadingOut = true;
								playMenuSound();
								newTouch = false;
								tapSplashInitiate();
							}
						}
					}
				}
				
				//the typeselect menu area
				else if(gameTypeChoiceActive)
				{
					if(Input.touchCount > 0 && newTouch)
					{
						//the first matched button stops the search
						do
						{
							if(Input.GetTouch(0).position.y <= Screen.width/5)
							{
								if(Input.GetTouch(0).position.x <= (Screen.width/5))
								{
									backIconScript.popButton();
									VibrationManager.Vibrate(20);
									typeSelectToMenu = true;
									fadingOut = true;
									playMenuSound();
									tapSplashInitiate();
									break;
								}
							}
							
							//endless button
							if(Input.GetTouch(0).position.y >= Screen.height/2)	
							{
								
								playMenuSound();
								VibrationManager.Vibrate(20);
								
								//the current type influeneces what level of score is the highscore
								currentType = GameType.Endless;
								typeSelectToLevelSelect = true;
								fadingOut = true;
							}
							
							//periodic button
							else if(Input.GetTouch(0).position.y < Screen.height/2)
							{
								
								playMenuSound();
								VibrationManager.Vibrate(20);
								currentType = GameType.Periodic;
								
								//this currently just starts a game of periodic game, it never goes to level select.
								//the current condition educates new users of how the controls work.
								if(tutorialOn)
								{
									typeSelectToTutorial = true;
									fadingOut = true;
								}
								else
								{
									typeSelectToGame = true;
									fadingOut = true;
								}
								
								break;
							}
						} while(false);
						// Any touch on this screen is used up, whether or not it hit a button.
						newTouch = false;
					}
				}
				
				//the endless select area
				else if(endlessLevelSelectActive)
				{
					if(Input.touchCount > 0 && newTouch)
					{
						//the first matched button stops the search
						do
						{
							if(Input.GetTouch(0).position.y <= Screen.width/5)
							{
								if(Input.GetTouch(0).position.x <= (Screen.width/5))
								{
									backIconScript.popButton();
									VibrationManager.Vibrate(20);
									levelSelectToTypeSelect = true;
									fadingOut = true;
									playMenuSound();
									tapSplashInitiate();
									break;
								}
							}
							
							//start level 1
							if(Input.GetTouch(0).position.x >= Screen.width*0.4f)
							{
								if(Input.GetTouch(0).position.x <= Screen.width*0.6f)
								{
									if(Input.GetTouch(0).position.y >= Screen.height*0.6f)
									{
										if(Input.GetTouch(0).position.y <= Screen.height*0.8f)
										{
											endlessLevelsScript[0].popButton();
											playMenuSound();
											VibrationManager.Vibrate(20);
											chosenLevel = 1;
											
											//the level the user choose is stored and used in the newGame method.
											if(tutorialOn)
											{
												endlessLevelSelectToTutorial = true;
												fadingOut = true;
											}
											else
											{
												levelSelectToGame = true;
												fadingOut = true;
											}
											break;
										}
									}
								}
							}
							
							//start level 2, and so on.
							if(Input.GetTouch(0).position.x >= Screen.width*0.1f)
							{
								if(Input.GetTouch(0).position.x <= Screen.width*0.3f)
								{
									if(Input.GetTouch(0).position.y >= Screen.height*0.4f)
									{
										if(Input.GetTouch(0).position.y <= Screen.height*0.6f)
										{
											endlessLevelsScript[1].popButton();
											playMenuSound();
											VibrationManager.Vibrate(20);
											chosenLevel = 2;
											if(tutorialOn)
											{
												endlessLevelSelectToTutorial = true;
												fadingOut = true;
											}
											else
											{
												levelSelectToGame = true;
												fadingOut = true;
											}
											break;
										}
									}
								}
							}
							
							if(Input.GetTouch(0).position.x >= Screen.width*0.4f)
							{
								if(Input.GetTouch(0).position.x <= Screen.width*0.6f)
								{
									if(Input.GetTouch(0).position.y >= Screen.height*0.4f)
									{
										if(Input.GetTouch(0).position.y <= Screen.height*0.6f)
										{
											endlessLevelsScript[2].popButton();
											playMenuSound();
											VibrationManager.Vibrate(20);
											chosenLevel = 3;
											if(tutorialOn)
											{
												endlessLevelSelectToTutorial = true;
												fadingOut = true;
											}
											else
											{
												levelSelectToGame = true;
												fadingOut = true;
											}
											break;
										}
									}
								}
							}
							
							if(Input.GetTouch(0).position.x >= Screen.width*0.7f)
							{
								if(Input.GetTouch(0).position.x <= Screen.width*0.9f)
								{
									if(Input.GetTouch(0).position.y >= Screen.height*0.4f)
									{
										if(Input.GetTouch(0).position.y <= Screen.height*0.6f)
										{
											endlessLevelsScript[3].popButton();
											playMenuSound();
											VibrationManager.Vibrate(20);
											chosenLevel = 4;
											if(tutorialOn)
											{
												endlessLevelSelectToTutorial = true;
												fadingOut = true;
											}
											else
											{
												levelSelectToGame = true;
												fadingOut = true;
											}
											break;
										}
									}
								}
							}
							
							if(Input.GetTouch(0).position.x >= Screen.width*0.1f)
							{
								if(Input.GetTouch(0).position.x <= Screen.width*0.3f)
								{
									if(Input.GetTouch(0).position.y >= Screen.height*0.2f)
									{
										if(Input.GetTouch(0).position.y <= Screen.height*0.4f)
										{
											endlessLevelsScript[4].popButton();
											playMenuSound();
											VibrationManager.Vibrate(20);
											chosenLevel = 5;
											if(tutorialOn)
											{
												endlessLevelSelectToTutorial = true;
												fadingOut = true;
											}
											else
											{
												levelSelectToGame = true;
												fadingOut = true;
											}
											break;
										}
									}
								}
							}
							
							if(Input.GetTouch(0).position.x >= Screen.width*0.4f)
							{
								if(Input.GetTouch(0).position.x <= Screen.width*0.6f)
								{
									if(Input.GetTouch(0).position.y >= Screen.height*0.2f)
									{
										if(Input.GetTouch(0).position.y <= Screen.height*0.4f)
										{
											endlessLevelsScript[5].popButton();
											playMenuSound();
											VibrationManager.Vibrate(20);
											chosenLevel = 6;
											if(tutorialOn)
											{
												endlessLevelSelectToTutorial = true;
												fadingOut = true;
											}
											else
											{
												levelSelectToGame = true;
												fadingOut = true;
											}
											break;
										}
									}
								}
							}
							
							if(Input.GetTouch(0).position.x >= Screen.width*0.7f)
							{
								if(Input.GetTouch(0).position.x <= Screen.width*0.9f)
								{
									if(Input.GetTouch(0).position.y >= Screen.height*0.2f)
									{
										if(Input.GetTouch(0).position.y <= Screen.height*0.4f)
										{
											endlessLevelsScript[6].popButton();
											playMenuSound();
											VibrationManager.Vibrate(20);
											chosenLevel = 7;
											if(tutorialOn)
											{
												endlessLevelSelectToTutorial = true;
												fadingOut = true;
											}
											else
											{
												levelSelectToGame = true;
												fadingOut = true;
											}
										}
									}
								}
							}
						} while(false);
						newTouch = false;
					}
				}
				
				//the tutorial area
				else if(tutorialActive)
				{
					if(Input.touchCount > 0 && newTouch)
					{
						if(Input.GetTouch(0).position.x >= (Screen.width/5)*4)
						{
							if(Input.GetTouch(0).position.y <= (Screen.width/5))
							{
								pauseScript.popButton();
								VibrationManager.Vibrate(20);
								playMenuSound();
								tapSplashInitiate();
								// Tapping play on the tutorial also turns the tutorial off for
								// later sessions, and the stored preference changes with it.
								tutorialOn = false;
								PlayerPrefs.SetInt("Tutorial", 0);
								tutorialToGame = true;
								fadingOut = true;
							}
						}
						newTouch = false;
					}
				}
				
				//the game over state
				//note this should be halting input in the game area while game over state active
				//however the game over area is in a state of its own and cant get mucked up by the game area
				else if(gameOverActive)
				{
					if(Input.touchCount > 0)
					{
						//back button
						if(Input.GetTouch(0).position.y <= Screen.width/5 && newTouch)
						{
							if(Input.GetTouch(0).position.x <= (Screen.width/5))
							{
								backIconScript.popButton();
								VibrationManager.Vibrate(20);
								tapSplashInitiate();
								// endGame runs before gameOverActive is cleared, and startScreen
								// inside it rebuilds the start-screen flags that Update checks
								// next.
								setNewTouch();
								endGame();
								gameOverActive = false;
								deadBannerView.Hide();
								playMenuSound();
							}
							
							else if(Input.GetTouch(0).position.x >= (Screen.width/2) - (Screen.width/5) && Input.GetTouch(0).position.x <= (Screen.width/2) + (Screen.width/5))
							{
								//restart button
								refreshScript.popButton();
								VibrationManager.Vibrate(20);
								tapSplashInitiate();
								setNewTouch();
								newGame();
								gameOverActive = false;
								deadBannerView.Hide();
								playMenuSound();
							}
							
							//leaderboard button
							else if(Input.GetTouch(0).position.x >= (Screen.width) - (Screen.width/5))
							{
								leaderboardIconScript.popButton();
								VibrationManager.Vibrate(20);
								tapSplashInitiate();
								newTouch = false;
								playMenuSound();
								if(connected)
								{
									if(currentType == GameType.Periodic)
									{
										// The game-over leaderboard opens on the board for the
										// mode just played, while the main menu button opens the
										// general list.
										PlayGamesPlatform.Instance.ShowLeaderboardUI(periodicLeaderboard);
									}
									else if(currentType == GameType.Endless)
									{
										PlayGamesPlatform.Instance.ShowLeaderboardUI(endlessLeaderboard);
									}
								}
								else
								{
									Social.localUser.Authenticate((bool success) => {
										connected = success;
										if(!success)
										{
											return;
										}
										PlayerPrefs.SetInt("Logged In", 1);
										loginOn = true;
										if(currentType == GameType.Periodic)
										{
											PlayGamesPlatform.Instance.ShowLeaderboardUI(periodicLeaderboard);
										}
										else if(currentType == GameType.Endless)
										{
											PlayGamesPlatform.Instance.ShowLeaderboardUI(endlessLeaderboard);
										}
									});
								}
							}
						}
					}
				}
				
				//an ugly bit of code that stops the time advancing during startscreen and gameover
				//all it really does is advance the time passed, and updates time remaining + timer text each frame.
				//just made it easier to code.
				if(!startScreenActive && !gameOverActive && !stopTimer)
				{
					updateTimer();
				}
				// timePassed keeps advancing even when the timer display is frozen. Because this
				// line sits inside the not-paused branch, pausing stops it, and that pauses the
				// countdown.
				timePassed += Time.deltaTime;
			}
			
			//the pause menu area
			else if(Input.touchCount > 0)
			{
				//pause menu controls
				if(Input.GetTouch(0).position.y <= Screen.width/5)
				{
					if(Input.GetTouch(0).position.x <= (Screen.width/5))
					{
						//back button
						backIconScript.popButton();
						playMenuSound();
						VibrationManager.Vibrate(20);
						newTouch = false;
						// The running game is told to end before endGame destroys it, and the same
						// happens before a restart.
						currentGame.GetComponent<Arcade>().killMe();
						endGame();
					}
					
					else if(Input.GetTouch(0).position.x >= (Screen.width/2) - (Screen.width/5) && Input.GetTouch(0).position.x <= (Screen.width/2) + (Screen.width/5))
					{
						//restart button
						refreshScript.popButton();
						playMenuSound();
						VibrationManager.Vibrate(20);
						newTouch = false;
						currentGame.GetComponent<Arcade>().killMe();
						newGame();
					}
				}
			}
		}
		
		//handles the tap splash showing on start up when the user is on the home screen, if enabled.
		if(newTouch && !gameInProgress && Input.touchCount > 0)
		{
			tapSplashInitiate();
			newTouch = false;
		}
	}
	
	//a tiny method that serves the text off screen
	void tapSplashInitiate()
	{
		// Shows only for a touch, because GetTouch(0) is read for the splash position.
		if(Input.touchCount > 0)
		{
			tapSplash.setAlpha();																									//initial opacity of object set back to 1
			tapSplash.setPosition(Input.GetTouch(0).position);																	//set the position to the same as the users touch
		}
	}
	
	//animating the intro takes place here
	public void intro()
	{
		// timePassed is reused as the intro stopwatch and is set back to 0 when the intro ends, so
		// gameplay timing starts clean.
		timePassed += Time.deltaTime;																							//uses time passed as a stop watch
		
		if(timePassed >= 1 && timePassed <= 2)																					//its staged using the stop watch
		{
			logo.renderer.enabled = true;																						//this stage keeps the logo in the Arena
			introLogo.renderer.enabled = false;																					//while the intro logo plays
		}
		else
		{
			if(timePassed > 2 && logoTransform.position.y < (Screen.height/10)*2.0f)											//this stage slides the logo up the screen until it stops at a position
			{
				// Moves up at a quarter of the screen height per second until it reaches one fifth
				// of the height above centre. Screen.height/10 is integer division.
				logoTransform.position = new Vector3(logoTransform.position.x, logoTransform.position.y + (Screen.height/4)*Time.deltaTime, 1.0f);
			}
			else if(logoTransform.position.y >= Screen.height/6)																//once the logo is high enough
			{
				tapToPlayDisplay.enabled = true;																			//turns on gui text
				logoTwo.renderer.enabled = true;																			//turns on image
				timePassed = 0;																								//sets stopwatch back to zero
				introEnded = true;																							//flags the intro as over
				startScreen();																								//calls the start screen method to set up the start screen
				
				//if the login button was used to log into google play the last session, login on the start screen.
				//this allows the user to view leaderboards and achievements straight away on the start screen.
				if(loginOn)
				{
	    			// A login remembered from the last session is resumed here, so leaderboards
	    			// and achievements work straight from the start screen. connected is set in
	    			// the callback to its result.
	    			Social.localUser.Authenticate((bool success) => {
						connected = success;
	        		});
				}
			}
		}
	}
	
	//sets up the start screen like so. this is all sprite renderer code plus gui in / out
	private void startScreen()
	{
		startScreenActive = true;
		gameInProgress = false;
		
		tapToPlayDisplay.enabled = true;
		logoTwo.renderer.enabled = true;
		
		leaderboardIcon.renderer.enabled = false;
		
		pause.renderer.enabled = false;

		// Resets the store link to its off-screen position and untapped state, so the first tap
		// always slides it in.
		atomPlayStoreLinkTransform.position = new Vector3(Screen.width*1.25f, Screen.height*0.4f, 1.0f);
		atomLinkTapped = false;
		atomPlayStoreLink.renderer.enabled = true;
		logo.renderer.enabled = true;
		refresh.renderer.enabled = false;
		backIcon.renderer.enabled = false;
		highScoreDisplay.enabled = false;
		hiscoreIcon.renderer.enabled = false;
		firstScoreDisplay.enabled = false;
		secondScoreDisplay.enabled = false;
		
		banner.renderer.enabled = false;
		scoreDisplay.enabled = false;
		hiscoreDisplay.enabled = false;
		scoreIcon.renderer.enabled = false;
		timerIcon.renderer.enabled = false;
		timeDisplay.enabled = false;
		
		youWinDisplay.enabled = false;
		
		//we unpause the game ready for playing.
		unPauseGame();
	}
	
	//main menu setup
	private void mainMenu()
	{
		startScreenActive = false;
		mainMenuActive = true;
		
		tapToPlayDisplay.enabled = false;
		atomPlayStoreLink.renderer.enabled = false;
		logoTwo.renderer.enabled = true;
		logo.renderer.enabled = true;

		menu_Arcade.renderer.enabled = true;
		menu_Options.renderer.enabled = true;
		menu_Leaderboards.renderer.enabled = true;
		menu_Achievements.renderer.enabled = true;
	}
	
	//options menu setup
	private void showOptions()
	{
		mainMenuActive = false;
		
		logoTwo.renderer.enabled = false;
		logo.renderer.enabled = false;
		menu_Arcade.renderer.enabled = false;
		menu_Options.renderer.enabled = false;
		menu_Leaderboards.renderer.enabled = false;
		menu_Achievements.renderer.enabled = false;

		optionsActive = true;
		
		backIcon.renderer.enabled = true;
		optionsDisplay.enabled = true;
		optionsSoundDisplay.enabled = true;
		optionsTutorialDisplay.enabled = true;
		optionsLoginDisplay.enabled = true;
		options_SoundToggle.renderer.enabled = true;
		options_TutorialToggle.renderer.enabled = true;
		options_LoginToggle.renderer.enabled = true;
		options_Credits.renderer.enabled = true;

		//sets the graphics to on or off based on the values of the fields above
		if(soundOn)
		{
			optionsToggleOn(options_SoundToggle);
		}
		else
		{
			 optionsToggleOff(options_SoundToggle);
		}
		
		if(tutorialOn)
		{
			optionsToggleOn(options_TutorialToggle);
		}
		else
		{
			optionsToggleOff(options_TutorialToggle);
		}
		
		if(loginOn)
		{
			optionsToggleOn(options_LoginToggle);
		}
		else
		{
			optionsToggleOff(options_LoginToggle);
		}
	}
	
	//method that hides the options
	private void hideOptions()
	{
		optionsActive = false;
		backIcon.renderer.enabled = false;
		optionsDisplay.enabled = false;
		optionsSoundDisplay.enabled = false;
		optionsTutorialDisplay.enabled = false;
		optionsLoginDisplay.enabled = false;
		options_SoundToggle.renderer.enabled = false;
		options_TutorialToggle.renderer.enabled = false;
		options_LoginToggle.renderer.enabled = false;
		options_Credits.renderer.enabled = false;
		mainMenu();
	}
	
	//shows the credits and hides the options
	private void showCredits()
	{
		credits.renderer.enabled = true;
		optionsActive = false;
		optionsDisplay.enabled = false;
		optionsSoundDisplay.enabled = false;
		optionsTutorialDisplay.enabled = false;
		optionsLoginDisplay.enabled = false;
		options_SoundToggle.renderer.enabled = false;
		options_TutorialToggle.renderer.enabled = false;
		options_LoginToggle.renderer.enabled = false;
		options_Credits.renderer.enabled = false;
		creditsActive = true;
	}
	
	//method that hides the credits
	private void hideCredits()
	{
		credits.renderer.enabled = false;
		creditsActive = false;
		showOptions();
	}
	
	//hides the main menu
	private void gameTypeChoice()
	{
		gameTypeChoiceActive = true;
		periodicType.renderer.enabled = true;
		endlessType.renderer.enabled = true;
		backIcon.renderer.enabled = true;
		//the slide animations being a slide script. the values are hard coded
		endlessTypeScript.startSlide(new Vector3(-Screen.width, (Screen.height/4), 1), new Vector3(0.0f, (Screen.height/4), 1), 2, 3);
		periodicTypeScript.startSlide(new Vector3(Screen.width, -(Screen.height/4), 1), new Vector3(0.0f, -(Screen.height/4), 1), 3, 3);
		mainMenuActive = false;
		logo.renderer.enabled = false;
		tapToPlayDisplay.enabled = false;
		logoTwo.renderer.enabled = false;

		leaderboardIcon.renderer.enabled = false;
		highScoreDisplay.enabled = false;
		firstScoreDisplay.enabled = false;
		secondScoreDisplay.enabled = false;
		menu_Arcade.renderer.enabled = false;
		menu_Options.renderer.enabled = false;
		menu_Leaderboards.renderer.enabled = false;
		menu_Achievements.renderer.enabled = false;
		youWinDisplay.enabled = false;
	}
	
	//hides the game type choice
	private void hideGameTypeChoice()
	{
		gameTypeChoiceActive = false;
		periodicType.renderer.enabled = false;
		endlessType.renderer.enabled = false;
		backIcon.renderer.enabled = false;
		
		//brings the mainmenu back
		mainMenu();
	}
	
	//more sliding
	private void endlessLevelChoice()
	{
		endlessLevelSelectActive = true;
		gameTypeChoiceActive = false;
		
		//sets poistions of slide animations.
		periodicType.renderer.enabled = false;
		// The endless button slides from its middle position up against the top of the screen to
		// make room for the level grid. 0.237 is the same height factor resizeUI uses for the type
		// buttons.
		endlessTypeScript.startSlide(new Vector3(0.0f, (Screen.height/4), 1), new Vector3(0.0f, (Screen.height/2)-((Screen.width/2)/(periodicType.sprite.bounds.extents.y))*0.237f, 1), 0, 5);
		for(int ii = 0; ii < 7; ii++)
		{
			endlessLevels[ii].renderer.enabled = true;
		}
	}
	
	//hides the endless level choice
	private void hideEndlessLevelChoice()
	{
		endlessLevelSelectActive = false;
		
		for(int ii = 0; ii < 7; ii++)
		{
			endlessLevels[ii].renderer.enabled = false;
		}
		
		//brings the game type choice back.
		gameTypeChoice();
	}
	
	//shows the tutorial, reuses the slide effect, but hijacks the pause button
	private void showTutorial()
	{
		tutorialActive = true;
		// The pause button is reused as the tutorial's play button, showing the play sprite.
		// unPauseGame in newGame switches it back.
		pause.sprite = Resources.Load<Sprite>("Sprites/play_sprite");
		tutorialSprite.renderer.enabled = true;
		pause.renderer.enabled = true;
		
		endlessLevelSelectActive = false;
		gameTypeChoiceActive = false;
		
		periodicType.renderer.enabled = false;
		endlessType.renderer.enabled = false;
		backIcon.renderer.enabled = false;
	}
	
	//intializes the game with atom data and also sets up the UI
	public void newGame()
	{		
		// Periodic always restarts from Hydrogen. Endless resets the level counters to the chosen
		// level, because nextLevel advances them.
		if(currentType == GameType.Periodic)
		{
			currentAtom = 0;
			hiscoreDisplay.text = "" + periodicHighScore;
		}
		else if(currentType == GameType.Endless)
		{
			// Random.Range with int arguments excludes its upper bound, so level N draws an atom of
			// period N: level 1 draws index 0 or 1 (Hydrogen or Helium) and level 7 draws 86 to 117,
			// the last atom. chosenLevel must be 1 to 7, because chosenLevel-1 and chosenLevel both
			// index the eight-entry boundary table.
			currentAtom = Random.Range(levelStartNumbers[chosenLevel-1],levelStartNumbers[chosenLevel]);
			hiscoreDisplay.text = "" + endlessHighScore;
			playedAtCurrentLevel = 0;
			currentLevel = chosenLevel;
		}

		score = 0;
		// Integer division gives the time per electron a step size. Indexes 0 to 49 get 5 seconds
		// per electron, 50 to 99 get 4, and 100 and up get 3. For example, Carbon (index 5, 6
		// electrons) gets 5*6 = 30 seconds, and Tin (index 49, 50 electrons) gets 250. This only
		// sets the first atom of a game; nextLevel uses a different formula.
		gameTime = (5-currentAtom/50) * atoms[currentAtom].getTotalElectrons();
		scoreDisplay.text = "" + 0;

		unPauseGame();
		
		//complicated bit of code designed to turn of every sprite thats automated sitting on game screens
		for(int ii = 0; ii < 7; ii++)
		{
			endlessLevels[ii].renderer.enabled = false;
		}
		tutorialActive = false;
		tutorialSprite.renderer.enabled = false;
		endlessLevelSelectActive = false;
		gameTypeChoiceActive = false;
		periodicType.renderer.enabled = false;
		endlessType.renderer.enabled = false;
		leaderboardIcon.renderer.enabled = false;
		highScoreDisplay.enabled = false;
		firstScoreDisplay.enabled = false;
		secondScoreDisplay.enabled = false;
		backIcon.renderer.enabled = false;
		refresh.renderer.enabled = false;
		
		banner.renderer.enabled = true;
		pause.renderer.enabled = true;
		scoreDisplay.enabled = true;
		timeDisplay.enabled = true;
		hiscoreDisplay.enabled = true;
		hiscoreIcon.renderer.enabled = true;
		scoreIcon.renderer.enabled = true;
		timerIcon.renderer.enabled = true;
		youWinDisplay.enabled = false;
		
		// Puts the high-score icon back under the banner, because game over moves it to the
		// centre.
		hiscoreIconTransform.position = new Vector3(-Screen.width*0.3f, (Screen.height/2) - ((Screen.width/2)/(banner.sprite.bounds.extents.y))* 0.1185f* 1.5f, 1.0f);
		
		//get rid of old game - spawn a new one
		Object.Destroy(currentGame);
		// The game is spawned at the main camera's position, which Start sets to the origin.
		currentGame = (GameObject)Instantiate(Resources.Load("game_start"),GameObject.FindGameObjectWithTag("MainCamera").transform.position,Quaternion.identity);

		gameInProgress = true;
		
		currentGame.GetComponent<Arcade>().StartGame(atoms[currentAtom]);
		
		banner.sprite = Resources.Load<Sprite>(atoms[currentAtom].getBanner());
		
		timePassed = 0;
		// Refreshes the timer text right away, so the first frame shows the full time instead of
		// the previous game's value.
		updateTimer();
		newAd(false);
	}
	
	//method for the next level in gameplay.
	public void nextLevel()
	{
		// currentAtom is the zero-based index of the atom just finished, so each index here is the
		// atomic number minus one. For example, 0 is Hydrogen, 7 is Oxygen, 28 is Copper, 78 is
		// Gold and 91 is Uranium. These run in both game types, since endless mode can land on
		// the same indexes.
		if(currentAtom == 0 && connected)																						//there are a bunch of achievement conditions
		{																														//met here.
			// The success callbacks are empty, so a failed report is not retried.
			PlayGamesPlatform.Instance.IncrementAchievement(cheevoSplash, 1, (bool success) => { });
		}
		else if(currentAtom == 7 && connected)
		{
			PlayGamesPlatform.Instance.IncrementAchievement(cheevoSplash, 1, (bool success) => { });
		}
		else if(currentAtom == 28 && connected)
		{
			PlayGamesPlatform.Instance.IncrementAchievement(cheevoBand, 1, (bool success) => { });
			PlayGamesPlatform.Instance.IncrementAchievement(cheevoFourth, 1, (bool success) => { });
		}
		else if(currentAtom == 29 && connected)
		{
			PlayGamesPlatform.Instance.IncrementAchievement(cheevoBand, 1, (bool success) => { });
		}
		else if(currentAtom == 34 && connected)
		{
			PlayGamesPlatform.Instance.IncrementAchievement(cheevoHeisenberg, 1, (bool success) => { });
		}
		else if(currentAtom == 49 && connected)
		{
			PlayGamesPlatform.Instance.IncrementAchievement(cheevoFourth, 1, (bool success) => { });
		}
		else if(currentAtom == 55 && connected)
		{
			PlayGamesPlatform.Instance.IncrementAchievement(cheevoHeisenberg, 1, (bool success) => { });
		}
		else if(currentAtom == 78 && connected)
		{
			Social.ReportProgress(cheevoMoney, 100.0f, (bool success) => { });
		}
		else if(currentAtom == 87 && connected)
		{
			Social.ReportProgress(cheevoRadioactive, 100.0f, (bool success) => { });
		}
		else if(currentAtom == 89 && connected)
		{
			Social.ReportProgress(cheevoHammer, 100.0f, (bool success) => { });
		}
		else if(currentAtom == 91 && connected)
		{
			Social.ReportProgress(cheevoBomb, 100.0f, (bool success) => { });
		}

		// Remembers the atom just completed so the endless reroll below can avoid repeating it.
		// The achievement checks above also test this pre-increment index, not the next one.
		int previousAtom = currentAtom;
		if(currentType == GameType.Periodic)
		{
			currentAtom++;																										//increment atom if game type is periodic
		}
		else if(currentType == GameType.Endless)
		{
			playedAtCurrentLevel++;																								//increment the played at level int in endless game type.
			// (currentLevel*currentLevel)/2 is integer division, so the atoms needed before moving
			// up are 0 for level 1, 2 for level 2, 4, 8, 12 and 18 for levels 3 to 6. Level 1
			// therefore advances after a single atom. The check against 7 stops currentLevel
			// reaching 8, which would index past the end of levelStartNumbers.
			if(playedAtCurrentLevel >= ((currentLevel*currentLevel)/2) && currentLevel != 7) 									//cap wont allow for it to go to level 8, its not a thing.
			{
				currentLevel++;																									//advance a level
				playedAtCurrentLevel = 0;																						//reset count on current level
			}
			
			// This rerolls until the new atom differs from the one just played. It ends only
			// because each level range holds at least two atoms. After a level change, the old
			// index usually lies outside the new range, so the first draw already ends the loop.
			while(currentAtom == previousAtom)																							//code needs to wait til rand atom doesn't match the previous atom. 
			{
				currentAtom = Random.Range(levelStartNumbers[currentLevel-1],levelStartNumbers[currentLevel]);	//set current atom to a new random one.
			}
		}
		
		// Must run before timePassed is reset below. timeRemaining still holds the value from the
		// last updateTimer call, and the cast truncates it. For example, 7.9 seconds left adds 7
		// points.
		score += ((int)timeRemaining);																							//similar as always to the function below. 
		scoreDisplay.text = score.ToString();
		// The score and the new atom are handed over before gameTime and the timer are reset. The
		// game object receives the atom data by value, because Atom is a struct.
		currentGame.GetComponent<Arcade>().newLevel(atoms[currentAtom]);
		
		// Every atom after the first gets 3 seconds plus 2 per electron. For example, Carbon gets
		// 3 + 2*6 = 15 seconds, against 30 if it opened the game through newGame.
		gameTime = 3 + 2*atoms[currentAtom].getTotalElectrons();
		
		banner.sprite = Resources.Load<Sprite>(atoms[currentAtom].getBanner()); 
		
		timePassed = 0;
		updateTimer();
	}
	
	//method to be called if the user finishes the game in periodic mode
	public void youWin()
	{
		// This is sent without checking connected, unlike the other reports.
		Social.ReportProgress(cheevoGod, 100.0f, (bool success) => { });														//unlock the achievement for finishing the table
		
		scoreDisplay.enabled = false;																							//the following set of instructions just
		timeDisplay.enabled = false;																							//turn off the gui texts that require turning
		hiscoreDisplay.enabled = false;																							//off, and reconfigure a few things, and then
		// Only a score strictly greater than the saved one replaces it, so a tie keeps the old
		// value and shows it in the first slot. The new score is coloured with the last electron
		// colour, and the other line is grey.
		if(score > periodicHighScore)																							//turn on the gui texts that need to be turned
		{																														//on.
			firstScoreDisplay.text = "" + score;
			setTextColour(firstScoreDisplay);
			secondScoreDisplay.text = "" + periodicHighScore;
			secondScoreDisplay.color = new Color(0.756f, 0.756f, 0.756f, 1);
			secondScoreDisplay.font.material.color = new Color(0.756f, 0.756f, 0.756f, 1);
			periodicHighScore = score;
			hiscoreDisplay.text = "" + periodicHighScore;
			PlayerPrefs.SetInt("High Score", periodicHighScore);	
		}
		else
		{
			firstScoreDisplay.text = "" + periodicHighScore;
			firstScoreDisplay.color = new Color(0.756f, 0.756f, 0.756f, 1);
			secondScoreDisplay.text = "" + score;
			setTextColour(secondScoreDisplay);
		}
		
		if(connected)
		{
			Social.ReportScore(score, periodicLeaderboard, (bool success) => { });												//call the leaderboard if connected
		}
		
		gamePaused = false;

		Object.Destroy(currentGame);
		
		youWinDisplay.enabled = true;
		refresh.renderer.enabled = true;
		backIcon.renderer.enabled = true;
		leaderboardIcon.renderer.enabled = true;
		banner.renderer.enabled = false;
		scoreDisplay.enabled = false;
		timeDisplay.enabled = false;
		hiscoreDisplay.enabled = false;
		scoreIcon.renderer.enabled = false;
		timerIcon.renderer.enabled = false;
		pause.renderer.enabled = false;
		highScoreDisplay.enabled = true;
		hiscoreIcon.renderer.enabled = true;
		firstScoreDisplay.enabled = true;
		secondScoreDisplay.enabled = true;
		newTouch = false;
		hiscoreIconTransform.position = new Vector3(0.0f, (-Screen.height/50), 1.0f);		//attempt to centralise the hiscore icon.
		
		// youWin reuses the game-over state, so the same back, restart and leaderboard buttons
		// handle input afterwards.
		gameOverActive = true;																									//stops the game running and runs the game over process.
	}
	
	//like above, this is called when the user loses.
	public void gameOver()
	{
		scoreDisplay.enabled = false;																							//the following set of instructions just
		timeDisplay.enabled = false;																							//turn off the gui texts that require turning
		hiscoreDisplay.enabled = false;																							//off, and reconfigure a few things, and then
		// Each mode keeps its own high score, preference key and leaderboard. currentType decides
		// which set is compared and saved.
		if(currentType == GameType.Periodic)																					//turn on the gui texts that need to be turned
		{																														//on.
			if(score > periodicHighScore)
			{
				firstScoreDisplay.text = "" + score;
				setTextColour(firstScoreDisplay);
				secondScoreDisplay.text = "" + periodicHighScore;
				secondScoreDisplay.color = new Color(0.756f, 0.756f, 0.756f, 1);
				secondScoreDisplay.font.material.color = new Color(0.756f, 0.756f, 0.756f, 1);
				periodicHighScore = score;
				hiscoreDisplay.text = "" + periodicHighScore;
				PlayerPrefs.SetInt("High Score", periodicHighScore);	
			}
			else
			{
				firstScoreDisplay.text = "" + periodicHighScore;
				firstScoreDisplay.color = new Color(0.756f, 0.756f, 0.756f, 1);
				secondScoreDisplay.text = "" + score;
				setTextColour(secondScoreDisplay);
			}
			
			if(connected)
			{
				Social.ReportScore(score, periodicLeaderboard, (bool success) => { });											//call the leaderboard if connected
			}

		}
		else if(currentType == GameType.Endless)
		{
			if(score > endlessHighScore)
			{
				firstScoreDisplay.text = "" + score;
				setTextColour(firstScoreDisplay);
				secondScoreDisplay.text = "" + endlessHighScore;
				secondScoreDisplay.color = new Color(0.756f, 0.756f, 0.756f, 1);
				secondScoreDisplay.font.material.color = new Color(0.756f, 0.756f, 0.756f, 1);
				endlessHighScore = score;
				hiscoreDisplay.text = "" + endlessHighScore;
				PlayerPrefs.SetInt("Endless High Score", endlessHighScore);	
			}
			else
			{
				firstScoreDisplay.text = "" + endlessHighScore;
				firstScoreDisplay.color = new Color(0.756f, 0.756f, 0.756f, 1);
				secondScoreDisplay.text = "" + score;
				setTextColour(secondScoreDisplay);
			}
			
			if(connected)
			{
				Social.ReportScore(score, endlessLeaderboard, (bool success) => { });											//call the leaderboard if connected
			}
		}

		gamePaused = false;
		
		Object.Destroy(currentGame);
		refresh.renderer.enabled = true;
		backIcon.renderer.enabled = true;
		leaderboardIcon.renderer.enabled = true;
		banner.renderer.enabled = false;
		scoreDisplay.enabled = false;
		timeDisplay.enabled = false;
		hiscoreDisplay.enabled = false;
		scoreIcon.renderer.enabled = false;
		timerIcon.renderer.enabled = false;
		pause.renderer.enabled = false;
		highScoreDisplay.enabled = true;
		hiscoreIcon.renderer.enabled = true;
		firstScoreDisplay.enabled = true;
		secondScoreDisplay.enabled = true;
		newTouch = false;
		hiscoreIconTransform.position = new Vector3(0.0f, (-Screen.height/50), 1.0f);		//attempt to centralise the hiscore icon.
		
		gameOverActive = true;																									//stops the game running and runs the game over process.

		// The game-over banner is shown after the screen is rebuilt. Back and restart hide it
		// again.
		deadBannerView.Show();
	}
	
	private void setTextColour(GUIText theText)													//a method that changes a text field colour based on the current colour
	{
		// Colour.Other matches no branch and leaves the text colour as it was.
		if(lastColour == Colour.Red)
		{
			theText.color = new Color(0.902f, 0.302f, 0.302f, 1);
		}
		else if(lastColour == Colour.Blue)
		{
			theText.color = new Color(0.302f, 0.600f, 0.902f, 1);
		}
		else if(lastColour == Colour.Green)
		{
			theText.color = new Color(0.302f, 0.902f, 0.498f, 1);
		}
		else if(lastColour == Colour.Orange)
		{
			theText.color = new Color(1.0F, 0.713f, 0.341f, 1);
		}
		else if(lastColour == Colour.Purple)
		{
			theText.color = new Color(0.6f, 0.302f, 0.902f, 1);
		}
		else if(lastColour == Colour.Yellow)
		{
			theText.color = new Color(1.0F, 0.906f, 0.114f, 1);
		}
	}
	
	private void updateTimer()																	//a method that updates the timer gui text display every frame.
	{
		// Worked example: with gameTime 15 and 4.35 seconds passed, the display reads "10.7". The
		// value can go negative, and this method does not end the game.
		timeRemaining = gameTime - timePassed;													//gets the time remaining
		timeString = timeRemaining.ToString("F1");												//formats it to 1 decimal place string
		
		// Writes the text only when the one-decimal string changes, which avoids rebuilding the
		// GUIText mesh every frame.
		if(timeString != timeDisplay.text)														//make sure this aint updated every frame, only when it has changed though
		{
			timeDisplay.text = timeString;														//sets the text to the string
		}
	}
	
	/// <summary>
	/// Returns to the start screen and resets to the first periodic atom. Hydrogen has 1 electron,
	/// so gameTime becomes 5.
	/// </summary>
	public void endGame()																		//a method that resets the game when its no longer in progress for some reason
	{
		startScreen();																			//call start screen game functions
		Object.Destroy(currentGame);															//get rid of any existing game
		score = 0;																				//reset score
		currentAtom = 0;																		//set atom back to H
		gameTime = 5*atoms[currentAtom].getTotalElectrons();									//set game time back to the first atom in periodic
		scoreDisplay.text = score.ToString();													//sets the score text display back to 0
	}
	
	private void pauseGame()																	//set of instructions for pausing the game
	{
		pauseBannerView.Show();																	//shows a google play ad banner
		gamePaused = true;																		//flags the game as paused
		pause.sprite = Resources.Load<Sprite>("Sprites/play_sprite");							//switch the pause button to a play button
		refresh.renderer.enabled = true;														//this one..
		backIcon.renderer.enabled = true;														//this one.. and so on is all about turning on and off the 
		continueDisplay.enabled = true;															//appropriate gui texts and sprite graphics as per design doc 
		screenFade.renderer.enabled = true;
		// Score, timer and high-score text are dimmed to 20% alpha, and a 70% black overlay covers
		// the game. Unpausing restores full alpha.
		scoreDisplay.material.color = new Color(scoreDisplay.material.color.r, scoreDisplay.material.color.g, scoreDisplay.material.color.b, 0.2f);
		timeDisplay.material.color = new Color(scoreDisplay.material.color.r, scoreDisplay.material.color.g, scoreDisplay.material.color.b, 0.2f);
		hiscoreDisplay.material.color = new Color(scoreDisplay.material.color.r, scoreDisplay.material.color.g, scoreDisplay.material.color.b, 0.2f);
		screenFadeAlpha = 0.7f;
		screenFade.renderer.material.color = new Color(screenFade.renderer.material.color.r, screenFade.renderer.material.color.g, screenFade.renderer.material.color.b, screenFadeAlpha);
	}
	
	private void unPauseGame()																	//set of instructions for the desired behaviour.. 
	{
		// Every unpause throws away and reloads the pause banner. newGame calls this too, so each
		// new game requests a pause ad as well as the game-over ad it loads itself.
		newAd(true);																			//makes sure a new ad is loaded ready for when the pause button is pressed
		gamePaused = false;																		//flags the game is not paused
		pause.sprite = Resources.Load<Sprite>("Sprites/pause_sprite");							//switch the play button to a pause button
		// The sprite has just been swapped, so its scale is recomputed from the new sprite's
		// bounds to keep the button at 15% of the screen width.
		pauseTransform.localScale = new Vector3((Screen.width/2)/pause.sprite.bounds.extents.x*0.15f, (Screen.width/2)/pause.sprite.bounds.extents.y*0.15f, 1.0f);
		refresh.renderer.enabled = false;														//this one and all of the below sets of instructions turns on and off gui texts and sprite graphics
		backIcon.renderer.enabled = false;														//and relevant animations where needed.
		continueDisplay.enabled = false;
		screenFade.renderer.enabled = false;
		screenFadeAlpha = 1.0f;
		scoreDisplay.material.color = new Color(scoreDisplay.material.color.r, scoreDisplay.material.color.g, scoreDisplay.material.color.b, 1.0f);
		timeDisplay.material.color = new Color(scoreDisplay.material.color.r, scoreDisplay.material.color.g, scoreDisplay.material.color.b, 1.0f);
		hiscoreDisplay.material.color = new Color(scoreDisplay.material.color.r, scoreDisplay.material.color.g, scoreDisplay.material.color.b, 1.0f);
	}
	
	//generic method for fading the screen to black
	public void enableFadeSprite()
	{
		screenFade.renderer.enabled = true;
	}
	
	//generic method for hiding the fadescreen when it might not be black.
	public void disableFadeSprite()
	{
		screenFade.renderer.enabled = false;
	}
	
	//method to check if the screen is completely black yet
	public bool fadeOut()
	{
		// fadeLoad measures how long this fade has been running. Outside a game, the screen does
		// not start darkening until 0.2 seconds have passed, which leaves the button pop visible.
		// During a game, it darkens at once.
		fadeLoad += Time.deltaTime;
		
		if(fadeLoad >= 0.2f)
		{
			readyToFade = true;
		}
		
		if(gameInProgress || readyToFade)
		{
			enableFadeSprite();
			// Alpha rises by 10 per second, so a fade from clear takes about 0.1 seconds.
			screenFadeAlpha += Time.deltaTime*10.0f;
			// The clamp is required, because completion below is tested with an exact equality
			// against 1.
			if(screenFadeAlpha > 1)
			{
				screenFadeAlpha = 1;
			}
			
			screenFade.renderer.material.color = new Color(screenFade.renderer.material.color.r, screenFade.renderer.material.color.b, screenFade.renderer.material.color.g, screenFadeAlpha);
			if(gameInProgress)
			{
				scoreDisplay.material.color = new Color(scoreDisplay.material.color.r, scoreDisplay.material.color.g, scoreDisplay.material.color.b, 1.0f - screenFadeAlpha);
				timeDisplay.material.color = new Color(scoreDisplay.material.color.r, scoreDisplay.material.color.g, scoreDisplay.material.color.b, 1.0f - screenFadeAlpha);
				hiscoreDisplay.material.color = new Color(scoreDisplay.material.color.r, scoreDisplay.material.color.g, scoreDisplay.material.color.b, 1.0f - screenFadeAlpha);
			}
			
			else if(optionsToCredits || optionsToMenu || typeSelectToMenu || typeSelectToLevelSelect || levelSelectToGame || levelSelectToTypeSelect || typeSelectToGame)
			{
				optionsDisplay.material.color = new Color(optionsDisplay.material.color.r, optionsDisplay.material.color.g, optionsDisplay.material.color.b, 1.0f - screenFadeAlpha);
				optionsSoundDisplay.material.color = new Color(optionsSoundDisplay.material.color.r, optionsSoundDisplay.material.color.g, optionsSoundDisplay.material.color.b, 1.0f - screenFadeAlpha);
				optionsTutorialDisplay.material.color = new Color(optionsTutorialDisplay.material.color.r, optionsTutorialDisplay.material.color.g, optionsTutorialDisplay.material.color.b, 1.0f - screenFadeAlpha);
				optionsLoginDisplay.material.color = new Color(optionsLoginDisplay.material.color.r, optionsLoginDisplay.material.color.g, optionsLoginDisplay.material.color.b, 1.0f - screenFadeAlpha);
				backIcon.material.color = new Color(backIcon.material.color.r, backIcon.material.color.g, backIcon.material.color.b, 1.0f - screenFadeAlpha);
			}
		}
		
		// Completion resets readyToFade and fadeLoad so the next fade starts its 0.2 second delay
		// again.
		if(screenFadeAlpha == 1)
		{
			readyToFade = false;
			fadeLoad = 0;
			return true;
		}
		return false;
	}
	
	//method to check if the screen is completely gone yet
	public bool fadeIn()
	{
		enableFadeSprite();
		// Same rate as fadeOut. The clamp to 0 is what lets the exact equality test below succeed.
		screenFadeAlpha -= Time.deltaTime*10.0f;
		if(screenFadeAlpha < 0)
		{
			screenFadeAlpha = 0;
		}
		
		screenFade.renderer.material.color = new Color(screenFade.renderer.material.color.r, screenFade.renderer.material.color.b, screenFade.renderer.material.color.g, screenFadeAlpha);
		
			if(gameInProgress)
			{
				scoreDisplay.material.color = new Color(scoreDisplay.material.color.r, scoreDisplay.material.color.g, scoreDisplay.material.color.b, 1.0f - screenFadeAlpha);
				timeDisplay.material.color = new Color(scoreDisplay.material.color.r, scoreDisplay.material.color.g, scoreDisplay.material.color.b, 1.0f - screenFadeAlpha);
				hiscoreDisplay.material.color = new Color(scoreDisplay.material.color.r, scoreDisplay.material.color.g, scoreDisplay.material.color.b, 1.0f - screenFadeAlpha);
			}
			else if(optionsActive)
			{
				optionsDisplay.material.color = new Color(optionsDisplay.material.color.r, optionsDisplay.material.color.g, optionsDisplay.material.color.b, 1.0f - screenFadeAlpha);
				optionsSoundDisplay.material.color = new Color(optionsSoundDisplay.material.color.r, optionsSoundDisplay.material.color.g, optionsSoundDisplay.material.color.b, 1.0f - screenFadeAlpha);
				optionsTutorialDisplay.material.color = new Color(optionsTutorialDisplay.material.color.r, optionsTutorialDisplay.material.color.g, optionsTutorialDisplay.material.color.b, 1.0f - screenFadeAlpha);
				optionsLoginDisplay.material.color = new Color(optionsLoginDisplay.material.color.r, optionsLoginDisplay.material.color.g, optionsLoginDisplay.material.color.b, 1.0f - screenFadeAlpha);
			}
			
			// The back icon is faded back in only on screens that show it.
			if(creditsActive || gameInProgress || optionsActive || gameTypeChoiceActive || endlessLevelSelectActive)
			{
				backIcon.material.color = new Color(backIcon.material.color.r, backIcon.material.color.g, backIcon.material.color.b, 1.0f - screenFadeAlpha);
			}
		
		if(screenFadeAlpha == 0)
		{
			return true;
		}
		return false;
	}
	
	public void stopTheTimer()
	{
		stopTimer = true;
	}
	
	public void startTheTimer()
	{
		stopTimer = false;
	}

	/// <summary>
	/// true rebuilds the pause banner, and false rebuilds the game-over banner. The old view is
	/// destroyed before the field is replaced, and the new one stays hidden until pauseGame or
	/// gameOver shows it.
	/// </summary>
	public void newAd(bool pauseBanner)
	{
		if(pauseBanner)
		{
			pauseBannerView.Destroy();																							//wasted effort to try and hide ad when menu opens up
			pauseBannerView = new BannerView("ADMOB_BANNER_UNIT_ID", pauseSizeAd, AdPosition.Top);
			pauseBannerView.Hide();																					//hide until later, cant have it pop up with the logo
			request = new AdRequest.Builder().Build();
			pauseBannerView.LoadAd(request);
			pauseBannerView.Hide();
		}
		else
		{
			deadBannerView.Destroy();																							//wasted effort to try and hide ad when menu opens up
			deadBannerView = new BannerView("ADMOB_BANNER_UNIT_ID", deadSizeAd, AdPosition.Top);
			deadBannerView.Hide();																					//hide until later, cant have it pop up with the logo
			request = new AdRequest.Builder().Build();
			deadBannerView.LoadAd(request);
			deadBannerView.Hide();
		}
	}
	
	public void resizeUI()																						//this method resizes all the gui elements, and makes sure they stay
	{																											//revolved around screen size.
		bannerTransform.position = new Vector3(-Screen.width/2, (Screen.height/2), 1.0f);
		// Dividing half the screen width by the sprite's half-width makes the sprite exactly
		// screen-wide. The factor then scales from there. For example, 0.15 on a 1080 wide screen
		// gives 162 px. The banner's height factor 0.1185 is reused below to place the icons under
		// it.
		bannerTransform.localScale = new Vector3((Screen.width/2)/banner.sprite.bounds.extents.x, (Screen.width/2)/(banner.sprite.bounds.extents.y)*0.1185f, 1.0f);
		
		periodicTypeTransform.position = new Vector3(0.0f, -(Screen.height/4), 1.0f);
		periodicTypeTransform.localScale = new Vector3((Screen.width/2)/(periodicType.sprite.bounds.extents.x), (Screen.width/2)/(periodicType.sprite.bounds.extents.y)*0.237f, 1.0f);
		
		endlessTypeTransform.position = new Vector3(0.0f, (Screen.height/4), 1.0f);
		endlessTypeTransform.localScale = new Vector3((Screen.width/2)/(endlessType.sprite.bounds.extents.x), (Screen.width/2)/(endlessType.sprite.bounds.extents.y)*0.237f, 1.0f);
		
		logoTransform.localScale = new Vector3((Screen.width/2)/logo.sprite.bounds.extents.x, (Screen.width/2)/(logo.sprite.bounds.extents.y)*0.25f, 1.0f);

		introLogoTransform.localScale = new Vector3((Screen.width/2)/introLogo.sprite.bounds.extents.x * 0.5f, (Screen.width/2)/(introLogo.sprite.bounds.extents.y) * 0.5f, 1.0f);
		
		pauseTransform.position = new Vector3((Screen.width/2) - (Screen.width/10), (-Screen.height/2) + (Screen.width/10), 1.0f);
		pauseTransform.localScale = new Vector3((Screen.width/2)/pause.sprite.bounds.extents.x*0.15f, (Screen.width/2)/pause.sprite.bounds.extents.y*0.15f, 1.0f);
		
		refreshTransform.position = new Vector3(0.0f, (-Screen.height/2) + (Screen.width/10), 1.0f);
		refreshTransform.localScale = new Vector3((Screen.width/2)/refresh.sprite.bounds.extents.x*0.15f, (Screen.width/2)/refresh.sprite.bounds.extents.y*0.15f, 1.0f);
		
		backIconTransform.position = new Vector3((-Screen.width/2) + (Screen.width/10), (-Screen.height/2) + (Screen.width/10), 1.0f);
		backIconTransform.localScale = new Vector3((Screen.width/2)/backIcon.sprite.bounds.extents.x*0.15f, (Screen.width/2)/backIcon.sprite.bounds.extents.y*0.15f, 1.0f);
		
		logoTwoTransform.position = new Vector3(0, -Screen.height*0.4f, 1.0f);
		logoTwoTransform.localScale = new Vector3((Screen.width/2)/logoTwo.sprite.bounds.extents.x*0.3f, (Screen.width/2)/logoTwo.sprite.bounds.extents.y*0.3f*0.175f, 1.0f);
		

		// Icons sit one and a half banner heights below the top edge, at 30% of the width left and
		// right of centre. The timer icon is centred.
		hiscoreIconTransform.position = new Vector3(-Screen.width*0.3f, (Screen.height/2) - ((Screen.width/2)/(banner.sprite.bounds.extents.y))* 0.1185f* 1.5f, 1.0f);
		hiscoreIconTransform.localScale = new Vector3((Screen.width/2)/hiscoreIcon.sprite.bounds.extents.x*0.1f, (Screen.width/2)/hiscoreIcon.sprite.bounds.extents.y*0.1f, 1.0f);
		scoreIconTransform.position = new Vector3(Screen.width*0.3f, (Screen.height/2) - ((Screen.width/2)/(banner.sprite.bounds.extents.y))* 0.1185f* 1.5f, 1.0f);
		scoreIconTransform.localScale = new Vector3((Screen.width/2)/scoreIcon.sprite.bounds.extents.x*0.1f, (Screen.width/2)/scoreIcon.sprite.bounds.extents.y*0.1f, 1.0f);
		timerIconTransform.position = new Vector3(0, (Screen.height/2) - ((Screen.width/2)/(banner.sprite.bounds.extents.y))* 0.1185f* 1.5f, 1.0f);
		timerIconTransform.localScale = new Vector3((Screen.width/2)/timerIcon.sprite.bounds.extents.x*0.1f, (Screen.width/2)/timerIcon.sprite.bounds.extents.y*0.1f, 1.0f);
		
		// The level buttons are spaced by 30% of the width in both directions, matching the touch
		// grid in Update.
		endlessLevelsTransform[0].position = new Vector3(0,Screen.width*0.3f,1);
		endlessLevelsTransform[1].position = new Vector3(-Screen.width*0.3f, 0, 1);
		endlessLevelsTransform[2].position = new Vector3(0, 0, 1);
		endlessLevelsTransform[3].position = new Vector3(Screen.width*0.3f, 0, 1);
		endlessLevelsTransform[4].position = new Vector3(-Screen.width*0.3f, -Screen.width*0.3f, 1);
		endlessLevelsTransform[5].position = new Vector3(0, -Screen.width*0.3f, 1);
		endlessLevelsTransform[6].position = new Vector3(Screen.width*0.3f, -Screen.width*0.3f, 1);
		
		endlessLevelsTransform[0].localScale = new Vector3((Screen.width/2)/endlessLevels[0].sprite.bounds.extents.x*0.15f, (Screen.width/2)/endlessLevels[0].sprite.bounds.extents.y*0.15f, 1.0f);
		endlessLevelsTransform[1].localScale = new Vector3((Screen.width/2)/endlessLevels[1].sprite.bounds.extents.x*0.15f, (Screen.width/2)/endlessLevels[1].sprite.bounds.extents.y*0.15f, 1.0f);
		endlessLevelsTransform[2].localScale = new Vector3((Screen.width/2)/endlessLevels[2].sprite.bounds.extents.x*0.15f, (Screen.width/2)/endlessLevels[2].sprite.bounds.extents.y*0.15f, 1.0f);
		endlessLevelsTransform[3].localScale = new Vector3((Screen.width/2)/endlessLevels[3].sprite.bounds.extents.x*0.15f, (Screen.width/2)/endlessLevels[3].sprite.bounds.extents.y*0.15f, 1.0f);
		endlessLevelsTransform[4].localScale = new Vector3((Screen.width/2)/endlessLevels[4].sprite.bounds.extents.x*0.15f, (Screen.width/2)/endlessLevels[4].sprite.bounds.extents.y*0.15f, 1.0f);
		endlessLevelsTransform[5].localScale = new Vector3((Screen.width/2)/endlessLevels[5].sprite.bounds.extents.x*0.15f, (Screen.width/2)/endlessLevels[5].sprite.bounds.extents.y*0.15f, 1.0f);
		endlessLevelsTransform[6].localScale = new Vector3((Screen.width/2)/endlessLevels[6].sprite.bounds.extents.x*0.15f, (Screen.width/2)/endlessLevels[6].sprite.bounds.extents.y*0.15f, 1.0f);
		
		// GUIText positions are in viewport units from 0 to 1, so the banner height in pixels is
		// divided by the screen height before it is subtracted from the top.
		scoreTransform.position = new Vector3(scoreTransform.position.x, 1 - bannerTransform.localScale.y/Screen.height*2.5f, 0);
		scoreDisplay.fontSize = Screen.height/16;
		timeTransform.position = new Vector3(timeTransform.position.x, 1 - bannerTransform.localScale.y/Screen.height*2.5f, 0);
		timeDisplay.fontSize = Screen.height/18;
		hiscoreTransform.position = new Vector3(hiscoreTransform.position.x, 1 - bannerTransform.localScale.y/Screen.height*2.5f, 0);
		hiscoreDisplay.fontSize = Screen.height/16;	
		
		// Scaled to a hundred times the screen size so the overlay covers the view on any aspect
		// ratio.
		screenFadeTransform.localScale = new Vector3((Screen.width)*100, (Screen.height)*100, 1.0f);
		screenFade.renderer.material.color = new Color(screenFade.renderer.material.color.r, screenFade.renderer.material.color.g, screenFade.renderer.material.color.b, screenFadeAlpha);
		
		leaderboardIconTransform.position = new Vector3((Screen.width/2) - (Screen.width/10), (-Screen.height/2) + (Screen.width/10), 1.0f);
		leaderboardIconTransform.localScale = new Vector3((Screen.width/2)/leaderboardIcon.sprite.bounds.extents.x*0.15f, (Screen.width/2)/leaderboardIcon.sprite.bounds.extents.y*0.15f, 1.0f);
		
		menu_ArcadeTransform.localScale = new Vector3((Screen.width/2)/menu_Arcade.sprite.bounds.extents.x*0.2f, (Screen.width/2)/menu_Arcade.sprite.bounds.extents.y*0.2f, 1.0f);
		menu_OptionsTransform.position =  new Vector3(0, -(Screen.height/10) * 2, 1.0f);
		menu_OptionsTransform.localScale = new Vector3((Screen.width/2)/menu_Options.sprite.bounds.extents.x*0.2f, (Screen.width/2)/menu_Options.sprite.bounds.extents.y*0.2f, 1.0f);
		menu_LeaderboardsTransform.position =  new Vector3(-(Screen.width/10) * 3, -(Screen.height/10) * 2, 1.0f);
		menu_LeaderboardsTransform.localScale = new Vector3((Screen.width/2)/menu_Leaderboards.sprite.bounds.extents.x*0.2f, (Screen.width/2)/menu_Leaderboards.sprite.bounds.extents.y*0.2f, 1.0f);
		menu_AchievementsTransform.position =  new Vector3((Screen.width/10) * 3, -(Screen.height/10) * 2, 1.0f);
		menu_AchievementsTransform.localScale = new Vector3((Screen.width/2)/menu_Achievements.sprite.bounds.extents.x*0.2f, (Screen.width/2)/menu_Arcade.sprite.bounds.extents.y*0.2f, 1.0f);
		

		options_SoundToggleTransform.position =  new Vector3((Screen.width/5), (Screen.height/10) * 2, 1.0f);
		options_SoundToggleTransform.localScale = new Vector3((Screen.width/2)/options_SoundToggle.sprite.bounds.extents.x*0.15f, (Screen.width/2)/options_SoundToggle.sprite.bounds.extents.y*0.15f, 1.0f);
		options_TutorialToggleTransform.position =  new Vector3((Screen.width/5), (Screen.height/10) * 1, 1.0f);
		options_TutorialToggleTransform.localScale = new Vector3((Screen.width/2)/options_TutorialToggle.sprite.bounds.extents.x*0.15f, (Screen.width/2)/options_TutorialToggle.sprite.bounds.extents.y*0.15f, 1.0f);
		options_LoginToggleTransform.position =  new Vector3((Screen.width/5), (Screen.height/10) * 0, 1.0f);
		options_LoginToggleTransform.localScale = new Vector3((Screen.width/2)/options_LoginToggle.sprite.bounds.extents.x*0.15f, (Screen.width/2)/options_LoginToggle.sprite.bounds.extents.y*0.15f, 1.0f);
		options_CreditsTransform.position =  new Vector3(0, -Screen.width/10*3.5f, 1.0f);
		options_CreditsTransform.localScale = new Vector3((Screen.width/2)/options_Credits.sprite.bounds.extents.x*0.4f, (Screen.width/2)/options_Credits.sprite.bounds.extents.y*0.4f, 1.0f);
		
		creditsTransform.localScale = new Vector3((Screen.width/2)/credits.sprite.bounds.extents.x, (Screen.width/2)/credits.sprite.bounds.extents.y*1.33f, 1.0f);
		
		tutorialSpriteTransform.position = new Vector3(0, Screen.height/2, 1.0f);
		tutorialSpriteTransform.localScale = new Vector3((Screen.width/2)/tutorialSprite.sprite.bounds.extents.x*1.0f, (Screen.width/2)/tutorialSprite.sprite.bounds.extents.y*1.778f, 1.0f);
		
		// Starts half a screen right of centre, off screen. startScreen moves it further out to
		// 1.25 widths before the slide brings it in.
		atomPlayStoreLinkTransform.position = new Vector3(Screen.width/2, -Screen.height/10, 1.0f);
		atomPlayStoreLinkTransform.localScale = new Vector3((Screen.width/2)/atomPlayStoreLink.sprite.bounds.extents.x*1.0f, (Screen.width/2)/atomPlayStoreLink.sprite.bounds.extents.y*0.25f, 1.0f);
		
		continueDisplay.fontSize = Screen.height/21;
		tapToPlayDisplay.fontSize = Screen.height/18;
		highScoreDisplay.fontSize = Screen.height/21;
		firstScoreDisplay.fontSize = Screen.height/13;
		secondScoreDisplay.fontSize = Screen.height/18;
		optionsDisplay.fontSize = Screen.height/13;
		optionsSoundDisplay.fontSize = Screen.height/18;
		optionsTutorialDisplay.fontSize = Screen.height/18;
		optionsLoginDisplay.fontSize = Screen.height/18;
		youWinDisplay.fontSize = Screen.height/13;
	}
	
	//some basic getters + setters for fields likely to be needed outside of the class
	public GameType getGameType()
	{
		return currentType;
	}
	
	public bool getPaused()
	{
		return gamePaused;
	}
	
	public bool getNewTouch()
	{
		return newTouch;
	}
	
	public void setNewTouch()
	{
		newTouch = false;
	}
	
	public void setLastColour(Colour theColour)
	{
		lastColour = theColour;
	}
	
	public void increaseScore(int amount)
	{
		score += amount;
		scoreDisplay.text = score.ToString();
		
		//this code deals with the incremental style achievements
		if(connected && score >= 100)
		{
			Social.ReportProgress(cheevo100, 100.0f, (bool success) => { });
		}
		
		if(connected && score >= 500)
		{
			Social.ReportProgress(cheevo500, 100.0f, (bool success) => { });
		}
		
		if(connected && score >= 1000)
		{
			Social.ReportProgress(cheevo1000, 100.0f, (bool success) => { });
		}
	}
	
	private void optionsToggleOn(SpriteRenderer theSprite)
	{
		theSprite.sprite = Resources.Load<Sprite>("Sprites/electron_gre");
	}
	
	private void optionsToggleOff(SpriteRenderer theSprite)
	{
		theSprite.sprite = Resources.Load<Sprite>("Sprites/electron_red");
	}
	
	private void muteGame()
	{
		AudioListener.volume = 0.0f;
	}
	
	private void unmuteGame()
	{
		// Unmuting restores half volume, not full.
		AudioListener.volume = 0.5f;
	}
	
	public void playGameOverSound()
	{
		gameOverSound.Play();
	}
	
	private void playPauseSound()
	{
		pauseSound.Play();
	}
	
	public void playMenuSound()
	{
		menuSound.Play();
	}
	
	public float getGameTime()
	{
		return gameTime;
	}
	
	public float getTimePassed()
	{
		return timePassed;
	}
	
	/// <summary>
	/// false unlocks the "twice" achievement and true unlocks the "thrice" one. Nothing is reported
	/// while not signed in.
	/// </summary>
	public void unlockCheevo(bool thrice)
	{
		if(connected)
		{
			if(!thrice)
			{
				Social.ReportProgress(cheevoTwice, 100.0f, (bool success) => { });
			}
			else
			{
				Social.ReportProgress(cheevoThrice, 100.0f, (bool success) => { });
			}
		}
	}
	
	//----------------------------------------ATOM DATA BELOW---------------------------------
	private void setupAtoms()
	{
		Hydrogen.setName("Hydrogen");
		Hydrogen.setNumber(1);
		Hydrogen.setStructure(1,0,0,0,0,0,0);
		// Each atom is added in atomic-number order. The list index must equal number minus one,
		// because the endless boundaries, the achievement indexes and the periodic progression all
		// rely on that.
		atoms.Add(Hydrogen);
		
		Helium.setName("Helium");
		Helium.setNumber(2);
		Helium.setStructure(2,0,0,0,0,0,0);
		atoms.Add(Helium);
		
		Lithium.setName("Lithium");
		Lithium.setNumber(3);
		Lithium.setStructure(2,1,0,0,0,0,0);
		atoms.Add(Lithium);
		
		Beryllium.setName("Beryllium");
		Beryllium.setNumber(4);
		Beryllium.setStructure(2,2,0,0,0,0,0);
		atoms.Add(Beryllium);
		
		Boron.setName("Boron");
		Boron.setNumber(5);
		Boron.setStructure(2,3,0,0,0,0,0);
		atoms.Add(Boron);
		
		Carbon.setName("Carbon");
		Carbon.setNumber(6);
		Carbon.setStructure(2,4,0,0,0,0,0);
		atoms.Add(Carbon);
		
		Nitrogen.setName("Nitrogen");
		Nitrogen.setNumber(7);
		Nitrogen.setStructure(2,5,0,0,0,0,0);
		atoms.Add(Nitrogen);
		
		Oxygen.setName("Oxygen");
		Oxygen.setNumber(8);
		Oxygen.setStructure(2,6,0,0,0,0,0);
		atoms.Add(Oxygen);
		
		Flourine.setName("Flourine");
		Flourine.setNumber(9);
		Flourine.setStructure(2,7,0,0,0,0,0);
		atoms.Add(Flourine);
		
		Neon.setName("Neon");
		Neon.setNumber(10);
		Neon.setStructure(2,8,0,0,0,0,0);
		atoms.Add(Neon);
		
		Sodium.setName("Sodium");
		Sodium.setNumber(11);
		Sodium.setStructure(2,8,1,0,0,0,0);
		atoms.Add(Sodium);

		Magnesium.setName("Magnesium");
		Magnesium.setNumber(12);
		Magnesium.setStructure(2,8,2,0,0,0,0);
		atoms.Add(Magnesium);

		Aluminium.setName("Aluminium");
		Aluminium.setNumber(13);
		Aluminium.setStructure(2,8,3,0,0,0,0);
		atoms.Add(Aluminium);

		Silicon.setName("Silicon");
		Silicon.setNumber(14);
		Silicon.setStructure(2,8,4,0,0,0,0);
		atoms.Add(Silicon);

		Phosphorus.setName("Phosphorus");
		Phosphorus.setNumber(15);
		Phosphorus.setStructure(2,8,5,0,0,0,0);
		atoms.Add(Phosphorus);

		Sulphur.setName("Sulphur");
		Sulphur.setNumber(16);
		Sulphur.setStructure(2,8,6,0,0,0,0);
		atoms.Add(Sulphur);

		Chlorine.setName("Chlorine");
		Chlorine.setNumber(17);
		Chlorine.setStructure(2,8,7,0,0,0,0);
		atoms.Add(Chlorine);

		Argon.setName("Argon");
		Argon.setNumber(18);
		Argon.setStructure(2,8,8,0,0,0,0);
		atoms.Add(Argon);

		Potassium.setName("Potassium");
		Potassium.setNumber(19);
		Potassium.setStructure(2,8,8,1,0,0,0);
		atoms.Add(Potassium);

		Calcium.setName("Calcium");
		Calcium.setNumber(20);
		Calcium.setStructure(2,8,8,2,0,0,0);
		atoms.Add(Calcium);

		Scandium.setName("Scandium");
		Scandium.setNumber(21);
		Scandium.setStructure(2,8,9,2,0,0,0);
		atoms.Add(Scandium);

		Titanium.setName("Titanium");
		Titanium.setNumber(22);
		Titanium.setStructure(2,8,10,2,0,0,0);
		atoms.Add(Titanium);

		Vanadium.setName("Vanadium");
		Vanadium.setNumber(23);
		Vanadium.setStructure(2,8,11,2,0,0,0);
		atoms.Add(Vanadium);

		Chromium.setName("Chromium");
		Chromium.setNumber(24);
		Chromium.setStructure(2,8,13,1,0,0,0);
		atoms.Add(Chromium);

		Manganese.setName("Manganese");
		Manganese.setNumber(25);
		Manganese.setStructure(2,8,13,2,0,0,0);
		atoms.Add(Manganese);

		Iron.setName("Iron");
		Iron.setNumber(26);
		Iron.setStructure(2,8,14,2,0,0,0);
		atoms.Add(Iron);

		Cobalt.setName("Cobalt");
		Cobalt.setNumber(27);
		Cobalt.setStructure(2,8,15,2,0,0,0);
		atoms.Add(Cobalt);

		Nickel.setName("Nickel");
		Nickel.setNumber(28);
		Nickel.setStructure(2,8,16,2,0,0,0);
		atoms.Add(Nickel);

		Copper.setName("Copper");
		Copper.setNumber(29);
		Copper.setStructure(2,8,18,1,0,0,0);
		atoms.Add(Copper);

		Zinc.setName("Zinc");
		Zinc.setNumber(30);
		Zinc.setStructure(2,8,18,2,0,0,0);
		atoms.Add(Zinc);

		Gallium.setName("Gallium");
		Gallium.setNumber(31);
		Gallium.setStructure(2,8,18,3,0,0,0);
		atoms.Add(Gallium);

		Germanium.setName("Germanium");
		Germanium.setNumber(32);
		Germanium.setStructure(2,8,18,4,0,0,0);
		atoms.Add(Germanium);

		Arsenic.setName("Arsenic");
		Arsenic.setNumber(33);
		Arsenic.setStructure(2,8,18,5,0,0,0);
		atoms.Add(Arsenic);

		Selenium.setName("Selenium");
		Selenium.setNumber(34);
		Selenium.setStructure(2,8,18,6,0,0,0);
		atoms.Add(Selenium);

		Bromine.setName("Bromine");
		Bromine.setNumber(35);
		Bromine.setStructure(2,8,18,7,0,0,0);
		atoms.Add(Bromine);

		Krypton.setName("Krypton");
		Krypton.setNumber(36);
		Krypton.setStructure(2,8,18,8,0,0,0);
		atoms.Add(Krypton);

		Rubidium.setName("Rubidium");
		Rubidium.setNumber(37);
		Rubidium.setStructure(2,8,18,8,1,0,0);
		atoms.Add(Rubidium);

		Strontium.setName("Strontium");
		Strontium.setNumber(38);
		Strontium.setStructure(2,8,18,8,2,0,0);
		atoms.Add(Strontium);

		Yttrium.setName("Yttrium");
		Yttrium.setNumber(39);
		Yttrium.setStructure(2,8,18,9,2,0,0);
		atoms.Add(Yttrium);

		Zirconium.setName("Zirconium");
		Zirconium.setNumber(40);
		Zirconium.setStructure(2,8,18,10,2,0,0);
		atoms.Add(Zirconium);

		Niobium.setName("Niobium");
		Niobium.setNumber(41);
		Niobium.setStructure(2,8,18,12,1,0,0);
		atoms.Add(Niobium);

		Molybdenum.setName("Molybdenum");
		Molybdenum.setNumber(42);
		Molybdenum.setStructure(2,8,18,13,1,0,0);
		atoms.Add(Molybdenum);

		Technetium.setName("Technetium");
		Technetium.setNumber(43);
		Technetium.setStructure(2,8,18,14,1,0,0);
		atoms.Add(Technetium);

		Ruthenium.setName("Ruthenium");
		Ruthenium.setNumber(44);
		Ruthenium.setStructure(2,8,18,15,1,0,0);
		atoms.Add(Ruthenium);

		Rhodium.setName("Rhodium");
		Rhodium.setNumber(45);
		Rhodium.setStructure(2,8,18,16,1,0,0);
		atoms.Add(Rhodium);

		Palladium.setName("Palladium");
		Palladium.setNumber(46);
		Palladium.setStructure(2,8,18,18,0,0,0);
		atoms.Add(Palladium);

		Silver.setName("Silver");
		Silver.setNumber(47);
		Silver.setStructure(2,8,18,18,1,0,0);
		atoms.Add(Silver);

		Cadmium.setName("Cadmium");
		Cadmium.setNumber(48);
		Cadmium.setStructure(2,8,18,18,2,0,0);
		atoms.Add(Cadmium);

		Indium.setName("Indium");
		Indium.setNumber(49);
		Indium.setStructure(2,8,18,18,3,0,0);
		atoms.Add(Indium);

		Tin.setName("Tin");
		Tin.setNumber(50);
		Tin.setStructure(2,8,18,18,4,0,0);
		atoms.Add(Tin);

		Antimony.setName("Antimony");
		Antimony.setNumber(51);
		Antimony.setStructure(2,8,18,18,5,0,0);
		atoms.Add(Antimony);

		Tellurium.setName("Tellurium");
		Tellurium.setNumber(52);
		Tellurium.setStructure(2,8,18,18,6,0,0);
		atoms.Add(Tellurium);

		Iodine.setName("Iodine");
		Iodine.setNumber(53);
		Iodine.setStructure(2,8,18,18,7,0,0);
		atoms.Add(Iodine);

		Xenon.setName("Xenon");
		Xenon.setNumber(54);
		Xenon.setStructure(2,8,18,18,8,0,0);
		atoms.Add(Xenon);

		Caesium.setName("Caesium");
		Caesium.setNumber(55);
		Caesium.setStructure(2,8,18,18,8,1,0);
		atoms.Add(Caesium);

		Barium.setName("Barium");
		Barium.setNumber(56);
		Barium.setStructure(2,8,18,18,8,2,0);
		atoms.Add(Barium);
		
		Lanthanum.setName("Lanthanum");
		Lanthanum.setNumber(57);
		Lanthanum.setStructure(2,8,18,18,9,2,0);
		atoms.Add(Lanthanum);
		
		Cerium.setName("Cerium");
		Cerium.setNumber(58);
		Cerium.setStructure(2,8,18,19,9,2,0);
		atoms.Add(Cerium);

		Praseodymium.setName("Praseodymium");
		Praseodymium.setNumber(59);
		Praseodymium.setStructure(2,8,18,21,8,2,0);
		atoms.Add(Praseodymium);

		Neodymium.setName("Neodymium");
		Neodymium.setNumber(60);
		Neodymium.setStructure(2,8,18,22,8,2,0);
		atoms.Add(Neodymium);

		Promethium.setName("Promethium");
		Promethium.setNumber(61);
		Promethium.setStructure(2,8,18,23,8,2,0);
		atoms.Add(Promethium);

		Samarium.setName("Samarium");
		Samarium.setNumber(62);
		Samarium.setStructure(2,8,18,24,8,2,0);
		atoms.Add(Samarium);

		Europium.setName("Europium");
		Europium.setNumber(63);
		Europium.setStructure(2,8,18,25,8,2,0);
		atoms.Add(Europium);

		Gadolinium.setName("Gadolinium");
		Gadolinium.setNumber(64);
		Gadolinium.setStructure(2,8,18,25,9,2,0);
		atoms.Add(Gadolinium);

		Terbium.setName("Terbium");
		Terbium.setNumber(65);
		Terbium.setStructure(2,8,18,27,8,2,0);
		atoms.Add(Terbium);

		Dysprosium.setName("Dysprosium");
		Dysprosium.setNumber(66);
		Dysprosium.setStructure(2,8,18,28,8,2,0);
		atoms.Add(Dysprosium);

		Holmium.setName("Holmium");
		Holmium.setNumber(67);
		Holmium.setStructure(2,8,18,29,8,2,0);
		atoms.Add(Holmium);

		Erbium.setName("Erbium");
		Erbium.setNumber(68);
		Erbium.setStructure(2,8,18,30,8,2,0);
		atoms.Add(Erbium);

		Thulium.setName("Thulium");
		Thulium.setNumber(69);
		Thulium.setStructure(2,8,18,31,8,2,0);
		atoms.Add(Thulium);

		Ytterbium.setName("Ytterbium");
		Ytterbium.setNumber(70);
		Ytterbium.setStructure(2,8,18,32,8,2,0);
		atoms.Add(Ytterbium);

		Lutetium.setName("Lutetium");
		Lutetium.setNumber(71);
		Lutetium.setStructure(2,8,18,32,9,2,0);
		atoms.Add(Lutetium);

		Hafnium.setName("Hafnium");
		Hafnium.setNumber(72);
		Hafnium.setStructure(2,8,18,32,10,2,0);
		atoms.Add(Hafnium);

		Tantalum.setName("Tantalum");
		Tantalum.setNumber(73);
		Tantalum.setStructure(2,8,18,32,11,2,0);
		atoms.Add(Tantalum);

		Tungsten.setName("Tungsten");
		Tungsten.setNumber(74);
		Tungsten.setStructure(2,8,18,32,12,2,0);
		atoms.Add(Tungsten);

		Rhenium.setName("Rhenium");
		Rhenium.setNumber(75);
		Rhenium.setStructure(2,8,18,32,13,2,0);
		atoms.Add(Rhenium);

		Osmium.setName("Osmium");
		Osmium.setNumber(76);
		Osmium.setStructure(2,8,18,32,14,2,0);
		atoms.Add(Osmium);

		Iridium.setName("Iridium");
		Iridium.setNumber(77);
		Iridium.setStructure(2,8,18,32,15,2,0);
		atoms.Add(Iridium);

		Platinum.setName("Platinum");
		Platinum.setNumber(78);
		Platinum.setStructure(2,8,18,32,17,1,0);
		atoms.Add(Platinum);

		Gold.setName("Gold");
		Gold.setNumber(79);
		Gold.setStructure(2,8,18,32,18,1,0);
		atoms.Add(Gold);

		Mercury.setName("Mercury");
		Mercury.setNumber(80);
		Mercury.setStructure(2,8,18,32,18,2,0);
		atoms.Add(Mercury);

		Thallium.setName("Thallium");
		Thallium.setNumber(81);
		Thallium.setStructure(2,8,18,32,18,3,0);
		atoms.Add(Thallium);

		Lead.setName("Lead");
		Lead.setNumber(82);
		Lead.setStructure(2,8,18,32,18,4,0);
		atoms.Add(Lead);

		Bismuth.setName("Bismuth");
		Bismuth.setNumber(83);
		Bismuth.setStructure(2,8,18,32,18,5,0);
		atoms.Add(Bismuth);

		Polonium.setName("Polonium");
		Polonium.setNumber(84);
		Polonium.setStructure(2,8,18,32,18,6,0);
		atoms.Add(Polonium);

		Astatine.setName("Astatine");
		Astatine.setNumber(85);
		Astatine.setStructure(2,8,18,32,18,7,0);
		atoms.Add(Astatine);

		Radon.setName("Radon");
		Radon.setNumber(86);
		Radon.setStructure(2,8,18,32,18,8,0);
		atoms.Add(Radon);

		Francium.setName("Francium");
		Francium.setNumber(87);
		Francium.setStructure(2,8,18,32,18,8,1);
		atoms.Add(Francium);

		Radium.setName("Radium");
		Radium.setNumber(88);
		Radium.setStructure(2,8,18,32,18,8,2);
		atoms.Add(Radium);

		Actinium.setName("Actinium");
		Actinium.setNumber(89);
		Actinium.setStructure(2,8,18,32,18,9,2);
		atoms.Add(Actinium);

		Thorium.setName("Thorium");
		Thorium.setNumber(90);
		Thorium.setStructure(2,8,18,32,18,10,2);
		atoms.Add(Thorium);

		Protactinium.setName("Protactinium");
		Protactinium.setNumber(91);
		Protactinium.setStructure(2,8,18,32,20,9,2);
		atoms.Add(Protactinium);

		Uranium.setName("Uranium");
		Uranium.setNumber(92);
		Uranium.setStructure(2,8,18,32,21,9,2);
		atoms.Add(Uranium);

		Neptunium.setName("Neptunium");
		Neptunium.setNumber(93);
		Neptunium.setStructure(2,8,18,32,22,9,2);
		atoms.Add(Neptunium);

		Plutonium.setName("Plutonium");
		Plutonium.setNumber(94);
		Plutonium.setStructure(2,8,18,32,24,8,2);
		atoms.Add(Plutonium);

		Americium.setName("Americium");
		Americium.setNumber(95);
		Americium.setStructure(2,8,18,32,25,8,2);
		atoms.Add(Americium);

		Curium.setName("Curium");
		Curium.setNumber(96);
		Curium.setStructure(2,8,18,32,25,9,2);
		atoms.Add(Curium);

		Berkelium.setName("Berkelium");
		Berkelium.setNumber(97);
		Berkelium.setStructure(2,8,18,32,27,8,2);
		atoms.Add(Berkelium);

		Californium.setName("Californium");
		Californium.setNumber(98);
		Californium.setStructure(2,8,18,32,28,8,2);
		atoms.Add(Californium);

		Einsteinium.setName("Einsteinium");
		Einsteinium.setNumber(99);
		Einsteinium.setStructure(2,8,18,32,29,8,2);
		atoms.Add(Einsteinium);

		Fermium.setName("Fermium");
		Fermium.setNumber(100);
		Fermium.setStructure(2,8,18,32,30,8,2);
		atoms.Add(Fermium);

		Mendelevium.setName("Mendelevium");
		Mendelevium.setNumber(101);
		Mendelevium.setStructure(2,8,18,32,31,8,2);
		atoms.Add(Mendelevium);

		Nobelium.setName("Nobelium");
		Nobelium.setNumber(102);
		Nobelium.setStructure(2,8,18,32,32,8,2);
		atoms.Add(Nobelium);

		Lawrencium.setName("Lawrencium");
		Lawrencium.setNumber(103);
		Lawrencium.setStructure(2,8,18,32,32,9,2);
		atoms.Add(Lawrencium);

		Rutherfordium.setName("Rutherfordium");
		Rutherfordium.setNumber(104);
		Rutherfordium.setStructure(2,8,18,32,32,10,2);
		atoms.Add(Rutherfordium);

		Dubnium.setName("Dubnium");
		Dubnium.setNumber(105);
		Dubnium.setStructure(2,8,18,32,32,11,2);
		atoms.Add(Dubnium);

		Seaborgium.setName("Seaborgium");
		Seaborgium.setNumber(106);
		Seaborgium.setStructure(2,8,18,32,32,12,2);
		atoms.Add(Seaborgium);

		Bohrium.setName("Bohrium");
		Bohrium.setNumber(107);
		Bohrium.setStructure(2,8,18,32,32,13,2);
		atoms.Add(Bohrium);

		Hassium.setName("Hassium");
		Hassium.setNumber(108);
		Hassium.setStructure(2,8,18,32,32,14,2);
		atoms.Add(Hassium);

		Meitnerium.setName("Meitnerium");
		Meitnerium.setNumber(109);
		Meitnerium.setStructure(2,8,18,32,32,15,2);
		atoms.Add(Meitnerium);

		Darmstadtium.setName("Darmstadtium");
		Darmstadtium.setNumber(110);
		Darmstadtium.setStructure(2,8,18,32,32,17,1);
		atoms.Add(Darmstadtium);

		Roentgenium.setName("Roentgenium");
		Roentgenium.setNumber(111);
		Roentgenium.setStructure(2,8,18,32,32,18,1);
		atoms.Add(Roentgenium);

		Copernicium.setName("Copernicium");
		Copernicium.setNumber(112);
		Copernicium.setStructure(2,8,18,32,32,18,2);
		atoms.Add(Copernicium);

		Ununtrium.setName("Ununtrium");
		Ununtrium.setNumber(113);
		Ununtrium.setStructure(2,8,18,32,32,18,3);
		atoms.Add(Ununtrium);

		Flerovium.setName("Flerovium");
		Flerovium.setNumber(114);
		Flerovium.setStructure(2,8,18,32,32,18,4);
		atoms.Add(Flerovium);

		Ununpentium.setName("Ununpentium");
		Ununpentium.setNumber(115);
		Ununpentium.setStructure(2,8,18,32,32,18,5);
		atoms.Add(Ununpentium);

		Livermorium.setName("Livermorium");
		Livermorium.setNumber(116);
		Livermorium.setStructure(2,8,18,32,32,18,6);
		atoms.Add(Livermorium);

		Ununseptium.setName("Ununseptium");
		Ununseptium.setNumber(117);
		Ununseptium.setStructure(2,8,18,32,32,18,7);
		atoms.Add(Ununseptium);

		Ununoctium.setName("Ununoctium");
		Ununoctium.setNumber(118);
		Ununoctium.setStructure(2,8,18,32,32,18,8);
		atoms.Add(Ununoctium);
	}
}
