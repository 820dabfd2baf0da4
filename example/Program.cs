using System;
using System.Globalization;
using UnityEngine;

/// <summary>
/// Does the engine's part: builds the scene, runs the game at 60 frames a second and reads a
/// player's moves from standard input, one a line: "tap X Y" (a touch at pixel X, Y from the
/// bottom left, held for one frame, then lifted), "space" (the Space key for one frame) and
/// "wait S" (S seconds with no touch). After each move it prints what is on screen and what the
/// stand-ins said meanwhile.
/// </summary>
public static class Example {

	public static void Main(){
		Engine.reset();
		Scene.build();
		string move;
		while((move = Console.ReadLine()) != null){
			string[] words = move.Split(' ', StringSplitOptions.RemoveEmptyEntries);
			if(words.Length == 0){
				continue;
			}
			Console.WriteLine("-- " + move.Trim());
			if(words[0] == "tap" && words.Length == 3){
				tap(number(words[1]), number(words[2]));
			}
			else if(words[0] == "space"){
				space();
			}
			else if(words[0] == "wait" && words.Length == 2){
				wait(number(words[1]));
			}
			else {
				Console.WriteLine("moves: tap X Y, space, wait S");
				continue;
			}
			Console.Write(screen());
		}
	}//Main

	public static void tap(float x, float y){
		Input.setTouches(new Vector2(x, y));
		Engine.frame();
		Input.setTouches();
		Engine.frame();
	}//tap

	public static void space(){
		Input.setKeysDown(KeyCode.Space);
		Engine.frame();
		Input.setKeysDown();
		Engine.frame();
	}//space

	public static void wait(float seconds){
		for(int i = 0; i < Math.Round(seconds * 60); i++){
			Engine.frame();
		}
	}//wait

	/// <summary>
	/// Each enabled text with its words, each enabled sprite that is not see-through with its name
	/// and position, then the lines the stand-ins printed since the last call.
	/// </summary>
	public static string screen(){
		string shown = "";
		foreach(GameObject thing in Engine.scene){
			GUIText text = thing.GetComponent<GUIText>();
			if(text != null && text.enabled && text.material.color.a > 0){
				shown += "text " + thing.tag + ": " + text.text + "\n";
			}
			if(visible(thing)){
				Vector2 at = thing.transform.position;
				shown += "sprite " + thing.name + " [" + thing.GetComponent<SpriteRenderer>().sprite.name + "] at " + at + "\n";
			}
		}
		foreach(string said in UnityEngine.Debug.printed){
			shown += "> " + said + "\n";
		}
		UnityEngine.Debug.printed.Clear();
		return shown;
	}//screen

	/// <summary>
	/// An enabled sprite that is not see-through.
	/// </summary>
	public static bool visible(GameObject thing){
		SpriteRenderer sprite = thing.GetComponent<SpriteRenderer>();
		return sprite != null && sprite.enabled && sprite.material.color.a > 0;
	}//visible

	static float number(string word){
		return float.Parse(word, CultureInfo.InvariantCulture);
	}//number
}//Example
