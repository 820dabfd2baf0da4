/*
 * Drives the menus with screen taps through Play and checks what shows, where sprites end up and
 * what is saved in PlayerPrefs. Fixed points stand for buttons, such as (540, 576) for options,
 * (540, 960) for arcade and then (540, 400) for the periodic game. The last test reads Main's
 * private atom list and level starts by reflection.
 */
using System.Collections;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

public class MenuTests {

	[Fact]
	public void storeLinkSlidesInThenOpensTheStoreAndSlidesOut(){
		Play play = new Play();
		play.wait(4);
		play.tap(900, 1800);
		play.wait(0.5f);
		Assert.Equal(540, play.sprite("atomPlayStoreLink").transform.position.x, 0);
		// The first tap only brings the link in; the store opens on the second tap, which also
		// sends the link back out to x 1350.
		Assert.DoesNotContain("address opened", play.said());
		play.tap(100, 1700);
		play.wait(0.5f);
		Assert.Contains("address opened: https://play.google.com/store/apps/details?id=", play.said());
		Assert.Equal(1350, play.sprite("atomPlayStoreLink").transform.position.x, 0);
		Assert.True(play.text("TapToPlay").enabled);
	}

	[Fact]
	public void aTapOnTheStartScreenFadesToTheMainMenu(){
		Play play = new Play();
		play.toMenu();
		Assert.False(play.text("TapToPlay").enabled);
		foreach(string button in new[] { "menu_Arcade", "menu_Options", "menu_Leaderboards", "menu_Achievements" }){
			Assert.True(play.shows(button));
		}
	}

	[Fact]
	public void optionsToggleSaveAndAreReadBackAtTheNextStart(){
		Play play = new Play();
		play.toMenu();
		play.through((540, 576));
		Assert.True(play.text("Options_Sound").enabled);
		Assert.Equal("Sprites/electron_gre", play.sprite("options_SoundToggle").sprite.name);
		// said() empties the printed lines here, so the later Contains checks see only what the
		// toggle taps printed.
		play.said();

		// The rows are sound at y 1344, tutorial at 1152 and login at 960; red marks a setting off
		// and green marks it on.
		play.tap(756, 1344);
		play.tap(756, 1152);
		play.tap(756, 960);
		foreach(string toggle in new[] { "options_SoundToggle", "options_TutorialToggle", "options_LoginToggle" }){
			Assert.Equal("Sprites/electron_red", play.sprite(toggle).sprite.name);
		}
		Assert.Equal(0, AudioListener.volume);
		Assert.Contains("Play Games: signed out", play.said());
		Assert.Equal(0, play.pref("Sound On"));
		Assert.Equal(0, play.pref("Tutorial"));
		Assert.Equal(0, play.pref("Logged In"));

		play.tap(756, 1344);
		play.tap(756, 960);
		Assert.Equal(0.5f, AudioListener.volume);
		Assert.Contains("Play Games: signed in", play.said());
		Assert.Equal(1, play.pref("Sound On"));
		Assert.Equal(1, play.pref("Logged In"));
		// A third tap leaves sound saved as off while login ends on, so after the restart below
		// the volume is read back as 0 and only the login toggle is green.
		play.tap(756, 1344);

		play.through((100, 100));
		Assert.True(play.shows("menu_Options"));
		Assert.False(play.text("Options_Sound").enabled);

		play.again();
		play.frame();
		Assert.Equal(0, AudioListener.volume);
		play.toMenu();
		play.through((540, 576));
		Assert.Equal("Sprites/electron_red", play.sprite("options_SoundToggle").sprite.name);
		Assert.Equal("Sprites/electron_red", play.sprite("options_TutorialToggle").sprite.name);
		Assert.Equal("Sprites/electron_gre", play.sprite("options_LoginToggle").sprite.name);
	}

	[Fact]
	public void creditsOpenFromOptionsAndGoBackToOptions(){
		Play play = new Play();
		play.toMenu();
		play.through((540, 576), (540, 384));
		Assert.True(play.shows("credits"));
		Assert.False(play.text("Options").enabled);
		play.through((100, 100));
		Assert.False(play.shows("credits"));
		Assert.True(play.text("Options").enabled);
		Assert.True(play.shows("options_Credits"));
	}

	[Fact]
	public void arcadeSlidesInTheGameTypesAndBackReturnsToTheMenu(){
		Play play = new Play();
		play.toMenu();
		play.tap(540, 960);
		play.wait(0.45f);
		// At 0.45 s the endless panel is still coming in from the left, between x -1000 and -100;
		// by 0.95 s both panels sit at their end points.
		Assert.InRange(play.sprite("endlessType").transform.position.x, -1000, -100);
		play.wait(0.5f);
		Assert.Equal(new Vector2(0, 480), (Vector2)play.sprite("endlessType").transform.position);
		Assert.Equal(new Vector2(0, -480), (Vector2)play.sprite("periodicType").transform.position);
		Assert.False(play.shows("menu_Arcade"));
		play.through((100, 100));
		Assert.False(play.shows("endlessType"));
		Assert.True(play.shows("menu_Arcade"));
	}

	[Fact]
	public void theTutorialShowsOnceItsPlayButtonStartsTheGame(){
		Play play = new Play();
		play.toMenu();
		play.through((540, 960), (540, 400));
		Assert.True(play.shows("tutorialSprite"));
		// While the tutorial is up the pause button shows the play sprite. Tapping it at (950,
		// 100) starts the game and saves Tutorial as 0, so the second run below skips the
		// tutorial.
		Assert.Equal("Sprites/play_sprite", play.sprite("pause").sprite.name);
		Assert.Null(play.find<Arcade>());
		play.through((950, 100));
		Assert.False(play.shows("tutorialSprite"));
		Assert.NotNull(play.find<Arcade>());
		Assert.Equal(0, play.pref("Tutorial"));

		play.again();
		play.toMenu();
		play.through((540, 960), (540, 400));
		Assert.False(play.shows("tutorialSprite"));
		Assert.NotNull(play.find<Arcade>());
	}

	[Fact]
	public void periodicStartsAtHydrogen(){
		Play play = Games.periodic();
		Assert.Equal("Sprites/banner_1", play.sprite("banner").sprite.name);
		Assert.Single(play.all<Electron>());
		Assert.Equal("5.0", play.text("Timer").text);
		Assert.True(play.shows("ring_1"));
		Assert.False(play.shows("ring_2"));
	}

	[Fact]
	public void anEndlessLevelStartsOnAnAtomOfItsPeriod(){
		Play play = Games.endless(540, 576);
		int number = int.Parse(play.sprite("banner").sprite.name.Substring("Sprites/banner_".Length));
		// The button at (540, 576) picks period 6: atoms 55 to 86, whose outer ring is the sixth.
		Assert.InRange(number, 55, 86);
		Assert.True(play.shows("ring_6"));
		Assert.False(play.shows("ring_7"));
	}

	[Fact]
	public void everyAtomOfALevelLiesInItsPeriodAndEachCanBeDrawn(){
		Play play = new Play();
		play.frame();
		Main main = play.find<Main>();
		int[] starts = (int[])typeof(Main).GetField("levelStartNumbers", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(main);
		IList atoms = (IList)typeof(Main).GetField("atoms", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(main);
		// Each period ends on a noble gas.
		int[] periodEnds = { 0, 2, 10, 18, 36, 54, 86, 118 };
		for(int level = 1; level <= 7; level++){
			for(int index = 0; index < atoms.Count; index++){
				int number = ((Main.Atom)atoms[index]).getNumber();
				// Level L covers numbers above periodEnds[L-1] up to periodEnds[L], and its atoms
				// must be exactly the list indices from starts[L-1] up to but not including
				// starts[L]. For example, number 11 sits at index 10 and lies in level 3, so 10
				// must fall in that level's index range and in no other.
				bool inPeriod = number > periodEnds[level - 1] && number <= periodEnds[level];
				Assert.Equal(inPeriod, index >= starts[level - 1] && index < starts[level]);
			}
		}
	}
}//MenuTests
