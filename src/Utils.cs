using UnityEngine;
/// <summary>
/// Scales a coordinate of the 800x480 design screen to the device's screen.
/// </summary>
public class Utils
{
	public static float getX(float x)
	{
		return x * Screen.width / 800f;
	}
	public static float getY(float y)
	{
		return y * Screen.height / 480f;
	}
}
