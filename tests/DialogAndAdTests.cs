using UnityEngine;
using Xunit;

public class DialogAndAdTests
{
	[Theory]
	[InlineData("ShowExit", "click 250 300", "Exit_Button_Yes_OnClick raised")]
	[InlineData("ShowExit", "click 500 300", "Exit_Button_No_OnClick raised")]
	[InlineData("ShowRestart", "click 300 320", "Restart_Button_Yes_OnClick raised")]
	[InlineData("ShowRestart", "click 500 320", "Restart_Button_No_OnClick raised")]
	[InlineData("ShowExit", "click 400 100", null)]
	public void AClickOnYesOrNoRaisesItsEvent(string show, string click, string raised)
	{
		string output = ScreenRun.Play("dialogs", "send Dialogs " + show, click, "frames 1");
		Assert.Equal(raised != null, output.Contains("raised"));
		if (raised != null)
		{
			Assert.Contains(raised, output);
		}
		// Raised hides both dialogs, so the last frame draws a dialog only when the click missed
		// every button.
		Assert.Equal(raised == null, ScreenRun.LastFrame(output).Contains("DrawTexture Dialogs/"));
	}

	[Fact]
	public void TheAdTestButtonsReachTheAdPlugIns()
	{
		// The clicks are banner, interstitial and Leadbolt, then interstitial again. The first
		// show finds no interstitial loaded; the last show finds one.
		string output = ScreenRun.Play("adtest", "click 100 100", "click 100 200", "click 100 300", "click 100 100");
		Assert.Contains("AdMob: banner loaded, Banner at Bottom\nAdMob: showing banner, Banner at Bottom\nAdMob: no interstitial loaded", output);
		Assert.Contains("AdMob: interstitial loaded", output);
		Assert.Contains("Leadbolt: display ad loaded for section YOUR_SECTION_ID", output);
		Assert.EndsWith("AdMob: showing interstitial\nButton Instertitial Ad (50, 150, 100, 100)\nButton Leatbold Ad (50, 250, 100, 100)\n", output);
	}
}
