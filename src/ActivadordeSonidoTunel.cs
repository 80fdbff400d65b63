/*
 * Plays the effect clip when the player enters the trigger and again on any exit, each time only
 * while SinSonido is false.
 */
using UnityEngine;


public class ActivadordeSonidoTunel : MonoBehaviour {

    public AudioClip efecto;
    AudioSource sonidos;


    void Start () {

        sonidos = GetComponent<AudioSource>();
      
    }

    void OnTriggerEnter2D(Collider2D other) {
        if (other.gameObject.tag == "Player" && !SaveManager.instance.state.SinSonido) {

          

            sonidos.clip = efecto;
                sonidos.Play();
            

        }

    }

    /// <summary>
    /// Unlike entry, exit checks no tag, so any collider leaving the trigger replays the clip.
    /// </summary>
    void OnTriggerExit2D(Collider2D other) {
        if (!SaveManager.instance.state.SinSonido) {

            sonidos.clip = efecto;
            sonidos.Play();

        }

    }

}
