/*
 * Enemy that patrols up and down around its start height while it is on screen and alive. It dies
 * when hit by a Pelota, stomped, struck by AtaqueEspecial, or touched while the player is in
 * estados 2. Death sets variablemuerto and spawns EfectoAtacado, then timed Invokes run Invocador
 * at 0.19 s, start the fall at 0.2 s and destroy the object at 1 s. A side contact in normal state
 * hurts the player instead.
 */
using UnityEngine;

public class ControlArañaVertical : MonoBehaviour {
    /// <summary>
    /// Centre of the vertical patrol, taken from the spawn height in Start.
    /// </summary>
    public float posicionInicial;
    Rigidbody2D rb2d;
    public float velocidad = 1;
    public float movimiento = 2;
    /// <summary>
    /// True means moving up; false means moving down.
    /// </summary>
    public bool mirandoDerecha = true;
    Animator anim;
    public GameObject Biblia;
    CircleCollider2D collider;
    public GameObject particulas;
    public float EnergiaGanable = 100f;
    public float Daño = 15f;
    public float Escala = 0.5f;
    public float YOffset = 0.3f;
    public GameObject EfectoAtacado;
    public int Accion;
    public bool EstaInvisible = true;
    public bool variablemuerto = false;

    void Start()
    {
        posicionInicial = transform.position.y;
        rb2d = GetComponent<Rigidbody2D>();
        anim = GetComponent<Animator>();
        collider = GetComponent<CircleCollider2D>();
        EstaInvisible = true;
        rb2d.velocity = new Vector3(0, 0, 0);
    }

    void FixedUpdate()
    {
        if (EstaInvisible == false && variablemuerto == false) {
            if (mirandoDerecha)
            {
                // With posicionInicial 1 and movimiento 2, the spider climbs until y passes 3,
                // then descends until y drops below -1. On the turning step the velocity is left
                // unchanged.
                if (transform.position.y > posicionInicial + movimiento)
                {
                    mirandoDerecha = false;
                    // The sign of the y scale follows the direction: positive after turning down,
                    // negative after turning up.
                    transform.localScale = new Vector3(Escala, Escala, 0);
                }
                else
                {
                    rb2d.velocity = new Vector3(rb2d.velocity.x, velocidad, 0);
                }
            }
            else
            {
                if (transform.position.y < posicionInicial - movimiento)
                {
                    mirandoDerecha = true;
                    transform.localScale = new Vector3(Escala, -Escala, 0);
                }
                else
                {
                    rb2d.velocity = new Vector3(rb2d.velocity.x, -velocidad, 0);
                }
            }
        } else {
            // A dead spider's velocity is left to physics so the Caida fall is not cancelled; a
            // living spider off screen is held still.
            if (variablemuerto == true) {
                
            } else {
                rb2d.velocity = new Vector3(0, 0, 0);
            }
        }
    }
    void OnCollisionEnter2D(Collision2D obj) {
        if (obj.transform.tag == "Pelota" && variablemuerto == false) {
            variablemuerto = true;
            Instantiate(EfectoAtacado, transform.position, Quaternion.identity);
            obj.gameObject.SendMessage("EnemyJump");
            Destroy(obj.gameObject, 0.02f);
            // Invocador runs at 0.19 s, just before Caida turns on gravity at 0.2 s, so the drops
            // spawn where the spider died.
            Invoke("Invocador", 0.19f);
            anim.SetBool("Muerto", true);
            Invoke("Caida", 0.2f);
            Destroy(gameObject, 1f);
        }
    }
    void OnTriggerEnter2D (Collider2D col) {
        if (col.gameObject.tag == "Player" && variablemuerto == false) {
            // The branches are checked in order. A stomp needs the player higher by more than
            // YOffset and in estados 1. Next, estados 2 kills on any contact without bouncing the
            // player. Last, AtaqueEspecial kills and bounces the player.
            if (transform.position.y + YOffset < col.transform.position.y && PlayerController.instance.anim.GetBool("AtaqueEspecial") == false && PlayerController.instance.PioneroMuerto == false && PlayerController.instance.Recuperandose == false && PlayerController.instance.movement == true && PlayerController.instance.estados == 1) {
                col.SendMessage("EnemyJump"); 
                Instantiate(EfectoAtacado, transform.position, Quaternion.identity);
                variablemuerto = true;
                Invoke("Invocador", 0.19f);
                anim.SetBool("Muerto", true); 
                Invoke("Caida", 0.2f);
                Destroy(gameObject, 1f);
            } else if (PlayerController.instance.estados == 2) {
                Instantiate(EfectoAtacado, transform.position, Quaternion.identity);
                variablemuerto = true;
                Invoke("Invocador", 0.19f);
                anim.SetBool("Muerto", true); 
                Invoke("Caida", 0.2f);
                Destroy(gameObject, 1f);
            } else if (PlayerController.instance.anim.GetBool("AtaqueEspecial") == true) {
                variablemuerto = true;
                col.SendMessage("EnemyJump"); 
                Instantiate(EfectoAtacado, transform.position, Quaternion.identity);
                Invoke("Invocador", 0.19f);
                anim.SetBool("Muerto", true); 
                Invoke("Caida", 0.2f);
                Destroy(gameObject, 1f);
            } else if (PlayerController.instance.anim.GetBool("LeyendoBiblia") == false) {
                if (PlayerController.instance.anim.GetBool("AtaqueEspecial") == false && PlayerController.instance.anim.GetBool("LeyendoBiblia") == false) {
                    // Damage applies only on entering the trigger, so one contact costs Daño once.
                    // The knockback message receives the spider's x position.
                    if (transform.position.y + YOffset > col.transform.position.y && PlayerController.instance.PioneroMuerto == false && PlayerController.instance.Recuperandose == false && PlayerController.instance.movement == true && PlayerController.instance.estados == 1) {                         
                        col.SendMessage("EnemyKnockBack", transform.position.x);
                        col.SendMessage ("DañoRecibido", Daño);
                    }
                }
            }
        }
    }

    void Invocador() {
        Instantiate(Biblia, transform.position, Quaternion.identity);
        Instantiate(particulas, transform.position, Quaternion.identity);
        SaveManager.instance.AumentadorDeAcciones(Accion);
    }
    void Caida() {
        // The trigger collider and a gravity scale of 30 let the body drop through the level
        // before the destroy at 1 s.
        collider.isTrigger = true;
        rb2d.isKinematic = false;
        rb2d.gravityScale = 30f;
    }
    void OnBecameVisible() {
        EstaInvisible = false;
    }
    void OnBecameInvisible() {
        EstaInvisible = true;
        rb2d.velocity = new Vector3(0, 0, 0);
    }
}
