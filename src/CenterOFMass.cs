/*
 * Each physics step sets the rigidbody's centre of mass 0.9 units below its origin.
 */
using UnityEngine;
public class CenterOFMass : MonoBehaviour
{
	public WheelCollider WheelL;
	public WheelCollider WheelR;
	private void FixedUpdate()
	{
		base.rigidbody.centerOfMass = new Vector3(0f, -0.9f, 0f);
	}
}
