/*
 * Bounces the player from above: on trigger entry it sends JumpTrampolin to the player, sets the
 * Pisado animator flag and plays the sound unless SinSonido is set; TrampolinFuera clears the
 * flag.
 */
using UnityEngine;

public class Trampolin : MonoBehaviour
{
    private Animator anim;

    //Trampolin Sound
    public AudioClip TrampolinClip;
    private AudioSource AudioPlayer;
    // Start is called before the first frame update
    void Start()
    {
        anim = GetComponent<Animator>();

        AudioPlayer = GetComponent<AudioSource>();
    }

    private void OnTriggerEnter2D(Collider2D col)
    {
        if (col.gameObject.tag == "Player")
        {
            float offset = 0;
            // With offset 0, the trampoline's y must be strictly below the player's: with the
            // trampoline at y 2, a player at 2.5 bounces, while one at 2 or 1.5 does not.
            if (transform.position.y + offset < col.transform.position.y)
                if (!PlayerController.instance.PioneroMuerto)
                {
                    col.SendMessage("JumpTrampolin");
                    anim.SetBool("Pisado", true);
                    //Trampolin sound 
                    if (!SaveManager.instance.state.SinSonido)
                    {
                        AudioManager.instance.FuncionSaltoTrampolin();
                        AudioPlayer.clip = TrampolinClip;
                        AudioPlayer.Play();
                    }
                }

        }
    }
    private void TrampolinFuera()
    {
        anim.SetBool("Pisado", false);
    }
}
