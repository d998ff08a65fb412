/*
 * A collectible coin that spins while IsRotate is set. On its first trigger contact it plays a
 * grab animation on its parent and a sound, then shrinks until its scale drops below zero and
 * deactivates itself. An assigned Timer can instead retire a coin that was never touched,
 * deactivating it and its parent and setting isDestroyMe. The lane type is only stored for
 * callers.
 */
using UnityEngine;
public class CoinScript : MonoBehaviour
{
	public delegate void OnClickEvent(int q);
	public event CoinScript.OnClickEvent Coin_Tick;
	private Timer coinDestroyTimer;
	public bool isDestroyMe;
	private int coinLaneType;
	private float rotationSpeed;
	private bool collided;
	public bool IsRotate;
	private AudioClip sound_coinGrab;
	private void Start()
	{
		this.isDestroyMe = false;
		this.rotationSpeed = 2f;
		this.collided = false;
		this.sound_coinGrab = (AudioClip)Resources.Load("Sounds/CoinGrab", typeof(AudioClip));
		// This adds the AudioSource that base.audio resolves to.
		base.gameObject.AddComponent(typeof(AudioSource));
	}
	public void SetTimer(Timer time)
	{
		// The timer is reset when assigned, so the coin's time limit counts from this call.
		time.reset();
		this.coinDestroyTimer = time;
	}
	public Timer GetTimer()
	{
		return this.coinDestroyTimer;
	}
	public int GetLaneType()
	{
		return this.coinLaneType;
	}
	public void SetLaneType(int t)
	{
		this.coinLaneType = t;
	}
	public void SetCollided(bool v)
	{
		// Only the first call has any effect. A rotation speed of 7 also marks the coin as
		// collided and starts the shrink in Update.
		if (!this.IsCollided())
		{
			this.collided = v;
			this.rotationSpeed = 7f;
			if (v && PlayerPrefs.GetInt("sound") == 1)
			{
				base.audio.Play();
			}
		}
	}
	public bool IsCollided()
	{
		return this.collided;
	}
	private void Update()
	{
		if (this.IsRotate)
		{
			base.transform.Rotate(0f, this.rotationSpeed, 0f);
		}
		// Scale drops by 0.009 per frame, so from scale 1 it goes below zero after 112 frames and
		// the coin is deactivated on the following frame.
		if (base.transform.localScale.x > 0f && this.rotationSpeed == 7f)
		{
			base.transform.localScale = new Vector3(base.transform.localScale.x - 0.009f, base.transform.localScale.y - 0.009f, base.transform.localScale.z - 0.009f);
		}
		else if (base.transform.localScale.x < 0f)
		{
			base.transform.gameObject.SetActive(false);
		}
		// The timer check applies only to coins that were never touched; Unity's object test also
		// skips a timer that is unassigned or destroyed.
		if (!this.IsCollided() && this.coinDestroyTimer && this.coinDestroyTimer.Toggle())
		{
			this.isDestroyMe = true;
			base.transform.gameObject.SetActive(false);
			base.transform.parent.gameObject.SetActive(false);
		}
	}
	private void ToggleDestroy(int t)
	{
		this.isDestroyMe = true;
	}
	private void OnTriggerEnter(Collider collider)
	{
		if (!this.IsCollided())
		{
			base.transform.parent.animation.Play("CoinCollisionAnimation");
			if (PlayerPrefs.GetInt("sound") == 1)
			{
				base.audio.PlayOneShot(this.sound_coinGrab);
			}
			this.SetCollided(true);
		}
	}
}
