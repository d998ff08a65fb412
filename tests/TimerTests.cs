/*
 * Drives Timer by setting Time.time directly, checking the elapsed time since Start or reset and
 * that Toggle waits for its interval.
 */
using UnityEngine;
using Xunit;

public class TimerTests
{
	[Fact]
	public void ElapsedSecondsCountFromStartOrTheLastReset()
	{
		Time.time = 5f;
		Timer timer = (Timer)new GameObject("Timer").AddComponent(typeof(Timer));
		timer.Start();
		Time.time = 7.5f;
		Assert.Equal(2.5f, timer.GetElapsedSeconds());
		timer.reset();
		Time.time = 8f;
		Assert.Equal(0.5f, timer.GetElapsedSeconds());
	}

	[Fact]
	public void ToggleFiresOnceItsIntervalHasPassedAndNotBefore()
	{
		Time.time = 1f;
		Timer timer = (Timer)new GameObject("Timer").AddComponent(typeof(Timer));
		timer.interval = 3f;
		timer.reset();
		// The reset happened at 1, so 3.9 is 2.9 seconds in, short of 3; at exactly 4, Toggle
		// fires.
		Time.time = 3.9f;
		Assert.False(timer.Toggle());
		Time.time = 4f;
		Assert.True(timer.Toggle());
	}
}
