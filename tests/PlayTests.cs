/*
 * Plays rounds from the menus and checks capture, game over, scoring, saved high scores, winning
 * at element 118 and pause. Taps at fixed points act as buttons: (950, 100) pause, (540, 100)
 * restart and (100, 100) back. Games.capture and Games.until step frames until a condition holds,
 * and spin measures the nucleus's turn over one frame.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class PlayTests {

	/// <summary>
	/// Gives the turn in degrees over one frame. eulerAngles.z stays in 0 to 360, so a step across
	/// zero is unwrapped into -180 to 180. From 359 to 1 the raw difference of -358 becomes +2, so
	/// the sign keeps the turn's direction.
	/// </summary>
	static float spin(Play play){
		float before = play.find<Nucleus>().transform.rotation.eulerAngles.z;
		play.frame();
		float turned = play.find<Nucleus>().transform.rotation.eulerAngles.z - before;
		return turned > 180 ? turned - 360 : turned < -180 ? turned + 360 : turned;
	}

	[Fact]
	public void aTapWhileAnElectronOfTheNucleusColourTouchesTheLineCapturesIt(){
		// Seed 2 and the button at (300, 960) give a period 2 atom, which atomOf below relies on.
		Play play = Games.endless(300, 960, 2);
		Electron[] electrons = play.all<Electron>();
		Main.Atom atom = atomOf(play);
		Assert.Equal(atom.getTotalElectrons(), electrons.Length);
		Assert.Equal(atom.getStructure()[1], electrons.Count(e => e.getRing() == 2));
		Assert.True(play.shows("ring_2"));
		Assert.False(play.shows("ring_3"));
		play.wait(0.5f);
		Assert.Contains(play.find<Nucleus>().getColour(), electrons.Select(e => e.getColour()));
		// A first atom's timer starts at five seconds per electron, so with 8 electrons it reads
		// 40 - 0.5 = 39.5 after the half-second wait.
		Assert.Equal(5 * electrons.Length - 0.5f, float.Parse(play.text("Timer").text), 0);
		float before = spin(play);
		play.said();

		Electron target = null;
		for(int i = 0; i < 300 && target == null; i++){
			if(Games.touching(play, false) && !Games.touching(play, true)){
				target = play.all<Electron>().First(e => e.getColliding() && e.getColour() == play.find<Nucleus>().getColour());
				play.tap(300, 1200);
			}
			else {
				play.frame();
			}
		}
		Assert.NotNull(target);
		Assert.Equal("2", play.text("Score").text);
		Assert.True(target.getAntimatter() || target.getDying());
		Assert.Equal(-System.Math.Sign(before), System.Math.Sign(spin(play)));
		// The splash lands at the tap point less (540, 960): (300 - 540, 1200 - 960).
		Assert.Equal(new Vector2(-240, 240), (Vector2)play.sprite("tap splash").transform.position);
		Assert.True(play.shows("tap splash"));
		string said = play.said();
		Assert.Contains("vibrate(10)", said);
		Assert.Contains("vibrate(30)", said);
		Assert.Contains("sound: " + (target.getAntimatter() ? "Sounds/fx_pop2" : "Sounds/fx_pop"), said);
		play.wait(0.6f);
		// After 0.6 s a popped electron has been destroyed and compares equal to null, while one
		// turned to antimatter is still there, so both sides match in either case.
		Assert.Equal(target.getAntimatter(), target != null);
		Assert.Contains(play.find<Nucleus>().getColour(), play.all<Electron>().Where(e => !e.getAntimatter() && !e.getDying()).Select(e => e.getColour()));
	}

	/// <summary>
	/// Builds the expected structure from the banner's number, which is right only for period 2.
	/// Number 7 gives 2, 5 and then zeros, 7 electrons in all.
	/// </summary>
	static Main.Atom atomOf(Play play){
		string banner = play.sprite("banner").sprite.name;
		Main.Atom atom = new Main.Atom();
		int number = int.Parse(banner.Substring("Sprites/banner_".Length));
		// Period 2 atoms: two electrons inside, the rest on ring 2.
		atom.setStructure(2, number - 2, 0, 0, 0, 0, 0);
		return atom;
	}

	[Fact]
	public void aTapWhileAntimatterTouchesTheLineEndsTheGame(){
		Play play = Games.endless(300, 960, 2);
		// Keeps capturing, each capture having to succeed, until some electron has turned to
		// antimatter, at most 20 times. It then waits up to 5 s for antimatter to reach the line.
		for(int i = 0; i < 20 && !play.all<Electron>().Any(e => e.getAntimatter()); i++){
			Assert.True(Games.capture(play));
		}
		Games.until(play, () => Games.touching(play, true), 5);
		play.said();
		play.tap(540, 960);
		string said = play.said();
		Assert.Contains("vibrate(50)", said);
		Assert.Contains("sound: game over", said);
		play.wait(1);
		Assert.Null(play.find<Arcade>());
		Assert.True(play.text("FirstScore").enabled);
	}

	[Fact]
	public void aFinishedAtomAddsTheWholeSecondsLeftAndTheNextGetsThreePlusTwoPerElectron(){
		Play play = Games.periodic();
		Assert.True(Games.capture(play));
		float left = float.Parse(play.text("Timer").text);
		Games.until(play, () => play.sprite("banner").sprite.name == "Sprites/banner_2");
		// Only whole seconds count: with 4.3 left the score is 2 for the capture plus 4, so 6. The
		// next atom's 7.0 is 3 + 2 × 2 electrons.
		Assert.Equal(2 + (int)left, int.Parse(play.text("Score").text));
		Assert.Equal("7.0", play.text("Timer").text);
		Assert.Equal(2, play.all<Electron>().Length);

		Play endless = Games.endless(540, 1344);
		Assert.True(Games.capture(endless));
		// The captured electron may stay on as antimatter, so only a count above 2 shows that the
		// next atom has come; it has 3 to 10 electrons.
		Games.until(endless, () => endless.all<Electron>().Length > 2, 3);
		Assert.InRange(endless.all<Electron>().Length, 3, 10);
	}

	[Fact]
	public void theGameEndsWhenTheTimeIsUpAndAHigherScoreIsSavedForItsMode(){
		Play play = Games.endless(300, 960);
		Assert.True(Games.capture(play));
		play.wait(3 + 2 * 10);
		Assert.Null(play.find<Arcade>());
		Assert.Equal("2", play.text("FirstScore").text);
		Assert.Equal("0", play.text("SecondScore").text);
		Assert.True(play.shows("refresh") && play.shows("backIcon") && play.shows("leaderboardIcon"));
		Assert.Equal(2, play.pref("Endless High Score"));
		// pref gives -1 for a missing key, so the endless game never wrote the periodic High
		// Score.
		Assert.Equal(-1, play.pref("High Score"));

		play.tap(540, 100);
		play.wait(0.1f);
		Assert.NotNull(play.find<Arcade>());
		Assert.Equal("0", play.text("Score").text);
		Assert.Equal("2", play.text("Hiscore").text);
		Assert.False(play.text("FirstScore").enabled);
	}

	[Fact]
	public void gameOverShowsTheModesHighScoreAndBackGoesToTheStartScreen(){
		Play play = Games.periodic();
		Assert.True(Games.capture(play));
		play.wait(10);
		int score = int.Parse(play.text("FirstScore").text);
		Assert.True(score > 2);
		Assert.Equal(score, play.pref("High Score"));
		play.through((100, 100));
		Assert.True(play.text("TapToPlay").enabled);
		Assert.False(play.text("FirstScore").enabled);

		play.again();
		play.frame();
		Assert.Equal("" + score, play.text("Hiscore").text);
		play.wait(4);
		// Tutorial is still 0 in the same prefs file, so the tap at (540, 400) starts the game at
		// once. With no capture, the single electron's five seconds run out within the 1 s after
		// that tap plus the wait of 5.
		play.through((540, 800), (540, 960), (540, 400));
		play.wait(5);
		Assert.Equal("" + score, play.text("FirstScore").text);
		Assert.Equal("0", play.text("SecondScore").text);
	}

	[Fact]
	public void finishingElement118InPeriodicWins(){
		Play play = Games.periodic(3);
		string said = "";
		while(play.find<Arcade>() != null){
			// The result of capture is ignored; the loop ends only when the Arcade is gone, and
			// said() gathers each batch of lines so none is lost.
			Games.capture(play, 1);
			said += play.said();
		}
		Assert.Equal("Sprites/banner_118", play.sprite("banner").sprite.name);
		Assert.Contains("achievement ACHIEVEMENT_GOD_ID at 100%", said);
		Assert.Contains("Play Games: score " + play.text("FirstScore").text + " sent to PERIODIC_LEADERBOARD_ID", said);
		Assert.True(play.text("You_Win").enabled);
		Assert.Equal(play.pref("High Score").ToString(), play.text("FirstScore").text);
		Assert.True(play.shows("refresh"));
	}

	[Fact]
	public void pauseStopsTheTimerAndElectronsAndBackOrRestartLeaveIt(){
		Play play = Games.endless(300, 960);
		play.wait(0.5f);
		play.tap(950, 100);
		string timer = play.text("Timer").text;
		Vector3 electron = play.all<Electron>()[0].transform.position;
		play.wait(1);
		Assert.Equal(timer, play.text("Timer").text);
		Assert.Equal(electron, play.all<Electron>()[0].transform.position);
		Assert.True(play.text("Continue").enabled);
		Assert.True(play.shows("screenFade"));
		Assert.Equal("Sprites/play_sprite", play.sprite("pause").sprite.name);

		play.tap(950, 100);
		play.wait(0.5f);
		Assert.NotEqual(timer, play.text("Timer").text);
		Assert.False(play.text("Continue").enabled);
		Assert.Equal("Sprites/pause_sprite", play.sprite("pause").sprite.name);

		play.tap(950, 100);
		play.tap(540, 100);
		play.wait(0.5f);
		Assert.False(play.text("Continue").enabled);
		Assert.Single(play.all<Arcade>());
		Assert.Equal("0", play.text("Score").text);

		play.tap(950, 100);
		play.tap(100, 100);
		play.wait(0.5f);
		Assert.Null(play.find<Arcade>());
		Assert.True(play.text("TapToPlay").enabled);
	}
}//PlayTests
