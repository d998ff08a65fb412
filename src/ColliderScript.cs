using UnityEngine;
/// <summary>
/// When a contact on this object's "Gift"-tagged collider touches anything not tagged "Collider",
/// this sends crash code 3 to the object tagged "GamePlay", once per matching contact point.
/// </summary>
public class ColliderScript : MonoBehaviour
{
	private void OnCollisionEnter(Collision collision)
	{
		ContactPoint[] contacts = collision.contacts;
		for (int i = 0; i < contacts.Length; i++)
		{
			ContactPoint contactPoint = contacts[i];
			if (contactPoint.thisCollider.tag == "Gift" && contactPoint.otherCollider.tag != "Collider")
			{
				GameObject.FindGameObjectWithTag("GamePlay").SendMessage("SetGameOverWithCrash", 3);
			}
		}
	}
}
