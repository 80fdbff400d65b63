/*
 * Ground enemy that walks left and right while it is on screen and alive, and turns around
 * whenever its horizontal speed stalls. It dies on a Pelota hit, a stomp, AtaqueEspecial or
 * estados 2, with drops spawned by Invocador at 0.19 s and removal at 1 s. A stomp death only
 * turns the collider into a trigger through Caida. The other deaths use Caida2, which also enables
 * gravity 25.
 */
using UnityEngine;

public class ControlEnemigo : MonoBehaviour {
    /// <summary>
    /// Limit on the absolute horizontal speed, applied after each push.
    /// </summary>
    public float maxSpeed = 200f;
    /// <summary>
    /// Signed walking force; its sign is the walking direction, and it flips on each turn.
    /// </summary>
    public float speed = 150f;
    private Rigidbody2D rb2d;
    Animator anim;
    CircleCollider2D collider;
    public GameObject Biblia;
    public float Daño = 15f;
    public float YOffset = 0.3f;
    public float Escala = 0.5f;
    /// <summary>
    /// Horizontal speed below which the walker counts as stalled and reverses.
    /// </summary>
    public float Velocidad = 0.01f;
    public GameObject particulas;
    public GameObject EfectoAtacado;
    public int Accion;
    public bool EstaInvisible = true;
    public bool variablemuerto = false;
    void Start()
    {

        rb2d = GetComponent<Rigidbody2D>();
        anim = GetComponent<Animator>();
        collider = GetComponent<CircleCollider2D>();
        EstaInvisible = true;
        rb2d.velocity = new Vector3(0, 0, 0);
    }

    void FixedUpdate()
    {
        if (EstaInvisible == false && variablemuerto == false) {
            // AddForce takes effect in the physics step, so a body at rest still reads vx 0 here.
            // With speed 150 and Velocidad 0.01, the first visible step flips speed to -150 and
            // sets vx to -150, so the walker starts leftwards.
            rb2d.AddForce(Vector2.right * speed);
            float limitSpeed = Mathf.Clamp(rb2d.velocity.x, -(maxSpeed), maxSpeed);
            rb2d.velocity = new Vector2(limitSpeed, rb2d.velocity.y);

            // Any vx strictly between -Velocidad and Velocidad, such as after running into a wall,
            // reverses the direction.
            if (rb2d.velocity.x > -Velocidad)
            {
                if (rb2d.velocity.x < Velocidad)
                {
                    speed = -speed;
                    // Here speed is used directly as a velocity, which moves the body off at full
                    // walking speed right away.
                    rb2d.velocity = new Vector2(speed, rb2d.velocity.y);
                }

            }

            // Facing follows the sign of speed with a 0.1 dead band; smaller magnitudes keep the
            // previous scale.
            if (speed > 0.1f)
            {

                transform.localScale = new Vector3(Escala, Escala, Escala);
            }
            else if (speed < -0.1f)
            {

                transform.localScale = new Vector3(-Escala, Escala, Escala);
            }
        } else {
            // Dead walkers are left to physics so the Caida2 fall continues; living ones off
            // screen are stopped.
            if (variablemuerto == true) {
                
            } else {
                rb2d.velocity = new Vector3(0, 0, 0);
            }
        }
    }
    void OnTriggerEnter2D (Collider2D col) {
        if (col.gameObject.tag == "Player" && variablemuerto == false) {
            if (transform.position.y + YOffset < col.transform.position.y && PlayerController.instance.PioneroMuerto == false && PlayerController.instance.anim.GetBool("AtaqueEspecial") == false && PlayerController.instance.Recuperandose == false && PlayerController.instance.movement == true && PlayerController.instance.estados == 1) {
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
                Invoke("Caida2", 0.2f);
                Destroy(gameObject, 1f);
            } else if (PlayerController.instance.anim.GetBool("AtaqueEspecial") == true) {
                variablemuerto = true;
                col.SendMessage("EnemyJump");
                Instantiate(EfectoAtacado, transform.position, Quaternion.identity);
                Invoke("Invocador", 0.19f);
                anim.SetBool("Muerto", true); 
                Invoke("Caida2", 0.2f);
                Destroy(gameObject, 1f);
            } else if (PlayerController.instance.anim.GetBool("AtaqueEspecial") == false && PlayerController.instance.anim.GetBool("LeyendoBiblia") == false) {
                // Damage is dealt only on entering the trigger, not while overlapping, and never
                // while LeyendoBiblia is set. The knockback gets this enemy's x position.
                if (transform.position.y + YOffset > col.transform.position.y && PlayerController.instance.PioneroMuerto == false && PlayerController.instance.Recuperandose == false && PlayerController.instance.movement == true && PlayerController.instance.estados == 1) {                                                     
                    col.SendMessage("EnemyKnockBack", transform.position.x);
                    col.SendMessage ("DañoRecibido", Daño);
                }
            }
        }
    }
    void OnCollisionEnter2D(Collision2D obj) {
        if (obj.transform.tag == "Pelota" && variablemuerto == false) {
            variablemuerto = true;
            obj.gameObject.SendMessage("EnemyJump");
            Instantiate(EfectoAtacado, transform.position, Quaternion.identity);
            Destroy(obj.gameObject, 0.02f);
            Invoke("Invocador", 0.19f);
            anim.SetBool("Muerto", true);
            Invoke("Caida2", 0.2f);
            Destroy(gameObject, 1f);
        }
    }

    void Caida() {
        collider.isTrigger = true;
    }
    void Caida2() {
        collider.isTrigger = true;
        rb2d.isKinematic = false;
        rb2d.gravityScale = 25f;
    }

    void Invocador() {
        Instantiate(Biblia, transform.position, Quaternion.identity);
        Instantiate(particulas, transform.position, Quaternion.identity);
        SaveManager.instance.AumentadorDeAcciones(Accion);
    }
    void OnBecameVisible() {
        EstaInvisible = false;
    }
    void OnBecameInvisible() {
        EstaInvisible = true;
        rb2d.velocity = new Vector3(0, 0, 0);
    }
}
