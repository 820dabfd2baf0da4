/*
 * A Slide component given 4 as its last argument must reach its end point on the fifteenth frame
 * after startSlide and not on the fourteenth. A new game shows the intro logo at half a second,
 * then by four seconds the start screen with its tap prompt and store link.
 */
using UnityEngine;
using Xunit;

public class EngineTests {

	[Fact]
	public void slideReachesItsEndInOneOverSpeedSeconds(){
		Engine.reset();
		GameObject panel = new GameObject("panel");
		Slide slide = panel.AddComponent<Slide>();
		Engine.frame();
		slide.startSlide(new Vector3(0, 0, 1), new Vector3(300, 0, 1), 2, 4);
		for(int i = 0; i < 14; i++){
			Engine.frame();
		}
		Assert.True(panel.transform.localPosition.x < 300);
		Engine.frame();
		Assert.Equal(300, panel.transform.localPosition.x, 3);
	}

	[Fact]
	public void launchShowsTheIntroLogoThenTheStartScreen(){
		Play play = new Play();
		play.wait(0.5f);
		Assert.True(play.shows("introLogo"));
		Assert.False(play.text("TapToPlay").enabled);
		play.wait(3.5f);
		Assert.False(play.shows("introLogo"));
		Assert.True(play.text("TapToPlay").enabled);
		Assert.True(play.shows("atomPlayStoreLink"));
		Assert.Equal(384, play.sprite("logo").transform.position.y, 0);
	}
}//EngineTests
