using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// A game started as the example starts it, played with a player's taps. Each play keeps its
/// PlayerPrefs in a file of its own; again() starts the game anew on the same file.
/// </summary>
public class Play {
	readonly string prefs = Path.Combine(Path.GetTempPath(), "prefs-" + Guid.NewGuid() + ".txt");

	public Play(int seed = 1){
		PlayerPrefs.path = prefs;
		again(seed);
	}

	public void again(int seed = 1){
		Engine.reset();
		UnityEngine.Random.InitState(seed);
		Scene.build();
	}

	public void tap(float x, float y){
		Example.tap(x, y);
	}

	/// <summary>
	/// Taps each point in turn, a second apart, as a player goes through the menus.
	/// </summary>
	public void through(params (float x, float y)[] points){
		foreach((float x, float y) point in points){
			tap(point.x, point.y);
			wait(1);
		}
	}

	public void wait(float seconds){
		Example.wait(seconds);
	}

	public void frame(){
		Engine.frame();
	}

	/// <summary>
	/// The intro, then a tap on the start screen and the fade to the main menu.
	/// </summary>
	public void toMenu(){
		wait(4);
		through((540, 800));
	}

	public bool shows(string name){
		return Engine.scene.Any(o => o.name == name && Example.visible(o));
	}

	public SpriteRenderer sprite(string name){
		return Engine.scene.First(o => o.name == name).GetComponent<SpriteRenderer>();
	}

	public GUIText text(string tag){
		return GameObject.FindGameObjectWithTag(tag).GetComponent<GUIText>();
	}

	public T find<T>(){
		return Engine.scene.Select(o => o.GetComponent<T>()).FirstOrDefault(c => c != null);
	}

	public T[] all<T>(){
		return Engine.scene.Select(o => o.GetComponent<T>()).Where(c => c != null).ToArray();
	}

	/// <summary>
	/// Lines the stand-ins printed since the last call.
	/// </summary>
	public string said(){
		string lines = string.Join("\n", UnityEngine.Debug.printed);
		UnityEngine.Debug.printed.Clear();
		Assert.DoesNotContain("error", lines);
		return lines;
	}

	public int pref(string key){
		return PlayerPrefs.HasKey(key) ? PlayerPrefs.GetInt(key) : -1;
	}
}//Play
