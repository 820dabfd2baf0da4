/*
 * Shows a three-layer splash that flashes in a chosen colour and fades out. Start scales it to the
 * screen and makes all layers transparent. setColour or setAlpha then make the layers opaque,
 * after which Update fades each layer at its own rate. setPosition places the splash under a
 * screen point.
 */
using UnityEngine;

public class Tap_Splash : MonoBehaviour {

	/// <summary>
	/// Filled in hierarchy order, with this object's own renderer first if it has one; the code
	/// needs at least three.
	/// </summary>
	private SpriteRenderer[] mySprites;
	private Transform myTransform;

	void Start () {
		myTransform = GetComponent<Transform>();

		mySprites = GetComponentsInChildren<SpriteRenderer>();

		// Screen.width / 2 is integer division done before the float divide. For a 1080-pixel-wide
		// screen and sprite extents of 2 units, each axis scales to 540 / 2 * 0.2 = 54.
		myTransform.localScale = new Vector3(
			Screen.width / 2 / mySprites[2].sprite.bounds.extents.x * 0.2f,
			Screen.width / 2 / mySprites[2].sprite.bounds.extents.y * 0.2f,
			1
			);

		// Alpha 0 hides all layers until a colour or alpha call shows them.
		mySprites[0].renderer.material.color = new Color(0.902f, 0.302f, 0.302f, 0);
		mySprites[1].renderer.material.color = new Color(0.902f, 0.302f, 0.302f, 0);
		mySprites[2].renderer.material.color = new Color(0.902f, 0.302f, 0.302f, 0);
	}//Start

	void Update () {
		// Fading only happens while layer 0 is visible. Layers 1 and 2 fade twice and four times
		// as fast, so from alpha 1 they vanish after about 0.33 s and 0.17 s, and layer 0 after
		// about 0.67 s. Alpha may end slightly below 0.
		if(mySprites[0].renderer.material.color.a > 0){
			mySprites[0].renderer.material.color = new Color(
				mySprites[0].renderer.material.color.r, 
				mySprites[0].renderer.material.color.g,
				mySprites[0].renderer.material.color.b,
				mySprites[0].renderer.material.color.a - Time.deltaTime * 1.5f
			);
			if(mySprites[1].renderer.material.color.a > 0){
				mySprites[1].renderer.material.color = new Color(
					mySprites[1].renderer.material.color.r, 
					mySprites[1].renderer.material.color.g,
					mySprites[1].renderer.material.color.b,
					mySprites[1].renderer.material.color.a - Time.deltaTime * 3
				);
			}
			if(mySprites[2].renderer.material.color.a > 0){
				mySprites[2].renderer.material.color = new Color(
					mySprites[2].renderer.material.color.r, 
					mySprites[2].renderer.material.color.g,
					mySprites[2].renderer.material.color.b,
					mySprites[2].renderer.material.color.a - Time.deltaTime * 6
				);
			}
		}
	}//Update

	/// <summary>
	/// Sets all three layers to the colour at full alpha, which restarts the fade in Update; a
	/// colour with no branch leaves them as they were.
	/// </summary>
	public void setColour(Main.Colour newColour){
		if(newColour == Main.Colour.Red){
			mySprites[0].renderer.material.color = new Color(
				0.902f, 
				0.302f,
				0.302f,
				1
			);
			mySprites[1].renderer.material.color = new Color(
				0.902f, 
				0.302f,
				0.302f,
				1
			);
			mySprites[2].renderer.material.color = new Color(
				0.902f, 
				0.302f,
				0.302f,
				1
			);
		}
		else if(newColour == Main.Colour.Blue){
			mySprites[0].renderer.material.color = new Color(
				0.302f, 
				0.600f,
				0.902f,
				1
			);
			mySprites[1].renderer.material.color = new Color(
				0.302f, 
				0.600f,
				0.902f,
				1
			);
			mySprites[2].renderer.material.color = new Color(
				0.302f, 
				0.600f,
				0.902f,
				1
			);
		}
		else if(newColour == Main.Colour.Green){
			mySprites[0].renderer.material.color = new Color(
				0.302f, 
				0.902f,
				0.498f,
				1
			);
			mySprites[1].renderer.material.color = new Color(
				0.302f, 
				0.902f,
				0.498f,
				1
			);
			mySprites[2].renderer.material.color = new Color(
				0.302f, 
				0.902f,
				0.498f,
				1
			);
			
		}
		else if(newColour == Main.Colour.Orange){
			mySprites[0].renderer.material.color = new Color(
                1.000f, 
                0.713f,
                0.341f,
				1
			);
			mySprites[1].renderer.material.color = new Color(
                1.000f, 
                0.713f,
                0.341f,
				1
			);
			mySprites[2].renderer.material.color = new Color(
                1.000f, 
                0.713f,
                0.341f,
				1
			);			
		}
		else if(newColour == Main.Colour.Purple){
			mySprites[0].renderer.material.color = new Color(
				0.600f, 
				0.302f,
				0.902f,
				1
			);
			mySprites[1].renderer.material.color = new Color(
				0.600f, 
				0.302f,
				0.902f,
				1
			);
			mySprites[2].renderer.material.color = new Color(
				0.600f, 
				0.302f,
				0.902f,
				1
			);			
		}
		else if(newColour == Main.Colour.Yellow){
			mySprites[0].renderer.material.color = new Color(
				1.000f, 
				0.906f,
				0.114f,
				1
			);
			mySprites[1].renderer.material.color = new Color(
				1.000f, 
				0.906f,
				0.114f,
				1
			);
			mySprites[2].renderer.material.color = new Color(
				1.000f, 
				0.906f,
				0.114f,
				1
			);
		}
	}//setColour

	public void setPosition(Vector2 screenPosition){
		// Subtracting half the screen size maps the screen centre to the origin: a tap at (540,
		// 960) on a 1080 by 1920 screen lands at (0, 0), with z set to 2.
		myTransform.position = new Vector3(screenPosition.x - Screen.width/2, screenPosition.y - Screen.height/2, 2);
	}//setPosition

	/// <summary>
	/// Layer 0 is set first, so layers 1 and 2 copy its red, green and blue and all three end
	/// opaque in layer 0's colour.
	/// </summary>
	public void setAlpha(){
		mySprites[0].renderer.material.color = new Color(
			mySprites[0].renderer.material.color.r, 
			mySprites[0].renderer.material.color.g,
			mySprites[0].renderer.material.color.b,
			1
		);
		
		mySprites[1].renderer.material.color = new Color(
			mySprites[0].renderer.material.color.r, 
			mySprites[0].renderer.material.color.g,
			mySprites[0].renderer.material.color.b,
			1
		);
		
		mySprites[2].renderer.material.color = new Color(
			mySprites[0].renderer.material.color.r, 
			mySprites[0].renderer.material.color.g,
			mySprites[0].renderer.material.color.b,
			1
		);
	}//setAlpha
}//Tap_Splash
