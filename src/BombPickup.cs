using UnityEngine;

public class BombPickup : MonoBehaviour {
	public AudioClip pickupClip;			// the sound that plays when the player picks it up

	private Animator anim;					// reference to the animator component
	private bool landed;					// whether or not the bomb pickup has landed yet

	void Awake () {
		// setting up the reference
		anim = transform.root.GetComponent<Animator>();
	}


	/// <summary>
	/// The Player check comes first, so collecting works whether or not the pickup has landed.
	/// </summary>
	void OnTriggerEnter2D (Collider2D other) {
		// if the player enters the trigger zone...
		if(other.tag == "Player")
		{
			// play a sound that the bomb was picked up and add to the number of bombs that player has
			AudioSource.PlayClipAtPoint(pickupClip, transform.position);
			// The Player-tagged collider's object must carry LayBombs.
			other.GetComponent<LayBombs>().bombCount++;
			
			// destroy the enire bomb pickup object
			Destroy(transform.root.gameObject);
		}
		else if(other.tag == "ground" && !landed)
		{
			// if the bomb pickup hits the ground for the first time, play the land animatioon
			anim.SetTrigger("Land");
			
			// detach it from its parent as it lands
			transform.parent = null;
			
			// add a rigidbody so it bounces into position and is affected by physics
			gameObject.AddComponent<Rigidbody2D>();
			
			// set landed to true so that the bomb pickup cannot land again
			landed = true;
		}
	}
}
