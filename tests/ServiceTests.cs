/*
 * Checks the Play Games and ad calls through the lines the game prints. It covers signing in
 * before leaderboards and achievements, keeping the login choice across restarts, sending scores
 * to each mode's board, achievements during a periodic run, and ad banners on pause and game over.
 */
using System.Collections.Generic;
using GooglePlayGames;
using UnityEngine;
using Xunit;

public class ServiceTests {

	[Fact]
	public void leaderboardsAndAchievementsSignInFirstAndTheLoginIsKeptForTheNextStart(){
		Play play = new Play();
		play.toMenu();
		// Once the login is saved as signed out and the game restarts, the game must not sign in
		// on its own.
		PlayerPrefs.SetInt("Logged In", 0);
		play.again();
		play.toMenu();
		Assert.DoesNotContain("signed in", play.said());

		// With sign-in cancelled, the leaderboard tap at (216, 576) and the achievement tap at
		// (864, 576) show nothing and leave the pref at 0.
		PlayGamesPlatform.Instance.cancelsSignIn = true;
		play.tap(216, 576);
		play.tap(864, 576);
		Assert.DoesNotContain("showing", play.said());
		Assert.Equal(0, play.pref("Logged In"));
		PlayGamesPlatform.Instance.cancelsSignIn = false;
		play.tap(216, 576);
		Assert.Contains("Play Games: signed in\nPlay Games: showing the leaderboards", play.said());
		Assert.Equal(1, play.pref("Logged In"));
		play.tap(864, 576);
		Assert.Contains("Play Games: showing the achievements", play.said());

		play.again();
		play.wait(4);
		Assert.Contains("Play Games: signed in", play.said());
	}

	[Fact]
	public void scoresGoToTheModesBoardWhileSignedInAndNothingIsSentSignedOut(){
		Play play = Games.endless(300, 960);
		play.wait(3 + 2 * 10);
		// An endless game with no capture ends at 0 points, which is still sent while signed in. A
		// tap at (950, 100) on the game-over screen shows that mode's board.
		Assert.Contains("Play Games: score 0 sent to ENDLESS_LEADERBOARD_ID", play.said());
		play.tap(950, 100);
		Assert.Contains("Play Games: showing leaderboard ENDLESS_LEADERBOARD_ID", play.said());

		play.through((100, 100), (540, 800), (540, 576));
		// Turns the login toggle off in options, after which the next game must send nothing.
		play.tap(756, 960);
		Assert.Contains("Play Games: signed out", play.said());
		play.through((100, 100), (540, 960), (540, 400));
		Assert.True(Games.capture(play));
		play.wait(10);
		Assert.True(play.text("FirstScore").enabled);
		Assert.DoesNotContain("Play Games", play.said());
	}

	[Fact]
	public void achievementsAreSentForPointsMultipleCapturesAndElements(){
		Play play = Games.periodic(3);
		Dictionary<int, string> finished = new Dictionary<int, string>();
		string lines = "";
		int atom = 1;
		// Plays periodic seed 3 up to atom 93, giving each capture at most one second.
		while(atom < 94 && play.find<Arcade>() != null){
			Games.capture(play, 1);
			lines += play.said() + "\n";
			// Lines printed since the last atom change are kept under the atom just finished, so
			// finished[n] holds what the captures on atom n printed.
			int now = int.Parse(play.sprite("banner").sprite.name.Substring("Sprites/banner_".Length));
			if(now != atom){
				finished[atom] = lines;
				lines = "";
				atom = now;
			}
		}
		string all = string.Join("\n", finished.Values);
		foreach(string achievement in new[] { "100", "500", "1000", "TWICE", "THRICE" }){
			Assert.Contains("achievement ACHIEVEMENT_" + achievement + "_ID at 100%", all);
		}
		Assert.Contains("achievement ACHIEVEMENT_SPLASH_ID incremented by 1", finished[1]);
		Assert.Contains("achievement ACHIEVEMENT_SPLASH_ID incremented by 1", finished[8]);
		Assert.Contains("achievement ACHIEVEMENT_BOMB_ID at 100%", finished[92]);
		Assert.DoesNotContain("ACHIEVEMENT_SPLASH", finished[9]);
		Assert.DoesNotContain("ACHIEVEMENT_BOMB", finished[93]);
		Assert.Contains("ACHIEVEMENT_BAND_ID", finished[29]);
		Assert.Contains("ACHIEVEMENT_MONEY_ID", finished[79]);
	}

	[Fact]
	public void bannersShowWhilePausedAndOnGameOverAndHideWhenTheyClose(){
		Play play = Games.endless(300, 960);
		play.said();
		play.tap(950, 100);
		Assert.Contains("ads: banner 324 x 480 shown at the top", play.said());
		play.tap(950, 100);
		Assert.Contains("ads: banner 324 x 480 hidden", play.said());

		play.wait(3 + 2 * 10);
		Assert.Contains("ads: banner 324 x 320 shown at the top", play.said());
		play.tap(540, 100);
		Assert.Contains("ads: banner 324 x 320 hidden", play.said());
		play.wait(3 + 2 * 10);
		Assert.Contains("ads: banner 324 x 320 shown at the top", play.said());
		play.tap(100, 100);
		Assert.Contains("ads: banner 324 x 320 hidden", play.said());
	}
}//ServiceTests
