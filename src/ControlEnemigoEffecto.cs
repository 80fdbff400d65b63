/*
 * Stationary enemy that flips its sprite toward the player every frame and uses the animator's
 * Muerto flag as its death state. A Pelota, a stomp, estados 2 or AtaqueEspecial kills it:
 * Invocador spawns a Biblia and particles and reports Accion at 0.19 s, and the object is
 * destroyed at 0.2 s. While the player is lower than it and in normal state, each overlap callback
 * applies damage and knockback.
 */
using UnityEngine;

public class ControlEnemigoEffecto : MonoBehaviour {
    Rigidbody2D rb2d;
    Animator anim;
    public GameObject Biblia;
    GameObject player;
    public GameObject particulas;
    public float EnergiaGanable = 100f;
    public float Daño = 15f;
    CircleCollider2D collider;
    public float YOffset = 0.3f;
    public GameObject EfectoAtacado;
    public int Accion;
    void Start()
    {
        // The player is found once by tag, and Update reads its position every frame.
        player = GameObject.FindWithTag("Player");
        rb2d = GetComponent<Rigidbody2D>();
        anim = GetComponent<Animator>();
        collider = GetComponent<CircleCollider2D>();
    }

    // Update is called once per frame
    void Update()
    {
            // When the x positions are equal, flipX keeps its previous value.
            if (transform.position.x < player.transform.position.x)
            {
                GetComponent<SpriteRenderer>().flipX = false;

            }
            else if (transform.position.x > player.transform.position.x)
            {
                GetComponent<SpriteRenderer>().flipX = true;
            }
    }
    void OnCollisionEnter2D(Collision2D obj) {
        // The Muerto animation flag keeps further hits inside the 0.2 s before removal from
        // dropping and counting again.
        if (obj.transform.tag == "Pelota" && anim.GetBool("Muerto") == false) {
            obj.gameObject.SendMessage("EnemyJump");
            Instantiate(EfectoAtacado, transform.position, Quaternion.identity);
            Destroy(obj.gameObject, 0.02f);
            anim.SetBool("Muerto", true); 
            Invoke("Invocador", 0.19f);
            Destroy(gameObject, 0.2f);
        }
    }
    void OnTriggerEnter2D (Collider2D col) {
        if (col.gameObject.tag == "Player" && anim.GetBool("Muerto") == false) {
            if (transform.position.y + YOffset < col.transform.position.y && PlayerController.instance.movement == true && PlayerController.instance.PioneroMuerto == false && PlayerController.instance.anim.GetBool("AtaqueEspecial") == false && PlayerController.instance.Recuperandose == false && PlayerController.instance.estados == 1) {
                col.SendMessage("EnemyJump");
                Instantiate(EfectoAtacado, transform.position, Quaternion.identity);
                Invoke("Invocador", 0.19f);
                anim.SetBool("Muerto", true); 
                // Destruction at 0.2 s comes just after Invocador at 0.19 s, so the drops appear
                // before the object is removed.
                Destroy(gameObject, 0.2f);
            } else if (PlayerController.instance.estados == 2) {
                // In estados 2 the enemy dies without the hit effect and without bouncing the
                // player.
                Invoke("Invocador", 0.19f);
                anim.SetBool("Muerto", true); 
                Destroy(gameObject, 0.2f);
            } else if (PlayerController.instance.anim.GetBool("AtaqueEspecial") == true) {
                col.SendMessage("EnemyJump");
                Instantiate(EfectoAtacado, transform.position, Quaternion.identity);
                Invoke("Invocador", 0.19f);
                anim.SetBool("Muerto", true); 
                Destroy(gameObject, 0.2f);
            }
        }
    }
    /// <summary>
    /// Unlike the walking enemies, this enemy applies damage in OnTriggerStay2D, so Daño is applied
    /// again on every stay callback while all the conditions hold.
    /// </summary>
    void OnTriggerStay2D (Collider2D col) {
        if (col.transform.tag == "Player") {
            if (transform.position.y + YOffset > col.transform.position.y && PlayerController.instance.anim.GetBool("AtaqueEspecial") == false && PlayerController.instance.anim.GetBool("LeyendoBiblia") == false && PlayerController.instance.movement == true && PlayerController.instance.PioneroMuerto == false && PlayerController.instance.Recuperandose == false && PlayerController.instance.estados == 1) {
                col.SendMessage("EnemyKnockBack", transform.position.x);
                col.SendMessage ("DañoRecibido", Daño);
            }
        }
    }

    void Invocador() {
        Instantiate(Biblia, transform.position, Quaternion.identity);
        Instantiate(particulas, transform.position, Quaternion.identity);
        SaveManager.instance.AumentadorDeAcciones(Accion);
    }
    void Caida() {
        collider.isTrigger = true;
        rb2d.isKinematic = false;
    }
}
