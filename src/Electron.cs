using UnityEngine;
using System;

/// <summary>
/// A single electron: a random colour, its ring number, the antimatter state, and the fade out
/// before Arcade destroys it.
/// </summary>
public class Electron : MonoBehaviour {
	public	Main.Colour myColour;

	private Main		player;

	private int			myRing;
	private int			randomColour;
	private bool		antimatter;
	private float		lifeLived;

	private bool		colliding;

	private bool		dying;
	private	AudioSource myAudioSource;
	private AudioClip	pop;
	private AudioClip 	suck;
	// Use this for initialization
	void Start () {
		player = GameObject.FindGameObjectWithTag ("Player").GetComponent<Main>();

		antimatter = false;
		setColour();
		colliding = false;
		dying = false;
		lifeLived = 0.0f;
		myAudioSource = GetComponent<AudioSource>();
		pop = Resources.Load<AudioClip>("Sounds/fx_pop");
		suck = Resources.Load<AudioClip>("Sounds/fx_pop2");
	}
	
	// Update is called once per frame
	void Update () {
		if(!player.getPaused()) {
			if(antimatter && !dying) {
				// Antimatter lasts 5 seconds of unpaused time. After that it is set dying with
				// lifeLived back at 0, so the shrink animation starts its timing fresh and only
				// the fade below counts it.
				lifeLived += Time.deltaTime;
			}
			
			if(lifeLived >= 5.0f) {
				dying = true;
				lifeLived = 0.0f;
			}
			
			// A popped electron grows while fading. An antimatter electron shrinks while fading.
			// Alpha drops by 1 per second, so it is about half gone when Arcade destroys it at 0.5
			// seconds.
			if( dying && !antimatter) {
				this.transform.localScale = new Vector2(this.transform.localScale.x + 0.5f * Time.deltaTime, this.transform.localScale.y + 0.5f * Time.deltaTime);
				this.renderer.material.color = new Color(this.renderer.material.color.r, this.renderer.material.color.g, this.renderer.material.color.b, this.renderer.material.color.a - 0.5f * Time.deltaTime * 2);
				lifeLived += Time.deltaTime;
			}
			else if ( dying && antimatter ) {
				this.transform.localScale = new Vector2(this.transform.localScale.x - 0.5f * Time.deltaTime, this.transform.localScale.y - 0.5f * Time.deltaTime);
				this.renderer.material.color = new Color(this.renderer.material.color.r, this.renderer.material.color.g, this.renderer.material.color.b, this.renderer.material.color.a - 0.5f * Time.deltaTime * 2);
				lifeLived += Time.deltaTime;
			}
		}
	}
	
	/// <summary>
	/// Sets the colour.
	/// </summary>
	private void setColour() {
		// The int Range excludes 6, so this gives 0 to 5 and each of the six colours is equally
		// likely.
		randomColour = UnityEngine.Random.Range(0,6);
		
		if(randomColour == 0) {
			myColour = Main.Colour.Blue;
		}
		else if(randomColour == 1) {
			myColour = Main.Colour.Red;
		}
		else if(randomColour == 2) {
			myColour = Main.Colour.Green;
		}
		else if(randomColour == 3) {
			myColour = Main.Colour.Yellow;
		}
		else if(randomColour == 4) {
			myColour = Main.Colour.Orange;
		}
		else if(randomColour == 5) {
			myColour = Main.Colour.Purple;
		}
		changeColour();
	}
	
	private void changeColour() {
		if(myColour == Main.Colour.Blue) {
			GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("Sprites/electron_blu");
		}
		else if(myColour == Main.Colour.Red) {
			GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("Sprites/electron_red");
		}
		else if(myColour == Main.Colour.Green) {
			GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("Sprites/electron_gre");
		}
		else if(myColour == Main.Colour.Yellow) {
			GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("Sprites/electron_yel");
		}
		else if(myColour == Main.Colour.Orange) {
			GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("Sprites/electron_ora");
		}
		else if(myColour == Main.Colour.Purple) {
			GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("Sprites/electron_pur");
		}
	}
	
	/// <summary>
	/// Returns the colour of the electron
	/// </summary>
	public Main.Colour getColour() {
		return myColour;
	}
	
	/// <summary>
	/// Returns the ring the electron is on
	/// </summary>
	public int getRing() {
		return myRing;
	}

	/// <summary>
	/// Sets the ring on the electron.
	/// </summary>
	public void setRing(int newRing) {
		myRing = newRing;
	}
	
	/// <summary>
	/// Kills the electron off
	/// </summary>
	public void setDying() {
		// Turning off the collider keeps it from being tapped again. Colour Other keeps it out of
		// the nucleus colour list.
		dying = true;
		GetComponent<CircleCollider2D>().enabled = false;
		myColour = Main.Colour.Other;
	}
	
	/// <summary>
	/// Returns true if the electron is about to be killed off.
	/// </summary>
	public bool getDying() {
		return dying;
	}
	
	public bool getAntimatter() {
		return antimatter;
	}
	
	public void setAntimatter() {
		// The colour stays as it was, but setupColourList skips antimatter, so its colour no
		// longer counts as active.
		antimatter = true;
		
		GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("Sprites/antimatter");
	}
	
	public float getLifeLived() {
		return lifeLived;
	}
	
	private void OnTriggerEnter2D(Collider2D other) {
		colliding = true;
	}
	private void OnTriggerExit2D(Collider2D other) {
		colliding = false;
	}
	
	public bool getColliding() {
		return colliding;
	}

	public void playPop() {
		myAudioSource.clip = pop;
		myAudioSource.Play();
	}

	public void playSuck() {
		myAudioSource.clip = suck;
		myAudioSource.Play();
	}
}
