using System.Linq;
using UnityEngine;

/// <summary>
/// Games started from the menu as a player starts them (tutorial off), and a player who watches
/// the board and taps while an electron of the nucleus's colour touches the polarity line.
/// </summary>
public static class Games {

	public static Play periodic(int seed = 1){
		Play play = tutorialOff(seed);
		play.through((540, 960));
		play.tap(540, 400);
		until(play, () => play.find<Arcade>() != null);
		play.frame();
		return play;
	}

	/// <summary>
	/// x, y: the level button, from (540, 1344) for level 1 to (864, 576) for level 7.
	/// </summary>
	public static Play endless(float x, float y, int seed = 1){
		Play play = tutorialOff(seed);
		play.through((540, 960), (540, 1500));
		play.tap(x, y);
		until(play, () => play.find<Arcade>() != null);
		play.frame();
		return play;
	}

	static Play tutorialOff(int seed){
		Play play = new Play(seed);
		PlayerPrefs.SetInt("Tutorial", 0);
		play.again(seed);
		play.toMenu();
		return play;
	}

	public static void until(Play play, System.Func<bool> condition, float seconds = 2){
		for(int i = 0; i < seconds * 60 && !condition(); i++){
			play.frame();
		}
	}

	public static bool touching(Play play, bool antimatter){
		Nucleus nucleus = play.find<Nucleus>();
		return play.all<Electron>().Any(e => e.getColliding() && (antimatter ? e.getAntimatter() : !e.getAntimatter() && e.getColour() == nucleus.getColour()));
	}

	/// <summary>
	/// Waits for an electron of the nucleus's colour on the line, with no antimatter there, and taps;
	/// false if none comes within the seconds given.
	/// </summary>
	public static bool capture(Play play, float seconds = 3){
		for(int i = 0; i < seconds * 60; i++){
			if(play.find<Nucleus>() != null && touching(play, false) && !touching(play, true)){
				play.tap(540, 960);
				return true;
			}
			play.frame();
		}
		return false;
	}
}//Games
