using UnityEngine;
/// <summary>
/// Each method replaces this object's local rotation with a fixed yaw of 180, 0 or 250 degrees.
/// </summary>
public class CubeRotate : MonoBehaviour
{
	public void SetcameraFlag()
	{
		base.transform.localRotation = Quaternion.Euler(0f, 180f, 0f);
	}
	public void SetCameraFlagfront()
	{
		base.transform.localRotation = Quaternion.Euler(0f, 0f, 0f);
	}
	public void SetCameraSlightRight()
	{
		base.transform.localRotation = Quaternion.Euler(0f, 250f, 0f);
	}
}
