/*
 * Game-play tests. Each test builds the gameplay screen, then drives coins, crash detectors, the
 * car and the camera rig with frames, triggers, collisions and messages. The checks read the
 * printed text, GamePlayScript.isGameOver and the state of the objects. Two helpers read a private
 * field by reflection and count text matches.
 */
using UnityEngine;
using Xunit;

public class GamePlayTests
{
	[Fact]
	public void ACoinSpinsIsCollectedOnceShrinksAndIsHidden()
	{
		// The second trigger on the same coin must not collect it again, so each sound and
		// animation appears once. After 111 more frames the coin has spun by 7 per frame and
		// shrunk almost to nothing, yet is still shown.
		string output = ScreenRun.Play("gameplay", "pref sound 1", "frames 1", "trigger CoinBody", "trigger CoinBody", "frames 111");
		Assert.Equal(1, CountOf(output, "Animation.Play CoinCollisionAnimation on Coin\n"));
		Assert.Equal(1, CountOf(output, "AudioSource.PlayOneShot Sounds/CoinGrab"));
		Assert.Equal(1, CountOf(output, "AudioSource.Play on CoinBody"));
		Transform coin = GameObject.Find("CoinBody").transform;
		Assert.True(coin.gameObject.activeSelf);
		Assert.Equal(2f + 111 * 7f, coin.localRotation.eulerAngles.y);
		Assert.InRange(coin.localScale.x, 0f, 0.01f);
		// With sound off, no clip plays. After 113 frames only the body is hidden, not its parent.
		output = ScreenRun.Play("gameplay", "pref sound 0", "trigger CoinBody", "frames 113");
		Assert.DoesNotContain("PlayOneShot", output);
		Assert.False(GameObject.Find("CoinBody").activeSelf);
		Assert.True(GameObject.Find("Coin").activeSelf);
	}

	[Fact]
	public void AnUncollectedCoinIsHiddenWithItsParentWhenItsTimerFires()
	{
		// Coin2's timer interval is 3. A wait of 2.9 stays under it, and a wait of 3 reaches 3 >=
		// 3, which hides the coin and its parent. A coin collected before the timer fires keeps
		// its parent shown.
		ScreenRun.Play("gameplay", "wait 2.9");
		Assert.True(GameObject.Find("Coin2").activeSelf && GameObject.Find("Coin2Body").activeSelf);
		Assert.Equal(2, ((CoinScript)GameObject.Find("Coin2Body").GetComponent("CoinScript")).GetLaneType());
		ScreenRun.Play("gameplay", "wait 3");
		Assert.False(GameObject.Find("Coin2").activeSelf || GameObject.Find("Coin2Body").activeSelf);
		ScreenRun.Play("gameplay", "trigger Coin2Body", "wait 3");
		Assert.True(GameObject.Find("Coin2").activeSelf);
	}

	/// <summary>
	/// A crash needs the other collider tagged Wall. This collider must be tagged Collider on the
	/// Car and the Detector, or Gift on the Gift.
	/// </summary>
	[Theory]
	[InlineData("Car", "Collider", "Wall", true)]
	[InlineData("Car", "Collider", "Gift", false)]
	[InlineData("Car", "Wall", "Wall", false)]
	[InlineData("Gift", "Gift", "Wall", true)]
	[InlineData("Gift", "Gift", "Collider", false)]
	[InlineData("Gift", "Wall", "Wall", false)]
	[InlineData("Detector", "Collider", "Wall", true)]
	[InlineData("Detector", "Wall", "Wall", false)]
	public void ACrashContactEndsTheGame(string holder, string thisTag, string otherTag, bool crash)
	{
		string output = ScreenRun.Play("gameplay", "collide " + holder + " " + thisTag + " " + otherTag);
		Assert.Equal(crash, GamePlayScript.isGameOver);
		Assert.Equal(crash, output.Contains("Game over: crash 3"));
	}

	[Fact]
	public void Detection1SendsOneCrashUntilTheContactIsLeft()
	{
		// A second collide without leave gives no second crash. After leave, the same contact
		// crashes again.
		string output = ScreenRun.Play("gameplay", "collide Detector Collider Wall", "collide Detector Collider Wall");
		Assert.Equal(1, CountOf(output, "Game over"));
		output = ScreenRun.Play("gameplay", "collide Detector Collider Wall", "leave Detector", "collide Detector Collider Wall");
		Assert.Equal(2, CountOf(output, "Game over"));
	}

	[Fact]
	public void CollisionDetectionStopsItsStayScanOnceTheGameIsOver()
	{
		// The stay on the Car sets isCollided. It ends false when that stay is followed by a stay
		// with no Collider-tagged contact, and false when a stay comes after a collide.
		ScreenRun.Play("gameplay", "stay Car Collider Wall");
		Assert.True(StayCollided());
		ScreenRun.Play("gameplay", "stay Car Collider Wall", "stay Car Wall Wall");
		Assert.False(StayCollided());
		ScreenRun.Play("gameplay", "collide Car Collider Wall", "stay Car Collider Wall");
		Assert.False(StayCollided());
	}

	[Fact]
	public void CenterOFMassLowersTheCarsCentreOfMassEachPhysicsStep()
	{
		// A single physics step is enough to set the centre of mass to (0, -0.9, 0).
		string output = ScreenRun.Play("gameplay", "frames 1", "state Car");
		Assert.Contains("Car shown, scale (1, 1, 1), rotation (0, 0, 0), centre of mass (0, -0.9, 0)", output);
	}

	[Theory]
	[InlineData("SetcameraFlag", 180f)]
	[InlineData("SetCameraFlagfront", 0f)]
	[InlineData("SetCameraSlightRight", 250f)]
	public void CubeRotateTurnsTheCameraRig(string method, float angle)
	{
		// Each method is sent after SetCameraSlightRight has turned the rig to 250. The result is
		// 180 or 0 for the other two methods, and still 250 when SetCameraSlightRight is sent
		// twice.
		ScreenRun.Play("gameplay", "send CameraRig SetCameraSlightRight", "send CameraRig " + method);
		Assert.Equal(angle, GameObject.Find("CameraRig").transform.localRotation.eulerAngles.y);
	}

	private static bool StayCollided()
	{
		// The component is found by its type name. isCollided is private, so it is read by
		// reflection.
		Component detection = GameObject.Find("Car").GetComponent("CollisionDetection");
		return (bool)typeof(CollisionDetection).GetField("isCollided", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(detection);
	}

	private static int CountOf(string text, string part)
	{
		// Splitting on the part gives one piece more than there are matches.
		return text.Split(part).Length - 1;
	}
}
