/*
 * Tracks the player's ground contact, setting player.grounded from contacts with objects tagged
 * Ground and Plataforma. When PlayerController's HabraSonidoAlCaer flag is set, it plays a landing
 * sound and spawns dust particles offset by SeñaladorX and SeñaladorY. Contact with a platform
 * also parents the player to it so the player rides along, and leaving the platform clears that
 * parent.
 */
using UnityEngine;

public class CheckGround : MonoBehaviour {
    private PlayerController player;
    private Rigidbody2D rb2d;

    public GameObject tierra;
    public float SeñaladorX;
    public float SeñaladorY;
    void Start () {
        player = GetComponentInParent<PlayerController>();
        rb2d = GetComponentInParent<Rigidbody2D>();
    }

    void OnCollisionEnter2D(Collision2D col) {
        if (col.gameObject.tag == "Plataforma") {
            if (player.HabraSonidoAlCaer == true) {
                AudioManager.instance.ToqueSuelo();
                // Clearing the flag limits the sound and particles to one per landing until the
                // player code sets the flag again.
                player.HabraSonidoAlCaer = false;
                GameObject Particulas = Instantiate (tierra, transform.position, Quaternion.identity);
                Particulas.transform.position += new Vector3 (SeñaladorX, SeñaladorY, 0f);
            }
            rb2d.velocity = new Vector3(0,0,0);
            player.transform.parent = col.transform;
            player.grounded = true;
        } else if (col.gameObject.tag == "Ground") {
            if (player.HabraSonidoAlCaer == true) {
                AudioManager.instance.ToqueSuelo ();
                player.HabraSonidoAlCaer = false;
                GameObject Particulas = Instantiate (tierra, transform.position, Quaternion.identity);
                Particulas.transform.position += new Vector3 (SeñaladorX, SeñaladorY, 0f);
            }
        }
    }
    void OnCollisionStay2D(Collision2D col) {
        if (col.gameObject.tag == "Ground") {
            player.grounded = true;
        }
        if(col.gameObject.tag == "Plataforma") 
        {
            player.transform.parent = col.transform;
            player.grounded = true;
        }
    }
    void OnCollisionExit2D(Collision2D col) {
        if (col.gameObject.tag == "Ground") {
            player.grounded = false;
        }
        if(col.gameObject.tag == "Plataforma") 
        {
            player.transform.parent = null;
            player.grounded = false;
        }
    }
}
