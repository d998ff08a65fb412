using UnityEngine;
/// <summary>
/// Sends crash code 3 to the "GamePlay" object when a contact on this object's "Collider"-tagged
/// part occurs. Detect limits this to one message until OnCollisionExit clears it.
/// </summary>
public class Detection1 : MonoBehaviour
{
	private bool Detect;
	private void Start()
	{
	}
	private void OnCollisionEnter(Collision collision)
	{
		ContactPoint[] contacts = collision.contacts;
		for (int i = 0; i < contacts.Length; i++)
		{
			ContactPoint contactPoint = contacts[i];
			if (contactPoint.thisCollider.tag == "Collider" && !this.Detect)
			{
				GameObject.FindGameObjectWithTag("GamePlay").SendMessage("SetGameOverWithCrash", 3);
				this.Detect = true;
				Debug.Log("lifr detected");
			}
		}
	}
	private void OnCollisionExit(Collision collisionInfo)
	{
		this.Detect = false;
	}
}
