/*
 * Variant of the one-hit enemy that patrols vertically: it records its spawn y and drives its
 * rigidbody up and down between posicionInicial plus and minus movimiento. Chasing, contact damage
 * and the death rules match the horizontal one-hit enemy. It waits for OnBecameVisible before
 * acting and treats target equal to initialPosition as the patrol flag. Deaths spawn no hit effect
 * and follow the timed order: variablemuerto at once, Invocador at 0.19 s, Caida at 0.2 s, removal
 * at 1 s. Sprite scale uses a fixed magnitude of 2 instead of a field.
 */
using UnityEngine;
using UnityEngine.UI;

public class NuevoEnemigoY : MonoBehaviour
{
    public float visionRadius;

    private Vector3 initialPosition;
    private Rigidbody2D rb2d;
    private Animator anim;

    public GameObject Biblia;

    private GameObject player;
    private Vector3 target;

    public float velocidad = 1f;
    /// <summary>
    /// Half-height of the vertical patrol span.
    /// </summary>
    public float movimiento = 2f;
    /// <summary>
    /// Here true means moving up; it still drives the sprite's x flip.
    /// </summary>
    public bool mirandoDerecha = true;
    /// <summary>
    /// Spawn y, not x; the vertical patrol bounds are measured from it.
    /// </summary>
    public float posicionInicial;
    public float Daño = 15f;
    public GameObject particulas;

    public bool EstaInvisible = true;
    public bool variablemuerto;
    private CircleCollider2D collider;

    /// <summary>
    /// A player above y + YOffset counts as stomping, one below it takes damage.
    /// </summary>
    public float YOffset = 0.3f;
    /// <summary>
    /// Passed to SaveManager.AumentadorDeAcciones on death.
    /// </summary>
    public int Accion;

    // Start is called before the first frame update
    void Start()
    {
        posicionInicial = transform.position.y;
        player = GameObject.FindWithTag("Player");
        initialPosition = transform.position;
        target = initialPosition;
        
        rb2d = GetComponent<Rigidbody2D>();
        anim = GetComponent<Animator>();
        EstaInvisible = true;
        rb2d.velocity = new Vector3(0, 0, 0);
        collider = GetComponent<CircleCollider2D>();
    }

    // Update is called once per frame
    void Update()
    {
        
        if (EstaInvisible == false && variablemuerto == false)
        {
            // It patrols while not chasing, when target is its start position.
            if (target == initialPosition)
            {
                if (mirandoDerecha)
                {
                    // Example: spawn y 1 with movimiento 2 turns down above 3 and up below -1. The
                    // turning frame sets no velocity, so the previous one carries over for a
                    // frame.
                    if (transform.position.y > posicionInicial + movimiento)
                    {
                        mirandoDerecha = false;
                        // The vertical turn mirrors the sprite on x and sets z scale to 0.
                        this.transform.localScale = new Vector3(-2f, 2f, 0f);
                    }
                    else
                    {
                        // Keeps the current x velocity and sets only y, so the patrol leaves
                        // horizontal motion alone.
                        rb2d.velocity = new Vector3(rb2d.velocity.x, velocidad, 0);
                    }
                }
                else
                {
                    if (transform.position.y < posicionInicial - movimiento)
                    {
                        mirandoDerecha = true;
                        this.transform.localScale = new Vector3(2f, 2f, 0f);
                    }
                    else
                    {
                        rb2d.velocity = new Vector3(rb2d.velocity.x, -velocidad, 0);
                    }
                }
            }
            // Measured in 3D each frame, including while patrolling.
            float distance = Vector3.Distance(player.transform.position, transform.position);

            if (PlayerController.instance.anim.GetBool("LeyendoBiblia") || PlayerController.instance.PioneroMuerto)
            {
                target = initialPosition;
            }
            else
            {
                if (distance < visionRadius && PlayerController.instance.anim.GetBool("LeyendoBiblia") == false && PlayerController.instance.PioneroMuerto == false)
                {
                    // Chasing moves the transform straight at the player on both axes at velocidad
                    // per second; meanwhile the patrol block no longer rewrites rb2d.velocity.
                    target = player.transform.position;
                    float step = velocidad * Time.deltaTime;
                    transform.position = Vector3.MoveTowards(transform.position, target, step);
                    // In the chase, facing follows x, not the vertical patrol direction.
                    if (this.transform.position.x < player.transform.position.x)
                    {
                        this.transform.localScale = new Vector3(2f, 2f, 2f);
                    }
                    else
                    {
                        if (this.transform.position.x > player.transform.position.x)
                        {
                            this.transform.localScale = new Vector3(-2f, 2f, 2f);
                        }
                    }
                    Debug.DrawLine(transform.position, target, Color.green);
                }
                else
                {
                    target = initialPosition;
                }
            }
        }
    }
    void OnDrawGizmos()
    {
        Gizmos.color = Color.yellow;
        Gizmos.DrawWireSphere(transform.position, visionRadius);
    }
    void OnCollisionEnter2D(Collision2D _Collision)
    {
        // No death effect is spawned here.
        if (_Collision.transform.tag == "Pelota" && variablemuerto == false)
        {
            // Set first so repeat contacts from the same ball are ignored.
            variablemuerto = true;
            _Collision.gameObject.SendMessage("EnemyJump");
            Destroy(_Collision.gameObject, 0.02f);
            Invoke("Invocador", 0.19f);
            anim.SetBool("Muerto", true);
            Invoke("Caida", 0.2f);
            Destroy(gameObject, 1f);
        }
    }
    void OnTriggerEnter2D(Collider2D col)
    {
        if (col.gameObject.tag == "Player" && variablemuerto == false)
        {
            // Example: an enemy at y 0 with YOffset 0.3 counts as stomped only by a player above
            // 0.3, in state 1, moving, alive, not recovering and not in the special attack.
            if (transform.position.y + YOffset < col.transform.position.y && PlayerController.instance.movement == true && PlayerController.instance.PioneroMuerto == false && PlayerController.instance.Recuperandose == false && PlayerController.instance.anim.GetBool("AtaqueEspecial") == false && PlayerController.instance.estados == 1)
            {
                col.SendMessage("EnemyJump");
                variablemuerto = true;
                Invoke("Invocador", 0.19f);
                anim.SetBool("Muerto", true);
                Invoke("Caida", 0.2f);
                Destroy(gameObject, 1f);
            }
            else
            {
                // Player state 2 kills on any contact, without bouncing the player.
                if (PlayerController.instance.estados == 2)
                {
                    variablemuerto = true;
                    Invoke("Invocador", 0.19f);
                    anim.SetBool("Muerto", true);
                    Invoke("Caida", 0.2f);
                    Destroy(gameObject, 1f);
                }
                else
                {
                    // A special attack from any side kills the enemy and bounces the player.
                    if (PlayerController.instance.anim.GetBool("AtaqueEspecial"))
                    {
                        variablemuerto = true;
                        col.SendMessage("EnemyJump");
                        Invoke("Invocador", 0.19f);
                        anim.SetBool("Muerto", true);
                        Invoke("Caida", 0.2f);
                        Destroy(gameObject, 1f);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Runs every physics step while overlapping, so knockback and damage are resent until the
    /// player flags change.
    /// </summary>
    void OnTriggerStay2D(Collider2D col)
    {

        if (col.transform.tag == "Player" && variablemuerto == false)
        {
            if (PlayerController.instance.anim.GetBool("AtaqueEspecial") == false && PlayerController.instance.anim.GetBool("LeyendoBiblia") == false)
            {
               // Uses > against the stomp test's <, so a player exactly at y + YOffset is neither
               // hurt nor stomping.
               if (transform.position.y + YOffset > col.transform.position.y && PlayerController.instance.movement == true && PlayerController.instance.PioneroMuerto == false && PlayerController.instance.Recuperandose == false && PlayerController.instance.estados == 1)
                {
                    col.SendMessage("EnemyKnockBack", transform.position.x);
                    col.SendMessage("DañoRecibido", Daño);
                }
            }
        }
    }
    /// <summary>
    /// Spawns the Biblia drop and particles, then records Accion in the save state.
    /// </summary>
    void Invocador()
    {
        Instantiate(Biblia, transform.position, Quaternion.identity);
        Instantiate(particulas, transform.position, Quaternion.identity);
        SaveManager.instance.AumentadorDeAcciones(Accion);
    }
    /// <summary>
    /// Turns the corpse into a falling trigger with gravity 25, so it drops through ground until
    /// removed.
    /// </summary>
    void Caida()
    {
        collider.isTrigger = true;
        rb2d.isKinematic = false;
        rb2d.gravityScale = 25f;
    }
    void OnBecameVisible()
    {
        EstaInvisible = false;
    }

    void OnBecameInvisible()
    {
        // Zeroing velocity keeps the body from drifting while Update is paused off screen.
        EstaInvisible = true;
        rb2d.velocity = new Vector3(0, 0, 0);
    }
}
