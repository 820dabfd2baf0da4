/*
 * Checks the game's rules one part at a time: the atom table and setStructure, where electrons
 * sit, the active colour list, how popped and antimatter electrons fade, the nucleus's colour
 * choice, the tap splash, the button pop and the slide. Some tests call setDying or setAntimatter
 * directly, or set private fields by reflection, to reach a state quickly.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

public class RuleTests {

	[Fact]
	public void setStructureStopsAtTheFirstEmptyShellAndEveryAtomHoldsItsNumberOfElectrons(){
		Main.Atom atom = new Main.Atom();
		// The shell list is cut at the first zero, yet the total still counts every argument: 2 +
		// 8 + 0 + 5 = 15, while the kept shells sum to 10.
		atom.setStructure(2, 8, 0, 5, 0, 0, 0);
		Assert.Equal(new[] { 2, 8, 0, 0, 0, 0, 0 }, atom.getStructure());
		Assert.Equal(15, atom.getTotalElectrons());
		atom.setStructure(1, 0, 0, 0, 0, 0, 0);
		Assert.Equal(new[] { 1, 0, 0, 0, 0, 0, 0 }, atom.getStructure());

		Play play = new Play();
		play.frame();
		IList atoms = (IList)typeof(Main).GetField("atoms", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(play.find<Main>());
		Assert.Equal(118, atoms.Count);
		for(int index = 0; index < atoms.Count; index++){
			Main.Atom each = (Main.Atom)atoms[index];
			Assert.Equal(index + 1, each.getNumber());
			Assert.Equal(each.getNumber(), each.getTotalElectrons());
			Assert.Equal(each.getTotalElectrons(), each.getStructure().Sum());
			Assert.Equal("Sprites/banner_" + (index + 1), each.getBanner());
		}
	}

	[Fact]
	public void electronsSitOnTheirRingsAndNeverShareASlot(){
		float[] radii = { 2.1f, 3.3f, 4.4f, 5.55f, 6.7f, 7.7f, 8.75f };
		Play play = Games.endless(864, 576);
		Electron[] electrons = play.all<Electron>();
		Assert.InRange(electrons.Length, 87, 118);
		Assert.Contains(electrons, e => e.getRing() == 7);
		foreach(Electron electron in electrons){
			Vector3 at = electron.transform.position;
			// Each electron lies at its ring's radius from the origin to two decimals, and every
			// pair is more than 0.6 apart in x plus y distance.
			Assert.Equal(radii[electron.getRing() - 1], Math.Sqrt(at.x * at.x + at.y * at.y), 2);
			foreach(Electron other in electrons.Where(o => o != electron)){
				Vector3 there = other.transform.position;
				Assert.True(Math.Abs(at.x - there.x) + Math.Abs(at.y - there.y) > 0.6);
			}
		}
		Assert.True(play.shows("ring_7"));
	}

	[Fact]
	public void theColourListLeavesOutAntimatterAndPoppedElectrons(){
		Play play = Games.endless(864, 576);
		Electron[] electrons = play.all<Electron>();
		Main.Colour gone = electrons.First(e => e.getColour() != play.find<Nucleus>().getColour()).getColour();
		foreach(Electron electron in electrons.Where(e => e.getColour() == gone)){
			// Takes the chosen colour out of play: electrons on even rings turn to antimatter and
			// the rest start dying. The list still holds that colour until captures refresh it.
			if(electron.getRing() % 2 == 0){
				electron.setAntimatter();
			}
			else {
				electron.setDying();
			}
		}
		Arcade arcade = play.find<Arcade>();
		Assert.Contains(gone, arcade.activeColours);
		for(int i = 0; i < 5; i++){
			Assert.True(Games.capture(play));
		}
		play.wait(0.1f);
		List<Main.Colour> live = play.all<Electron>().Where(e => !e.getAntimatter() && !e.getDying()).Select(e => e.getColour()).Distinct().ToList();
		// After five captures the list equals the distinct colours of live electrons, leaving out
		// Other, the colour a dying electron takes on.
		Assert.Equal(live.OrderBy(c => c), arcade.activeColours.OrderBy(c => c));
		Assert.DoesNotContain(Main.Colour.Other, arcade.activeColours);
		Assert.DoesNotContain(gone, arcade.activeColours);
		Assert.Contains(play.find<Nucleus>().getColour(), arcade.activeColours);

		play.all<Electron>().First(e => !e.getAntimatter()).setDying();
		// Sets the private fixTheColours flag and runs a frame with one more dying electron, whose
		// colour is Other; the list must still leave Other out.
		typeof(Arcade).GetField("fixTheColours", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(arcade, true);
		play.frame();
		Assert.DoesNotContain(Main.Colour.Other, arcade.activeColours);
	}

	[Fact]
	public void aPoppedElectronFadesOutAndAntimatterLastsFiveSeconds(){
		Play play = Games.endless(300, 960);
		play.wait(0.5f);
		Electron popped = play.all<Electron>()[0];
		Electron antimatter = play.all<Electron>()[1];
		float size = popped.transform.localScale.x;
		popped.setDying();
		antimatter.setAntimatter();
		Assert.Equal(Main.Colour.Other, popped.getColour());
		Assert.False(popped.GetComponent<CircleCollider2D>().enabled);
		Assert.Equal("Sprites/antimatter", antimatter.GetComponent<SpriteRenderer>().sprite.name);
		// Times count from setDying: at 0.25 s the popped electron is larger with alpha near 0.75,
		// and by 0.55 s it is destroyed and compares equal to null.
		play.wait(0.25f);
		Assert.True(popped.transform.localScale.x > size);
		Assert.Equal(0.75f, popped.renderer.material.color.a, 1);
		play.wait(0.3f);
		Assert.True(popped == null);

		// Antimatter is not dying at 4.85 s but is at 5.05 s. It then shrinks instead of growing,
		// and is gone between 5.45 s and 5.65 s.
		play.wait(4.3f);
		Assert.True(antimatter != null);
		Assert.False(antimatter.getDying());
		play.wait(0.2f);
		Assert.True(antimatter.getDying());
		play.wait(0.1f);
		Assert.True(antimatter.transform.localScale.x < size);
		play.wait(0.3f);
		Assert.True(antimatter != null);
		play.wait(0.2f);
		Assert.True(antimatter == null);
	}

	[Fact]
	public void theNucleusTakesOnlyAColourOfTheListAndShowsIt(){
		Engine.reset();
		Scene.build();
		GameObject made = (GameObject)UnityEngine.Object.Instantiate(Resources.Load("Nucleus"), Vector3.zero, Quaternion.identity);
		Engine.frame();
		Nucleus nucleus = made.GetComponent<Nucleus>();
		// An empty list gives no acceptable colour. With one colour the nucleus must take it, and
		// over 50 draws from two colours both turn up and nothing else.
		Assert.False(nucleus.isColourOk(new List<Main.Colour>()));
		nucleus.setNewColour(new List<Main.Colour> { Main.Colour.Green });
		Assert.Equal(Main.Colour.Green, nucleus.getColour());
		Assert.Equal("Sprites/nucleus_green", made.GetComponent<SpriteRenderer>().sprite.name);
		Assert.Equal("Sprites/polarity_green", made.GetComponentsInChildren<SpriteRenderer>()[1].sprite.name);
		HashSet<Main.Colour> seen = new HashSet<Main.Colour>();
		for(int i = 0; i < 50; i++){
			nucleus.setNewColour(new List<Main.Colour> { Main.Colour.Red, Main.Colour.Purple });
			seen.Add(nucleus.getColour());
		}
		Assert.Equal(new[] { Main.Colour.Red, Main.Colour.Purple }.OrderBy(c => c), seen.OrderBy(c => c));
		nucleus.resizeArc(2);
		Assert.Equal(4.6f, made.GetComponentsInChildren<Transform>()[1].localPosition.y, 3);
		Assert.Equal(0.9f, made.GetComponentsInChildren<Transform>()[1].localScale.x, 3);
	}

	[Fact]
	public void theTapSplashSitsAtTheTouchAndFadesRingByRing(){
		Play play = new Play();
		play.frame();
		Tap_Splash splash = play.find<Tap_Splash>();
		SpriteRenderer[] sprites = splash.GetComponentsInChildren<SpriteRenderer>();
		// Since 216 = 2 × 0.5 × scale.x, the splash's x scale is 216, and every ring starts fully
		// transparent.
		Assert.Equal(216, 2 * 0.5f * splash.transform.localScale.x, 1);
		Assert.All(sprites, s => Assert.Equal(0, s.material.color.a));
		splash.setPosition(new Vector2(100, 1800));
		// The splash sits at the screen point less (540, 960), with z 2: (100 - 540, 1800 - 960) =
		// (-440, 840).
		Assert.Equal(new Vector3(-440, 840, 2), splash.transform.position);
		splash.setColour(Main.Colour.Blue);
		Assert.Equal(new Color(0.302f, 0.600f, 0.902f, 1), sprites[2].material.color);
		// The rings fade from the last child inward: sprites[2] is gone by 0.2 s, [1] by 0.4 s and
		// [0] by 0.7 s.
		play.wait(0.2f);
		Assert.True(sprites[2].material.color.a <= 0);
		Assert.True(sprites[1].material.color.a > 0);
		play.wait(0.2f);
		Assert.True(sprites[1].material.color.a <= 0);
		Assert.True(sprites[0].material.color.a > 0);
		play.wait(0.3f);
		Assert.True(sprites[0].material.color.a <= 0);
		// Other changes nothing visible: the rings stay faded, and setAlpha then brings back all
		// three in the blue set before, at full alpha.
		splash.setColour(Main.Colour.Other);
		Assert.True(sprites[0].material.color.a <= 0);
		splash.setAlpha();
		Assert.All(sprites, s => Assert.Equal(new Color(0.302f, 0.600f, 0.902f, 1), s.material.color));
	}

	[Fact]
	public void aButtonPopsToATimesTwelveTenthsAndBackEvenWhenTappedAgainAndASlideEndsWhereItWasSent(){
		Engine.reset();
		GameObject button = new GameObject("button");
		button.transform.localScale = new Vector3(2, 2, 1);
		Button_Pop pop = button.AddComponent<Button_Pop>();
		GameObject panel = new GameObject("panel");
		Slide slide = panel.AddComponent<Slide>();
		Engine.frame();
		pop.popButton();
		slide.startSlide(new Vector3(0, 500, 1), new Vector3(0, -100, 1), 1, 2);
		float largest = 0;
		for(int i = 0; i < 30; i++){
			// Extra pops at frames 3 and 9, in the middle of a pop, must not push the scale past 2
			// × 1.2 = 2.4, and after 30 frames the scale is back at 2.
			if(i == 3 || i == 9){
				pop.popButton();
			}
			Engine.frame();
			largest = Math.Max(largest, button.transform.localScale.x);
		}
		Assert.Equal(2.4f, largest, 3);
		Assert.Equal(2, button.transform.localScale.x, 3);
		Assert.Equal(-100, panel.transform.localPosition.y, 3);
	}
}//RuleTests
