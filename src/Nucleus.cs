/*
 * Gives a game object one of six colours at random and shows it by swapping in matching nucleus
 * and polarity sprites from Resources. Start picks any colour, and setNewColour redraws until the
 * pick is in a given list; both finish with changeColour to update the sprites. The colour fields
 * are static, so every Nucleus shares one current colour and getColour returns whichever was
 * picked last, while each call only repaints the instance it was made on. resizeArc moves and
 * scales the first child to suit a ring count.
 */
using UnityEngine;
using System.Collections.Generic;

public class Nucleus : MonoBehaviour {

	/// <summary>
	/// Shared by all instances; holds the last colour picked by any Nucleus.
	/// </summary>
	private static Main.Colour myColour;
	private static int randomColour;

	void Start(){
		setColour();
	}

	void Update(){
	}

	void setColour(){
		// With int arguments Range excludes the maximum, so this gives 0 to 5, one value per
		// colour below.
		randomColour = Random.Range(0, 6);

		if(randomColour == 0){
			myColour = Main.Colour.Blue;
		}
		else if(randomColour == 1){
			myColour = Main.Colour.Red;
		}
		else if(randomColour == 2){
			myColour = Main.Colour.Green;
		}
		else if(randomColour == 3){
			myColour = Main.Colour.Yellow;
		}
		else if(randomColour == 4){
			myColour = Main.Colour.Orange;
		}
		else if(randomColour == 5){
			myColour = Main.Colour.Purple;
		}
		changeColour();
	}//setColour

	/// <summary>
	/// Keeps drawing 0 to 5 until the colour is in activeColours, so the list must hold at least
	/// one of the six colours or the loop does not end.
	/// </summary>
	public void setNewColour(List<Main.Colour> activeColours){
		bool colourOk = false;

		while(!colourOk){
			randomColour = Random.Range(0, 6);

			if(randomColour == 0){
				myColour = Main.Colour.Blue;
			}
			else if(randomColour == 1){
				myColour = Main.Colour.Red;
			}
			else if(randomColour == 2){
				myColour = Main.Colour.Green;
			}
			else if(randomColour == 3){
				myColour = Main.Colour.Yellow;
			}
			else if(randomColour == 4){
				myColour = Main.Colour.Orange;
			}
			else if(randomColour == 5){
				myColour = Main.Colour.Purple;
			}
			if(isColourOk(activeColours)){
				colourOk = true;
			}
		}
		changeColour();
	}//setNewColour

	/// <summary>
	/// Linear search of the list; an empty list gives false.
	/// </summary>
	public bool isColourOk(List<Main.Colour> activeColours){

		for(int i = 0; i < activeColours.Count; i++){
			if(myColour == activeColours[i]){
				return true;
			}
		}
		return false;
	}//isColourOk

	public Main.Colour getColour(){
		return myColour;
	}//getColour

	void changeColour(){
		if(myColour == Main.Colour.Blue){
			GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("Sprites/nucleus_blue");
			// GetComponentsInChildren lists this object's own renderer first, so index 1 is the
			// first renderer below it, and at least two must exist.
			GetComponentsInChildren<SpriteRenderer>()[1].sprite = Resources.Load<Sprite>("Sprites/polarity_blue");
		}
		else if(myColour == Main.Colour.Red){
			GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("Sprites/nucleus_red");
			GetComponentsInChildren<SpriteRenderer>()[1].sprite = Resources.Load<Sprite>("Sprites/polarity_red");
		}
		else if(myColour == Main.Colour.Green){
			GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("Sprites/nucleus_green");
			GetComponentsInChildren<SpriteRenderer>()[1].sprite = Resources.Load<Sprite>("Sprites/polarity_green");
		}
		else if(myColour == Main.Colour.Yellow){
			GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("Sprites/nucleus_yellow");
			GetComponentsInChildren<SpriteRenderer>()[1].sprite = Resources.Load<Sprite>("Sprites/polarity_yellow");
		}
		else if(myColour == Main.Colour.Orange){
			GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("Sprites/nucleus_orange");
			GetComponentsInChildren<SpriteRenderer>()[1].sprite = Resources.Load<Sprite>("Sprites/polarity_orange");
		}
		else if(myColour == Main.Colour.Purple){
			GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("Sprites/nucleus_purple");
			GetComponentsInChildren<SpriteRenderer>()[1].sprite = Resources.Load<Sprite>("Sprites/polarity_purple");
		}
	}

	/// <summary>
	/// Index 1 of GetComponentsInChildren&lt;Transform&gt; is the first child, since index 0 is
	/// this object. Offset and scale grow linearly with rings: for 2 rings the child sits at y =
	/// 1.6 + 3 = 4.6 and is scaled 0.3 + 0.6 = 0.9.
	/// </summary>
	public void resizeArc(int rings){
		// set the position of the polarity-line
		GetComponentsInChildren<Transform>()[1].localPosition = new Vector3(
			0,
			1.6f + rings * 1.5f,
			0
			);
		// set the scale of the polarity-line
		GetComponentsInChildren<Transform>()[1].localScale = new Vector3(
			0.3f + 0.3f * rings, 
			0.3f + 0.3f * rings,
			1
			);
	}//resizeArc
}//Nucleus
