using System;
using UnityEngine;

/// <summary>
/// Builds in code what the game's scene and its four prefabs hold, in the order Main.Start reads it.
/// The scene's words and art are missing: each label reads as its tag until the game sets it, and
/// each sprite is a blank placeholder.
/// </summary>
public static class Scene {

	static readonly string[] texts = {
		"Score", "Timer", "Hiscore", "TapToPlay", "Continue", "HighScore", "FirstScore", "SecondScore",
		"Credits", "Options", "Options_Sound", "Options_Tutorial", "Options_Login", "You_Win"
	};

	// Main.Start takes these children by index, in this order.
	static readonly string[] sprites = {
		"banner", "logo", "pause", "logoTwo", "refresh", "screenFade", "hiscoreIcon", "scoreIcon",
		"timerIcon", "leaderboardIcon", "backIcon", "menu_Arcade", "menu_Options", "menu_Leaderboards",
		"menu_Achievements", "options_SoundToggle", "options_TutorialToggle", "options_LoginToggle",
		"options_Credits", "credits", "introLogo", "periodicType", "endlessType", "tutorialSprite",
		"atomPlayStoreLink", "endlessLevel_1", "endlessLevel_2", "endlessLevel_3", "endlessLevel_4",
		"endlessLevel_5", "endlessLevel_6", "endlessLevel_7"
	};

	static readonly string[] buttons = {
		"pause", "refresh", "leaderboardIcon", "backIcon", "menu_Arcade", "menu_Options",
		"menu_Leaderboards", "menu_Achievements", "endlessLevel_1", "endlessLevel_2", "endlessLevel_3",
		"endlessLevel_4", "endlessLevel_5", "endlessLevel_6", "endlessLevel_7"
	};

	static readonly string[] slides = { "periodicType", "endlessType", "atomPlayStoreLink" };

	public static void build(){
		Resources.registerPrefab("game_start", gameStart);
		Resources.registerPrefab("Nucleus", nucleus);
		Resources.registerPrefab("ring_1", rings);
		Resources.registerPrefab("Electron", electron);

		tagged("Main Camera", "MainCamera").AddComponent<Camera>();
		tagged("UI Camera", "UICamera").AddComponent<Camera>();
		foreach(string tag in texts){
			tagged(tag, tag).AddComponent<GUIText>().text = tag;
		}

		GameObject splash = tagged("tap splash", "TapSplash");
		splash.AddComponent<Tap_Splash>();
		sprite(splash, "splash_1");
		sprite(child(splash, "splash_2"), "splash_2");
		sprite(child(splash, "splash_3"), "splash_3");

		GameObject menuSound = new GameObject("menu sound");
		sound(menuSound, "menu");
		GameObject player = tagged("player", "Player");
		player.transform.SetParent(menuSound.transform, false);
		player.AddComponent<Main>();
		sound(player, "game over");
		foreach(string name in sprites){
			GameObject part = child(player, name);
			sprite(part, name);
			if(name == "pause"){
				sound(part, "pause");
			}
			// The logo waits below its resting place until the intro slides it up.
			if(name == "logo"){
				part.transform.localPosition = new Vector3(0, 0, 1);
			}
		}
		foreach(string name in buttons){
			find(player, name).AddComponent<Button_Pop>();
		}
		foreach(string name in slides){
			find(player, name).AddComponent<Slide>();
		}
	}//build

	static GameObject gameStart(){
		GameObject game = new GameObject("game_start");
		game.AddComponent<Arcade>();
		return game;
	}//gameStart

	static GameObject nucleus(){
		GameObject core = new GameObject("Nucleus");
		core.AddComponent<Nucleus>();
		sprite(core, "nucleus");
		GameObject line = child(core, "polarity line");
		sprite(line, "polarity");
		// Reaches from the nucleus to past the outermost ring at every size resizeArc gives it.
		line.AddComponent<BoxCollider2D>().size = new Vector2(0.2f, 10.4f);
		return core;
	}//nucleus

	static GameObject rings(){
		GameObject all = new GameObject("rings");
		for(int i = 1; i <= 7; i++){
			sprite(child(all, "ring_" + i), "ring_" + i);
		}
		return all;
	}//rings

	static GameObject electron(){
		GameObject one = new GameObject("Electron");
		one.AddComponent<Electron>();
		sprite(one, "electron");
		sound(one, "electron");
		// Small enough that electrons on neighbouring slots and rings never touch.
		one.AddComponent<CircleCollider2D>().radius = 0.3f;
		return one;
	}//electron

	static GameObject tagged(string name, string tag){
		GameObject made = new GameObject(name);
		made.tag = tag;
		return made;
	}//tagged

	static GameObject child(GameObject parent, string name){
		GameObject made = new GameObject(name);
		made.transform.SetParent(parent.transform, false);
		return made;
	}//child

	static GameObject find(GameObject parent, string name){
		return Array.Find(parent.GetComponentsInChildren<Transform>(), t => t.gameObject.name == name).gameObject;
	}//find

	static void sprite(GameObject owner, string name){
		owner.AddComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>(name);
	}//sprite

	static void sound(GameObject owner, string name){
		owner.AddComponent<AudioSource>().clip = Resources.Load<AudioClip>(name);
	}//sound
}//Scene
