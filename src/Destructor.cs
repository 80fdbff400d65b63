/*
 * Manages the lifetime and sound of its parent object; because it acts on transform.parent, it
 * must sit on a child.
 */
using UnityEngine;

public class Destructor : MonoBehaviour {
	private AudioSource AudioPlayer;
	public AudioClip SonidoClip;

	// Use this for initialization
	void Start () {
		AudioPlayer = GetComponent<AudioSource> ();
	}
	
	void destructor () {

		// Removes the whole parent half a second after the call.
		Destroy (transform.parent.gameObject, 0.5f);
	
	}

	void Effectos() {

		// Skips the clip while the saved SinSonido setting is on.
		if (SaveManager.instance.state.SinSonido == false) {
			AudioPlayer.clip = SonidoClip;
			AudioPlayer.Play ();
		}

	}

	void OnBecameInvisible () {

		Destroy (transform.parent.gameObject);

	}
}
