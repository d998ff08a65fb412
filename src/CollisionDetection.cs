/*
 * Sends crash code 3 to the "GamePlay" object when this object's "Collider"-tagged part first
 * touches anything not tagged "Gift". It also tracks ongoing contact of that part across
 * OnCollisionStay calls.
 */
using UnityEngine;
public class CollisionDetection : MonoBehaviour
{
	private bool isCollided;
	private bool isCollideEnter;
	private bool isColliderInContact;
	private void Start()
	{
	}
	private void Update()
	{
	}
	private void OnCollisionEnter(Collision collision)
	{
		for (int i = 0; i < collision.contacts.Length; i++)
		{
			ContactPoint contactPoint = collision.contacts[i];
			if (contactPoint.thisCollider.tag == "Collider" && contactPoint.otherCollider.tag != "Gift")
			{
				GameObject.FindGameObjectWithTag("GamePlay").SendMessage("SetGameOverWithCrash", 3);
				this.isCollideEnter = true;
				// Breaking here limits each collision enter to a single crash message.
				break;
			}
		}
	}
	private void OnCollisionExit(Collision collision)
	{
		this.isCollideEnter = false;
		Debug.Log("Exit Stay");
	}
	private void OnCollisionStay(Collision collision)
	{
		for (int i = 0; i < collision.contacts.Length; i++)
		{
			ContactPoint contactPoint = collision.contacts[i];
			// Stops scanning once the game is over, and keeps the last isColliderInContact value.
			if (GamePlayScript.isGameOver)
			{
				break;
			}
			if (contactPoint.thisCollider.tag == "Collider")
			{
				this.isColliderInContact = true;
				break;
			}
			this.isColliderInContact = false;
		}
		// isCollided becomes true on the first stay call with a "Collider" contact, and it clears
		// on a stay call with none.
		if (this.isColliderInContact && !this.isCollided)
		{
			this.isCollided = true;
			return;
		}
		if (!this.isColliderInContact)
		{
			this.isCollided = false;
		}
	}
}
