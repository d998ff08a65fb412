/*
 * Tests for the car selection screen. Each test builds the carselect screen with ScreenRun.Play, a
 * list of host commands and a click constant, then checks PlayerPrefs, which taxi object is
 * active, Application.loadedLevel, or the draw lines in the returned text. ScreenRun.LastFrame
 * narrows that text for checks about one frame only. The stub screen is 800x480, the same size as
 * the design screen, so Utils.getX and getY return their input unchanged. The click points can
 * therefore be read directly as design coordinates.
 */
using UnityEngine;
using Xunit;

public class CarSelectionTests
{
	/// <summary>
	/// Click points for the next and previous arrows, the back and play buttons, and the Yes, No
	/// and OK buttons of the dialogs.
	/// </summary>
	private const string Next = "click 600 200", Prev = "click 250 200", Back = "click 100 430", Play = "click 700 430", Yes = "click 250 300", No = "click 500 300", Ok = "click 350 300";

	[Theory]
	[InlineData("IPhonePlayer", true)]
	[InlineData("LinuxPlayer", false)]
	public void OpenShowsTheFirstCarOwnedAndSetsUpTheAudioAdOnIPhone(string platform, bool adLoaded)
	{
		// The pref and platform commands run before the first frame sends Start, so Start already
		// sees 3000 cash and the chosen platform.
		string output = ScreenRun.Play("carselect", "pref cashlevel 3000", "platform " + platform, "frames 1");
		Assert.Equal(1, PlayerPrefs.GetInt("car1"));
		Assert.True(GameObject.Find("taxi1").activeSelf);
		Assert.False(GameObject.Find("taxi2").activeSelf || GameObject.Find("taxi3").activeSelf || GameObject.Find("taxi4").activeSelf);
		Assert.Contains("Label \"$3000\"", output);
		Assert.Contains("Label \" $ 0\"", output);
		Assert.Contains("Button skin_button_next", output);
		Assert.DoesNotContain("skin_button_prev", output);
		Assert.DoesNotContain("texture_lock", output);
		// The Leadbolt audio ad is set up only when the platform is IPhonePlayer.
		Assert.Equal(adLoaded, output.Contains("Leadbolt: audio ad loaded for section YOUR_AD_SECTION_ID"));
	}

	[Fact]
	public void BrowsingShowsTheNextCarAndEasesTheBarsOverOneSecond()
	{
		// The wait of 1 comes before Next, so the bars ease from the click onward. One frame after
		// the click they are 30 and 20 wide. A further wait of 1 brings them to 40 and 30.
		string output = ScreenRun.Play("carselect", "wait 1", Next, "frames 1");
		Assert.True(GameObject.Find("taxi2").activeSelf);
		Assert.False(GameObject.Find("taxi1").activeSelf);
		string frame = ScreenRun.LastFrame(output);
		Assert.Contains("DrawTexture texture_lock", frame);
		Assert.Contains("Label \" $ 2500\"", frame);
		Assert.Contains("DrawTexture bar_steering (34, 227, 30, 40)", frame);
		Assert.Contains("DrawTexture bar_steering (34, 158, 20, 40)", frame);
		frame = ScreenRun.LastFrame(ScreenRun.Play("carselect", "wait 1", Next, "wait 1"));
		Assert.Contains("DrawTexture bar_steering (34, 227, 40, 40)", frame);
		Assert.Contains("DrawTexture bar_steering (34, 158, 30, 40)", frame);
		// Three Next clicks reach taxi4, the last car, whose frame draws no next button.
		frame = ScreenRun.LastFrame(ScreenRun.Play("carselect", Next, Next, Next, "frames 1"));
		Assert.True(GameObject.Find("taxi4").activeSelf);
		Assert.DoesNotContain("skin_button_next", frame);
		output = ScreenRun.Play("carselect", Next, Prev, "frames 1");
		Assert.True(GameObject.Find("taxi1").activeSelf);
		Assert.DoesNotContain("skin_button_prev", ScreenRun.LastFrame(output));
	}

	[Fact]
	public void YesWithEnoughCashUnlocksTheCarAndTakesItsPrice()
	{
		// Play on the locked taxi2 opens the unlock dialog. While it is open, GUI.enabled is off,
		// so the play button prints as disabled.
		string output = ScreenRun.Play("carselect", "pref cashlevel 3000", Next, Play, "frames 1");
		string frame = ScreenRun.LastFrame(output);
		Assert.Contains("DrawTexture Dialogs/Dialog_UnlockCar", frame);
		Assert.Contains("Button skin_button_play (640, 410, 200, 40) disabled", frame);
		// Yes with 3000 cash buys taxi2 at 2500, which leaves 3000 - 2500 = 500 and stores car2 as
		// 1.
		frame = ScreenRun.LastFrame(ScreenRun.Play("carselect", "pref cashlevel 3000", Next, Play, Yes, "frames 1"));
		Assert.Equal(1, PlayerPrefs.GetInt("car2"));
		Assert.Equal(500, PlayerPrefs.GetInt("cashlevel"));
		Assert.DoesNotContain("texture_lock", frame);
		Assert.DoesNotContain("Dialog_UnlockCar", frame);
	}

	[Fact]
	public void NoClosesTheUnlockDialogAndBuysNothing()
	{
		string frame = ScreenRun.LastFrame(ScreenRun.Play("carselect", "pref cashlevel 3000", Next, Play, No, "frames 1"));
		Assert.DoesNotContain("Dialog_UnlockCar", frame);
		Assert.DoesNotContain("disabled", frame);
		Assert.Equal(0, PlayerPrefs.GetInt("car2"));
		Assert.Equal(3000, PlayerPrefs.GetInt("cashlevel"));
	}

	[Fact]
	public void YesWithoutEnoughCashOpensTheNotEnoughCashDialogWhoseOkGivesTheScreenBack()
	{
		// 1000 cash is below taxi2's 2500, so Yes opens the not-enough-cash dialog instead of
		// buying.
		string frame = ScreenRun.LastFrame(ScreenRun.Play("carselect", "pref cashlevel 1000", Next, Play, Yes, "frames 1"));
		Assert.Contains("DrawTexture Dialogs/Dialog_NotEnoughCash", frame);
		Assert.DoesNotContain("Dialog_UnlockCar", frame);
		// After OK closes the dialog, Prev works again and shows taxi1, and neither the cash nor
		// car2 changes.
		string output = ScreenRun.Play("carselect", "pref cashlevel 1000", Next, Play, Yes, Ok, Prev);
		Assert.DoesNotContain("Dialog_NotEnoughCash", ScreenRun.LastFrame(output));
		Assert.True(GameObject.Find("taxi1").activeSelf);
		Assert.Equal(0, PlayerPrefs.GetInt("car2"));
		Assert.Equal(1000, PlayerPrefs.GetInt("cashlevel"));
	}

	[Fact]
	public void PlayOnAnOwnedCarSavesItsValuesAndLoadsTheLevel()
	{
		// Because taxi4 is owned, Play saves its values and loads the level stored under the level
		// pref.
		ScreenRun.Play("carselect", "pref car4 1", "pref level 5", Next, Next, Next, Play);
		Assert.Equal("taxi4", PlayerPrefs.GetString("selected_car"));
		Assert.Equal(24, PlayerPrefs.GetInt("steer"));
		Assert.Equal(45, PlayerPrefs.GetInt("engine"));
		Assert.Equal(950, PlayerPrefs.GetInt("carscore"));
		Assert.Equal(1, PlayerPrefs.GetInt("fourwheeldrive"));
		Assert.Equal(5, Application.loadedLevel);
	}

	[Theory]
	[InlineData(5, "story", 5, 1)]
	[InlineData(5, "free", 20, 1)]
	[InlineData(9, "story", 9, 2)]
	[InlineData(12, "free", 20, 2)]
	public void PlayLoadsFreeModeOrTheLevelAndDefersLevelNineAndAbove(int levelPref, string mode, int level, int frames)
	{
		// The free mode always loads level 20; story mode loads the stored level. Levels 9 and 12
		// load one frame later, at frame 2. The frames loop stops at the load, so no later frame
		// is printed.
		string output = ScreenRun.Play("carselect", "pref level " + levelPref, "pref Mode " + mode, Play, "frames 5");
		Assert.Equal(level, Application.loadedLevel);
		Assert.Contains("-- frame " + frames, output);
		Assert.DoesNotContain("-- frame " + (frames + 1), output);
	}

	[Theory]
	[InlineData(Back)]
	[InlineData("key Escape")]
	public void BackAndEscapeLoadLevelOne(string command)
	{
		ScreenRun.Play("carselect", command);
		Assert.Equal(1, Application.loadedLevel);
	}

	[Theory]
	[InlineData(7000, "taxi4", 6000)]
	[InlineData(4200, "taxi2", 2500)]
	[InlineData(2000, "", 0)]
	public void CheckCarUnlockNamesTheDearestLockedCarTheCashCanUnlock(int cash, string car, int price)
	{
		// car3 is owned and so is never named. The old name must be overwritten, even with an
		// empty string when 2000 cash buys nothing.
		ScreenRun.Play("carselect", "pref car3 1", "pref checkCarUnlock_Name old", "frames 1");
		Assert.Equal(car, CarSelectionSceneScript.checkCarUnlock(cash, 0));
		Assert.Equal(car, PlayerPrefs.GetString("checkCarUnlock_Name"));
		Assert.Equal(price, PlayerPrefs.GetInt("checkCarUnlock_Cash"));
	}
}
