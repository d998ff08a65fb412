using UnityEngine;
/// <summary>
/// Counts the seconds of game time since Start or the last reset; Toggle tells whether the interval
/// set on the object has passed since then.
/// </summary>
public class Timer : MonoBehaviour
{
	public float interval;
	private float startTime;
	public void Start()
	{
		this.reset();
	}
	public void reset()
	{
		this.startTime = Time.time;
	}
	public float GetElapsedSeconds()
	{
		return Time.time - this.startTime;
	}
	public bool Toggle()
	{
		return this.GetElapsedSeconds() >= this.interval;
	}
}
