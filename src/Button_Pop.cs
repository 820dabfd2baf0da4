using UnityEngine;

/// <summary>
/// Briefly scales the object up to 1.2 times its size and back down.
/// </summary>
public class Button_Pop : MonoBehaviour {
	private Transform	myTransform;

	private bool		popping, unpopping;
	private Vector3		originalSize, currentSize, maxSize;
	// Use this for initialization
	void Start () {
		myTransform = this.transform;
		popping = false;
		unpopping = false;
	}
	
	// Update is called once per frame
	void Update () {
		if(popping) {
			// The size grows by twice the original each second, so reaching 1.2 times takes about
			// 0.1 seconds, with the same time to shrink back.
			currentSize = new Vector3(currentSize.x + (originalSize.x / 5) * Time.deltaTime * 10, currentSize.y + (originalSize.y / 5) * Time.deltaTime * 10, 1);

			if(currentSize.x >= maxSize.x) {
				currentSize = maxSize;
				popping = false;
				unpopping = true;
			}
			
			myTransform.localScale = currentSize;
		}
		if(unpopping) {
			currentSize = new Vector3(currentSize.x - (originalSize.x / 5) * Time.deltaTime * 10, currentSize.y - (originalSize.y / 5) * Time.deltaTime * 10, 1);
			
			if(currentSize.x <= originalSize.x) {
				currentSize = originalSize;
				unpopping = false;
			}
			
			myTransform.localScale = currentSize;
		}
	}
	
	/// <summary>
	/// Pops the button up
	/// </summary>
	public void popButton() {
		// The resting size is taken only when no pop is under way, so a repeat tap carries on from
		// the size reached and the button still returns to the same resting size.
		if(!popping && !unpopping) {
			originalSize = myTransform.localScale;
			currentSize = originalSize;
		}
		popping = true;
		unpopping = false;
		maxSize = new Vector3(originalSize.x * 1.2f, originalSize.y * 1.2f, 1);
	}

}
