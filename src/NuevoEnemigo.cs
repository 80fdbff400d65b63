/*
 * Drives a walking enemy that paces left and right around its spawn x and chases the player while
 * within visionRadius. It hurts the player on side contact. It dies when stomped, when hit by a
 * "Pelota" object, or when touched during the player's special attack or estados 2 state. Update
 * does nothing until OnBecameVisible clears EstaInvisible. The target field doubles as the mode
 * flag: equal to initialPosition means patrol, anything else means chase. Every death path sets
 * variablemuerto first, then schedules Invocador at 0.19 s, Caida at 0.2 s and destruction at 1 s,
 * so the drops and the Accion count come before the body falls and is removed.
 */
using UnityEngine;
using UnityEngine.UI;

public class NuevoEnemigo : MonoBehaviour
{
    /// <summary>
    /// Radius in world units used both to start a chase and to draw the editor gizmo.
    /// </summary>
    public float visionRadius;

    private Vector3 initialPosition;
    private Rigidbody2D rb2d;
    private Animator anim;

    public GameObject Biblia;

    private GameObject player;
    private Vector3 target;

    /// <summary>
    /// Size applied on x and y; its sign on x sets which way the sprite faces.
    /// </summary>
    public float Escala = 0.5f;

    public float velocidad = 1f;
    /// <summary>
    /// Half-width of the patrol: the enemy turns once it passes posicionInicial plus or minus this
    /// value.
    /// </summary>
    public float movimiento = 2f;
    public bool mirandoDerecha = true;
    /// <summary>
    /// Spawn x, copied in Start; the patrol bounds are measured from it.
    /// </summary>
    public float posicionInicial;
    public float EnergiaGanable = 100f;
    public float Daño = 15f;
    public GameObject particulas;

    /// <summary>
    /// Starts true so nothing moves until the renderer is first seen by a camera.
    /// </summary>
    public bool EstaInvisible = true;
    /// <summary>
    /// Set once at death and checked by every handler, so a dying enemy cannot be killed again or
    /// deal damage.
    /// </summary>
    public bool variablemuerto;
    private CircleCollider2D collider;
    public GameObject EfectoAtacado;

    /// <summary>
    /// Height margin over the enemy's y: a player above y + YOffset counts as stomping, one below
    /// it takes damage.
    /// </summary>
    public float YOffset = 0.3f;
    /// <summary>
    /// Passed to SaveManager.AumentadorDeAcciones when the enemy dies.
    /// </summary>
    public int Accion;

    // Start is called before the first frame update
    void Start()
    {
        posicionInicial = transform.position.x;
        player = GameObject.FindWithTag("Player");
        initialPosition = transform.position;
        target = initialPosition;
        rb2d = GetComponent<Rigidbody2D>();
        anim = GetComponent<Animator>();
        collider = GetComponent<CircleCollider2D>();
        EstaInvisible = true;
        // Clears any velocity so the body stays put until it is on screen.
        rb2d.velocity = new Vector3(0, 0, 0);
    }

    // Update is called once per frame
    void Update()
    {

        // It patrols and chases only while on screen and alive.
        if (EstaInvisible == false && variablemuerto == false)
        {
            // Patrol only runs when the previous frame left target at initialPosition; Vector3
            // equality tolerates tiny float differences.
            if (target == initialPosition)
            {
                if (mirandoDerecha)
                {
                    // Example: posicionInicial 5 and movimiento 2 give turn points above 7 and
                    // below 3. On the turning frame no velocity is set, so the old velocity
                    // carries the body one more frame before the else branch reverses it.
                    if (transform.position.x > posicionInicial + movimiento)
                    {
                        mirandoDerecha = false;
                        this.transform.localScale = new Vector3(-Escala, Escala, 0);
                    }
                    else
                    {
                        rb2d.velocity = new Vector3(velocidad, rb2d.velocity.y, 0);
                    }
                }
                else
                {
                    if (transform.position.x < posicionInicial - movimiento)
                    {
                        mirandoDerecha = true;
                        this.transform.localScale = new Vector3(Escala, Escala, 0);
                    }
                    else
                    {
                        rb2d.velocity = new Vector3(-velocidad, rb2d.velocity.y, 0);
                    }
                }
            }
            // Chase distance is measured in full 3D, so any z offset between the two adds to it.
            float distance = Vector3.Distance(player.transform.position, transform.position);

            // While the player reads the Bible or is dead, the enemy goes back to patrol mode even
            // at close range.
            if (PlayerController.instance.anim.GetBool("LeyendoBiblia") || PlayerController.instance.PioneroMuerto)
            {
                target = initialPosition;
            }
            else
            {
                if (distance < visionRadius && PlayerController.instance.anim.GetBool("LeyendoBiblia") == false && PlayerController.instance.PioneroMuerto == false)
                {
                    // Chasing moves the transform, not the rigidbody; because target no longer
                    // equals initialPosition, the patrol block stops refreshing rb2d.velocity on
                    // later frames.
                    target = player.transform.position;
                    float step = velocidad * Time.deltaTime;
                    transform.position = Vector3.MoveTowards(transform.position, target, step);
                    // Faces toward the player; at equal x the current facing is kept.
                    if (this.transform.position.x < player.transform.position.x)
                    {
                        this.transform.localScale = new Vector3(Escala, Escala, 0f);
                    }
                    else
                    {
                        if (this.transform.position.x > player.transform.position.x)
                        {
                            this.transform.localScale = new Vector3(-Escala, Escala, Escala);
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
        if (_Collision.transform.tag == "Pelota" && variablemuerto == false)
        {
            // Set before anything else so repeat contacts from the same hit are ignored.
            variablemuerto = true;
            _Collision.gameObject.SendMessage("EnemyJump");
            Instantiate(EfectoAtacado, transform.position, Quaternion.identity);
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
            // Stomp test: the player must be above y + YOffset, in state 1, moving, alive, not
            // recovering and not in the special attack. Example: an enemy at y 2 with YOffset 0.3
            // needs the player above 2.3.
            if (transform.position.y + YOffset < col.transform.position.y && PlayerController.instance.movement == true && PlayerController.instance.PioneroMuerto == false && PlayerController.instance.anim.GetBool("AtaqueEspecial") == false && PlayerController.instance.Recuperandose == false && PlayerController.instance.estados == 1)
            {
                col.SendMessage("EnemyJump");
                Instantiate(EfectoAtacado, transform.position, Quaternion.identity);
                variablemuerto = true;
                Invoke("Invocador", 0.19f);
                anim.SetBool("Muerto", true);
                Invoke("Caida", 0.2f);
                Destroy(gameObject, 1f);
            }
            else
            {
                // Player state 2 kills on any contact, without sending EnemyJump to the player.
                if (PlayerController.instance.estados == 2)
                {
                    Instantiate(EfectoAtacado, transform.position, Quaternion.identity);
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
                        Instantiate(EfectoAtacado, transform.position, Quaternion.identity);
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
    /// Runs on each physics step while the two overlap, so knockback and damage are sent again
    /// every step until one of the checked player flags changes.
    /// </summary>
    void OnTriggerStay2D(Collider2D col)
    {

        if (col.transform.tag == "Player" && variablemuerto == false)
        {
           // Uses > where the stomp test uses <, so a player exactly at y + YOffset is neither
           // hurt nor stomping.
           if (transform.position.y + YOffset > col.transform.position.y && PlayerController.instance.anim.GetBool("AtaqueEspecial") == false && PlayerController.instance.anim.GetBool("LeyendoBiblia") == false && PlayerController.instance.movement == true && PlayerController.instance.PioneroMuerto == false && PlayerController.instance.Recuperandose == false && PlayerController.instance.estados == 1)
            {
                col.SendMessage("EnemyKnockBack", transform.position.x);
                col.SendMessage("DañoRecibido", Daño);
            }
        }
    }
    /// <summary>
    /// Spawns the Biblia drop and the particle prefab at the current position and records Accion in
    /// the save state.
    /// </summary>
    void Invocador()
    {
        Instantiate(Biblia, transform.position, Quaternion.identity);
        Instantiate(particulas, transform.position, Quaternion.identity);
        SaveManager.instance.AumentadorDeAcciones(Accion);
    }

    /// <summary>
    /// Makes the collider a trigger and the body dynamic with gravity 25, so the corpse drops
    /// through solid ground until the 1 s Destroy removes it.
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

    /// <summary>
    /// Velocity is zeroed because Update stops steering while off screen; without this the body
    /// would keep sliding.
    /// </summary>
    void OnBecameInvisible()
    {
        EstaInvisible = true;
        rb2d.velocity = new Vector3(0, 0, 0);
    }
}
