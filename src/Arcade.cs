using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Runs one atom at a time. It spawns the nucleus, rings and electrons, handles taps, and drives
/// the fade in, play, fade out cycle before moving to the next element or ending the game.
/// </summary>
public class Arcade : MonoBehaviour {
	public  float		OrbitSpeed = 2f;
	public	int			numOfRings;

	private GameObject	nucleus;
	private Nucleus		nucleusScript;
	private Transform	nucleusTransform;

	private GameObject[]electrons;
	private Electron[]	electronScripts;
	private Transform[]	electronTransforms;

	private Tap_Splash	tapSplash;

	private int			ringSpeed;

	private GameObject	rings;
	private GameObject	theCamera;

	private Main.Atom	currentAtom;
	private int			capturedElectrons;
	
	private GameObject	player;
	private Main		playerScript;

	private bool		youHaveDied;

	private List<float>	takenLocTwo;
	private List<float>	takenLocThree;
	private List<float>	takenLocFour;
	private List<float>	takenLocFive;
	private List<float>	takenLocSix;
	private List<float> takenLocSeven;

	public List<Main.Colour> activeColours;
	
	private int			direction;

	private int 		randomAntimatterSpawn;
	
	private bool		fixTheColours = false;
	private bool		fadeOut = false;
	private bool 		fadeIn = false;
	
	// Use this for initialization
	void Start () {
		tapSplash = GameObject.FindGameObjectWithTag("TapSplash").GetComponent<Tap_Splash>();
	}

	/// <summary>
	/// Call once per game. It creates the nucleus and ring objects, which killMe destroys; later
	/// atoms go through newLevel and reuse them.
	/// </summary>
	public void StartGame (Main.Atom theAtom) {
		fadeIn = fadeOut = false;
		//Grabs the camera in the level
		theCamera = GameObject.FindGameObjectWithTag ("MainCamera");

		//Create the colour List
		activeColours = new List<Main.Colour>();

		//Create the Nucleus
		nucleus = (GameObject)Instantiate(Resources.Load("Nucleus"), theCamera.GetComponent<Transform>().position, Quaternion.identity);
		//Get the associated stuff from components
		nucleusTransform = nucleus.GetComponent<Transform>();
		// Z is forced to 0 so the nucleus sits on the same plane as the electrons and rings, not
		// at the camera's depth.
		nucleusTransform.position = new Vector3(nucleus.transform.position.x, nucleus.transform.position.y, 0);
		nucleusScript = nucleus.GetComponent<Nucleus>();
		
		//Create the ring prefab
		rings = (GameObject) Instantiate(Resources.Load("ring_1"), GameObject.FindGameObjectWithTag("MainCamera").transform.position, Quaternion.identity);
		rings.transform.position = new Vector3(nucleus.transform.position.x, nucleus.transform.position.y, 0);
		
		//Setup player lives back to default
		youHaveDied = false;

		//Grab the player's stuff
		player = GameObject.FindGameObjectWithTag ("Player");
		// newLevel below calls playerScript, so this lookup must come first.
		playerScript = player.GetComponent<Main>();
		
		//Create the new level
		newLevel(theAtom);
	}

	/// <summary>
	/// Create visuals of the elements
	/// </summary>
	public void newLevel(Main.Atom theAtom) {
		//Set the nucleus default direction
		direction = -1;

		//Make sure we fix the colours after we load a new level
		fixTheColours = true;
		// Input, timer checks and spinning all wait until fadeIn clears in Update; the timer
		// starts only once the fade has finished.
		fadeIn = true;

		//Turn on the fade from black sprite and stop the timer
		playerScript.enableFadeSprite();
		playerScript.stopTheTimer();
		
		//Sets the captured electrons back to 0 so we know how many we have always captured in the level
		capturedElectrons = 0;
		
		electrons = new GameObject[theAtom.getTotalElectrons()];
		electronScripts = new Electron[theAtom.getTotalElectrons()];
		electronTransforms = new Transform[theAtom.getTotalElectrons()];
		
		//Set current element variables
		currentAtom = theAtom;
		
		//Create visuals of the electrons.
		setupLevel();
		// The colour list is built here, but Update rebuilds it once more through fixTheColours
		// before giving the nucleus its colour.
		setupColourList();
		
		//Nucleus rotation thing to make the camera spin.
		nucleusTransform.Rotate(new Vector3(0,0, direction), 360f + nucleusTransform.rotation.eulerAngles.z);
	}
	
	// Update is called once per frame
	void Update () {
		if(!playerScript.getPaused()) {
			//If the colours need fixing, recreate the list with all the new colours.
			if(fixTheColours && !fadeOut) {
				setupColourList();
				fixTheColours = false;
				
				//Change the nucleus colour
				nucleusScript.setNewColour(activeColours);
			}

			if(!fadeIn) {
				if(!fadeOut) {
					//Input touch
					if(Input.GetKeyDown (KeyCode.Space) || Input.touchCount > 0) {
						// getNewTouch/setNewTouch make one press count once, so a held finger or
						// key does not capture again every frame.
						if(playerScript.getNewTouch ()) {
							playerScript.setNewTouch();
							// Each accepted tap reverses the spin of the nucleus and rings.
							direction *= -1;
							collisionCheck();
							
							if(Input.touchCount > 0) {
								tapSplash.setColour (nucleusScript.getColour());
								tapSplash.setPosition (Input.GetTouch(0).position);
								VibrationManager.Vibrate(10);
							}
						}
					}
					
					//Check if the colour isn't in the colour list. If the colour isn't there, assign a new one.
					if(!nucleusScript.isColourOk(activeColours)) {
						nucleusScript.setNewColour(activeColours);
					}
					
					//I H A V E D I E D
					if(youHaveDied || playerScript.getTimePassed() >= playerScript.getGameTime()) {
						fadeOut = true;
						
						//Turn on the fade from black sprite and stop the timer
						playerScript.enableFadeSprite();
						playerScript.stopTheTimer();
					}
					//If you won the level
					else if(capturedElectrons >= currentAtom.getTotalElectrons()) {
						fadeOut = true;
						
						//Turn on the fade from black sprite and stop the timer
						playerScript.enableFadeSprite();
						playerScript.stopTheTimer();
					}
				}
				else {
					if(playerScript.fadeOut()) {
						// This repeats the death test from when the fade began, so the outcome
						// chosen at fade start decides which branch runs here.
						if(youHaveDied || playerScript.getTimePassed() >= playerScript.getGameTime()) {
							playerScript.setLastColour(nucleusScript.getColour());
							killMe ();
							playerScript.gameOver();
						} else if (currentAtom.getNumber() == 118 && playerScript.getGameType() == Main.GameType.Periodic) {
							killMe ();
							playerScript.youWin();
						} else {
							// Only the electrons are destroyed here. The nucleus and rings carry
							// over and are reused by the next newLevel call.
							prepareForNextLevel();
							playerScript.nextLevel ();
						}
						fadeOut = false;
					}
				}

				//Spin the container thing
				nucleusTransform.Rotate(new Vector3(0,0, direction), 150f * Time.deltaTime);
				
				//Rotate the electrons slightly so it looks all pretty like.
				rotateElectrons();
			}
			else {
				if(playerScript.fadeIn()) {
					fadeIn = false;
					//Turn off the fade from black sprite and start the timer
					playerScript.disableFadeSprite();
					playerScript.startTheTimer();
				}
			}
		}
	}
	
	/// <summary>
	/// Makes the electrons rotate, I guess.
	/// </summary>
	private void rotateElectrons() {
		// Spins each electron about the world origin and removes electrons that have finished
		// their death animation.
		for(int i = 0; i < currentAtom.getTotalElectrons(); i++) {
			if(electrons[i] != null) {
				// The sign alternates by ring, so odd rings turn one way and even rings the other,
				// in degrees per second. Ring 1 gives -65, ring 2 gives +70 and ring 3 gives -75.
				ringSpeed = (int)(Mathf.Pow (-1, electronScripts[i].getRing()) * (60 + electronScripts[i].getRing () * 5));
				
				// lifeLived is restarted at 0 when dying is set, so an electron is destroyed about
				// half a second into its fade.
				if( (electronScripts[i].getLifeLived() >= 0.5f && electronScripts[i].getDying()) ) { //is killed off
					Destroy (electrons[i]);
				}
				else {
					electronTransforms[i].RotateAround(new Vector2(0, 0), new Vector3(0, 0, -1), ringSpeed*Time.deltaTime);
				}
			}
		}
	}

	/// <summary>
	/// Kills all the elements and references
	/// </summary>
	public void killMe() {
		// Nothing is left for Update to act on after this. A new StartGame is needed before play
		// resumes.
		destroyElectrons();
		destroyColourList();
		destroyNucleus();
		destroyRings();
	}
	
	private void prepareForNextLevel() {
		destroyElectrons();
	}

	/// <summary>
	/// Creates the electrons and places them on their rings.
	/// </summary>
	private void setupLevel() {
		// Places electron i on a ring from the cumulative counts in getStructure(). It then shows
		// only the used rings and pulls the camera back to fit them.
		capturedElectrons = 0;
		
		takenLocTwo = new List<float>();
		takenLocThree = new List<float>();
		takenLocFour = new List<float>();
		takenLocFive = new List<float>();
		takenLocSix = new List<float>();
		takenLocSeven = new List<float>();
		
		for(int i = 0; i < currentAtom.getTotalElectrons(); i++) {
			electrons[i] =		(GameObject)Instantiate(Resources.Load("Electron"), Vector3.zero, Quaternion.identity);
			electronScripts[i] = electrons[i].GetComponent<Electron>();
			electronTransforms[i] = electrons[i].GetComponent<Transform>();
			
			//Makes sure no two electrons can orbit in the same spot, in each orbital
			if( i < currentAtom.getStructure()[0] ) {
				// The ring 1 electrons sit on opposite sides at x = +2.1 and x = -2.1, taken from
				// the parity of i.
				electronTransforms[i].position = new Vector2(Mathf.Pow (-1, i) * 2.1f, 0);
				electronScripts[i].setRing (1);
				numOfRings = 1;
			}
			else if( i >= currentAtom.getStructure()[0] && i < currentAtom.getStructure()[1] + currentAtom.getStructure()[0]) {
				numOfRings = 2;
				electronScripts[i].setRing (2);
				
				float slot = 0;
				if(i == currentAtom.getStructure()[0]) {
					// Random.Range with ints excludes the maximum, so this gives slot 0 to 7 on
					// ring 2.
					slot = UnityEngine.Random.Range(0,8);
					takenLocTwo.Add(slot);
				}
				else {
					bool pass = false;
					
					// Redraws until it finds a slot not yet in takenLocTwo. This only ends while a
					// free slot is left, so ring 2 must hold no more than 8 electrons.
					while(!pass) {
						pass = true;
						slot = UnityEngine.Random.Range(0, 8);
						
						for(int j = 0; j < takenLocTwo.Count; j++) {
							if( slot == takenLocTwo[j] ) {
								pass = false;
							}
						}
					}
					
					if(pass) {
						takenLocTwo.Add (slot);
					}
				}
				
				// Each slot is 45 degrees apart at radius 3.3. Slot 3 gives 135 degrees, which is
				// about (-2.33, 2.33).
				double angle = slot * 45 * (Math.PI / 180);
				
				electronTransforms[i].position = new Vector2((float)(3.3 * Math.Cos(angle)), (float)(3.3 * Math.Sin(angle)));
			}
			else if( i >= currentAtom.getStructure()[1] && i < currentAtom.getStructure()[0] + currentAtom.getStructure()[1] + currentAtom.getStructure()[2]) { //ring 3 spawn
				numOfRings = 3;
				electronScripts[i].setRing (3);
				
				float slot = 0;
				if(i == currentAtom.getStructure()[0])  { //first electron
					slot = UnityEngine.Random.Range(0,18);
					takenLocThree.Add (slot);
				}
				else {
					bool pass = false;
					
					while(!pass) {
						pass = true;
						slot = UnityEngine.Random.Range(0, 18);
						
						for(int j = 0; j < takenLocThree.Count; j++) {
							if( slot == takenLocThree[j] ) {
								pass = false;
							}
						}
					}
					
					if(pass) {
						takenLocThree.Add(slot);
					}
				}
				
				// 360 / 18 is integer division, giving 20-degree slots at radius 4.4.
				double angle = slot * (360 / 18) * (Math.PI / 180);
				
				electronTransforms[i].position = new Vector2((float)(4.4 * Math.Cos(angle)), (float)(4.4 * Math.Sin(angle)));
			}
			else if( i >= currentAtom.getStructure()[2] && i < currentAtom.getStructure()[0] + currentAtom.getStructure()[1] + currentAtom.getStructure()[2] + currentAtom.getStructure()[3]) { //ring 4 spawn
				numOfRings = 4;
				electronScripts[i].setRing (4);
				
				float slot = 0;
				if(i == currentAtom.getStructure()[0]) { //first electron
					slot = UnityEngine.Random.Range(0,32);
					takenLocFour.Add (slot);
				}
				else {
					bool pass = false;
					
					while(!pass) {
						pass = true;
						slot = UnityEngine.Random.Range(0, 32);
						
						for(int j = 0; j < takenLocFour.Count; j++) {
							if( slot == takenLocFour[j] ) {
								pass = false;
							}
						}
					}
					
					if(pass) {
						takenLocFour.Add(slot);
					}
				}
				
				// Like the rings before it, this redraws until it finds a free slot among 32.
				double angle = slot * (360.00 / 32) * (Math.PI / 180);
				
				electronTransforms[i].position = new Vector2((float)(5.55 * Math.Cos(angle)), (float)(5.55 * Math.Sin(angle)));
			}
			else if( i >= currentAtom.getStructure()[3] && i < currentAtom.getStructure()[0] + currentAtom.getStructure()[1] + currentAtom.getStructure()[2] + currentAtom.getStructure()[3] + currentAtom.getStructure()[4]) { //ring 5 spawn
				numOfRings = 5;
				electronScripts[i].setRing (5);
				
				float slot = 0;
				if(i == currentAtom.getStructure()[0]) { //first electron
					slot = UnityEngine.Random.Range(0,50);
					takenLocFive.Add (slot);
				}
				else {
					bool pass = false;
					
					while(!pass) {
						pass = true;
						slot = UnityEngine.Random.Range(0, 50);
						
						for(int j = 0; j < takenLocFive.Count; j++) {
							if( slot == takenLocFive[j] ) {
								pass = false;
							}
						}
					}
					
					if(pass) {
						takenLocFive.Add(slot);
					}
				}
				
				double angle = slot * (360.00 / 50) * (Math.PI / 180);
				
				electronTransforms[i].position = new Vector2((float)(6.7 * Math.Cos(angle)), (float)(6.7 * Math.Sin(angle)));
			}
			else if( i >= currentAtom.getStructure()[4] && i < currentAtom.getStructure()[0] + currentAtom.getStructure()[1] + currentAtom.getStructure()[2] + currentAtom.getStructure()[3] + currentAtom.getStructure()[4] + currentAtom.getStructure()[5]) { //ring 6 spawn
				numOfRings = 6;
				electronScripts[i].setRing (6);
				
				float slot = 0;
				if(i == currentAtom.getStructure()[0]) { //first electron
					slot = UnityEngine.Random.Range(0,72);
					takenLocSix.Add (slot);
				}
				else {
					bool pass = false;
					
					while(!pass) {
						pass = true;
						slot = UnityEngine.Random.Range(0, 72);
						
						for(int j = 0; j < takenLocSix.Count; j++) {
							if( slot == takenLocSix[j] ) {
								pass = false;
							}
						}
					}
					
					if(pass) {
						takenLocSix.Add (slot);
					}
				}
				
				// 360.00 / 72 is floating-point division, giving 5-degree slots.
				double angle = slot * (360.00 / 72) * (Math.PI / 180);
				
				electronTransforms[i].position = new Vector2((float)(7.7 * Math.Cos(angle)), (float)(7.7 * Math.Sin(angle)));
			}
			else if( i >= currentAtom.getStructure()[5] && i < currentAtom.getStructure()[0] + currentAtom.getStructure()[1] + currentAtom.getStructure()[2] + currentAtom.getStructure()[3] + currentAtom.getStructure()[4] + currentAtom.getStructure()[5] + currentAtom.getStructure()[6]) { //ring 7 spawn
				numOfRings = 7;
				electronScripts[i].setRing (7);
				
				float slot = 0;
				if(i == currentAtom.getStructure()[0]) { //first electron
					slot = UnityEngine.Random.Range(0,72);
					takenLocSeven.Add (slot);
				}
				else {
					bool pass = false;
					
					while(!pass) {
						pass = true;
						slot = UnityEngine.Random.Range(0, 72);
						
						for(int j = 0; j < takenLocSeven.Count; j++) {
							if( slot == takenLocSeven[j] ) {
								pass = false;
							}
						}
					}
					
					if(pass) {
						takenLocSeven.Add (slot);
					}
				}
				
				double angle = slot * (360.00 / 72) * (Math.PI / 180);
				
				electronTransforms[i].position = new Vector2((float)(8.75 * Math.Cos(angle)), (float)(8.75 * Math.Sin(angle)));
			}
		}
		
		//Manages the rings
		for(int i = 0; i < 7; i++) {
			// All seven ring sprites are turned on first, then those beyond numOfRings are hidden.
			// The ring prefab needs at least 7 SpriteRenderer children.
			rings.GetComponentsInChildren<SpriteRenderer>()[i].renderer.enabled = true;
			
			if(i >= numOfRings) {
				rings.GetComponentsInChildren<SpriteRenderer>()[i].renderer.enabled = false;
			}
		}
		// The camera moves back 4 units for each ring. With 3 rings it sits at z = -16.5.
		theCamera.transform.position = new Vector3(0,0, -4.5f + (-4 * numOfRings));
		
		nucleusScript.resizeArc(numOfRings);
	}

	/// <summary>
	/// Creates the colour list from any electrons on the screen
	/// </summary>
	private void setupColourList() {
		// Gathers the distinct colours of electrons that are still live, leaving out antimatter,
		// so the nucleus is only given a colour that can still be captured.
		destroyColourList();
		
		for(int i = 0; i < currentAtom.getTotalElectrons(); i++) {
			if(electrons[i]!=null) {
				if(!electronScripts[i].getAntimatter()) {
					// Dying electrons have colour Other, so they are kept out of the list.
					bool pass = electronScripts[i].getColour() != Main.Colour.Other;
					for(int j = 0; j < activeColours.Count; j++) {
						if(electronScripts[i].getColour() == activeColours[j]) {
							pass = false;
						}
					}
					if(pass) {
						activeColours.Add (electronScripts[i].getColour());
					}
				}
			}
		}
	}

	/// <summary>
	/// Destructions the colour list.
	/// </summary>
	private void destroyColourList() {
		activeColours.Clear();
	}
	
	private void destroyElectrons() {
		for(int i = 0; i < currentAtom.getTotalElectrons(); i++)
		{
			if(electrons[i] != null) {
				Destroy(electrons[i]);
				Destroy(electronScripts[i]);
				Destroy(electronTransforms[i]);
			}
		}
	}
	
	private void destroyNucleus() {
		Destroy (nucleus);
	}
	
	private void destroyRings() {
		Destroy(rings);
	}
	
	/// <summary>
	/// Destroys the electrons if they are in the colour of the nucleus.
	/// </summary>
	private void collisionCheck() {
		// Captures in one tap score 2, 3 and 4 points in turn. Hitting 2 or 3 captures with one
		// tap unlocks the two achievements.
		int extraPoints = 0;
		for(int i = 0; i < currentAtom.getTotalElectrons(); i++) {
			if(electrons[i] != null) {
				if(electronScripts[i].getColliding()) {
					if(electronScripts[i].getAntimatter()) {
						VibrationManager.Vibrate(50);
						// Touching antimatter does not stop the loop, so matching electrons hit by
						// the same tap still score.
						youHaveDied = true;
						playerScript.playGameOverSound();
					}
					else if(electronScripts[i].getColour() == nucleusScript.getColour()) {
						fixTheColours = true;
						
						playerScript.increaseScore (2 + extraPoints);
						
						// The roll is 0 to 9, so the chance of antimatter is (5 + ring) in 10.
						// Ring 1 gives 6 in 10, and from ring 5 out it always happens.
						randomAntimatterSpawn = UnityEngine.Random.Range(0,10);
						
						// An antimatter electron keeps colliding and stays on screen for 5
						// seconds. Tapping it while it touches the trigger ends the game.
						if(randomAntimatterSpawn <= 4 + electronScripts[i].getRing ()) {
							electronScripts[i].setAntimatter();
							electronScripts[i].playSuck();
						}
						else {
							electronScripts[i].setDying();
							electronScripts[i].playPop();
						}

						capturedElectrons++;

						extraPoints++;
						if(extraPoints == 2) {
							playerScript.unlockCheevo(false);
						}
						else if (extraPoints == 3) {
							playerScript.unlockCheevo(true);
						}
					}
				}
			}
		}
		if(extraPoints > 0) {
			VibrationManager.Vibrate(30);
		}
	}
}
