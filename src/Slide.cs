/*
 * Moves an object in a straight line from a start to an end local position over time. startSlide
 * sets the path and places the object at the start. Update then steps it each frame and snaps it
 * to the end once it passes the end along the chosen direction.
 */
using UnityEngine;

public class Slide : MonoBehaviour {

	private Transform myTransform;

	private bool sliding;
	private Vector3 originalPosition;
	private Vector3 currentPosition;
	private Vector3 endPosition;
	private int direction;
	/// <summary>
	/// Each frame covers deltaTime * moveSpeed of the whole path, so a slide lasts about 1 /
	/// moveSpeed seconds; speed 4 gives 0.25 s.
	/// </summary>
	private int moveSpeed;

	void Start () {
		myTransform = transform;
		sliding = false;
		direction = 0;
		moveSpeed = 0;
	}//Start

	void Update () {
		if(sliding){

			// z is held at 1 while moving and only takes endPosition's z on the final snap.
			currentPosition = new Vector3(
				currentPosition.x + (endPosition.x - originalPosition.x) * Time.deltaTime * moveSpeed,
				currentPosition.y + (endPosition.y - originalPosition.y) * Time.deltaTime * moveSpeed,
				1
				);
			// 0 = up, 1 = down, 2 = right, 3 = left

			if(direction == 0){
				if(currentPosition.y >= endPosition.y){
					currentPosition = endPosition;
					sliding = false;
				}
			}
			else if(direction == 1){
				if(currentPosition.y <= endPosition.y){
					currentPosition = endPosition;
					sliding = false;
				}
			}
			else if(direction == 2){
				if(currentPosition.x >= endPosition.x){
					currentPosition = endPosition;
					sliding = false;
				}
			}
			else if(direction == 3){
				if(currentPosition.x <= endPosition.x){
					currentPosition = endPosition;
					sliding = false;
				}
			}
			
			myTransform.localPosition = currentPosition;
		}
	}//Update

	/// <summary>
	/// dir must match the sign of endPos - startPos on its axis, or the end check passes at once or
	/// never. Start must have run first because myTransform is set there.
	/// </summary>
	public void startSlide(Vector3 startPos, Vector3 endPos, int dir, int speed){
		moveSpeed = speed;
		direction = dir;
		originalPosition = startPos;
		endPosition = endPos;
		currentPosition = originalPosition;
		sliding = true;
		myTransform.localPosition = originalPosition;
	}//startSlide
}//Slide
