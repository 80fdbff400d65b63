/*
 * Uses the same walk, chase and contact rules as the one-hit walking enemy, but with hit points.
 * Stomps, ball hits and special-attack touches call TakeDamage through SendMessage instead of
 * killing at once, while player state 2 still kills outright. TakeDamage lowers hp, rescales the
 * health bar, starts the timed death sequence at zero and sets variableLastimado for one second.
 * While that flag is true, Update, the collision handlers and contact damage all stand down. The
 * enemy freezes and cannot be hurt again until FuncionLastimado clears it.
 */
using UnityEngine;
using UnityEngine.UI;

public class NuevoEnemigoConVida : MonoBehaviour
{
    public float visionRadius;
    /// <summary>
    /// Current hit points, set to MaxHp in Start and kept within 0..MaxHp by TakeDamage.
    /// </summary>
    public float hp;

    private Vector3 initialPosition;
    private Rigidbody2D rb2d;
    private Animator anim;

    public GameObject Biblia;

    private GameObject player;
    private Vector3 target;

    /// <summary>
    /// Health bar whose x scale is set to hp / MaxHp.
    /// </summary>
    public SpriteRenderer health;
    public float Escala = 0.5f;
    public float MaxHp = 100f;

    public float velocidad = 1f;
    public float movimiento = 2f;
    public bool mirandoDerecha = true;
    public float posicionInicial;
    public float Daño = 15f;
    /// <summary>
    /// Damage per stomp, special-attack touch and ball hit; Start resets these to 50, 100 and 100,
    /// so values set in the Inspector are replaced.
    /// </summary>
    public float DañoSalto = 50f;
    public float DañoImbestida = 100f;
    public float DañoPelota = 100f;

    /// <summary>
    /// Set true in Start when the body starts out kinematic.
    /// </summary>
    public bool variable;
    public GameObject particulas;

    public bool EstaInvisible = true;
    public bool variablemuerto;

    public GameObject EfectoAtacado;

    private CircleCollider2D collider;

    /// <summary>
    /// True for one second after each hit; it pauses movement and blocks further hits and contact
    /// damage.
    /// </summary>
    public bool variableLastimado;

    public float YOffset = 0.3f;
    public int Accion;

    // Start is called before the first frame update
    void Start()
    {
        

        DañoSalto = 50f;
        DañoImbestida = 100f;
        DañoPelota = 100f;
        hp = MaxHp;
        posicionInicial = transform.position.x;
        player = GameObject.FindWithTag("Player");
        initialPosition = transform.position;
        target = initialPosition;
        rb2d = GetComponent<Rigidbody2D>();
        anim = GetComponent<Animator>();
        if (rb2d.isKinematic)
        {
            variable = true;
        }
        EstaInvisible = true;
        rb2d.velocity = new Vector3(0, 0, 0);
        collider = GetComponent<CircleCollider2D>();
    }

    // Update is called once per frame
    void Update()
    {
        // It patrols and chases only while on screen, alive and not hurt.
        if (EstaInvisible == false && variablemuerto == false && variableLastimado == false)
        {
            // Patrol bounds are posicionInicial plus or minus movimiento; with 4 and 1.5 the enemy
            // turns past 5.5 and below 2.5.
            if (target == initialPosition)
            {
                if (mirandoDerecha)
                {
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
            // Computed every frame, whether patrolling or chasing.
            float distance = Vector3.Distance(player.transform.position, transform.position);

            if (PlayerController.instance.anim.GetBool("LeyendoBiblia") || PlayerController.instance.PioneroMuerto)
            {
                target = initialPosition;
            }
            else
            {
                if (distance < visionRadius && PlayerController.instance.anim.GetBool("LeyendoBiblia") == false && PlayerController.instance.PioneroMuerto == false)
                {
                    // The transform is moved directly, and with target off initialPosition the
                    // patrol block stops rewriting rb2d.velocity.
                    target = player.transform.position;
                    float step = velocidad * Time.deltaTime;
                    transform.position = Vector3.MoveTowards(transform.position, target, step);
                    if (this.transform.position.x < player.transform.position.x)
                    {
                        this.transform.localScale = new Vector3(Escala, Escala, Escala);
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
        // A second ball inside the one-second hurt window is ignored and is not destroyed.
        if (_Collision.transform.tag == "Pelota" && variablemuerto == false && variableLastimado == false)
        {
            _Collision.gameObject.SendMessage("EnemyJump");
            Instantiate(EfectoAtacado, transform.position, Quaternion.identity);
            // SendMessage on this GameObject reaches TakeDamage here; with defaults, DañoPelota
            // 100 equals MaxHp 100, so one ball kills from full health.
            SendMessage("TakeDamage", DañoPelota);
            Destroy(_Collision.gameObject);
        }
    }
    void OnTriggerEnter2D(Collider2D col)
    {
        if (col.gameObject.tag == "Player" && variablemuerto == false && variableLastimado == false)
        {
            // With DañoSalto 50 and MaxHp 100, two stomps at least a second apart are needed to
            // kill.
            if (transform.position.y + YOffset < col.transform.position.y && PlayerController.instance.movement == true && PlayerController.instance.PioneroMuerto == false && PlayerController.instance.anim.GetBool("AtaqueEspecial") == false && PlayerController.instance.Recuperandose == false && PlayerController.instance.estados == 1)
            {
                col.SendMessage("EnemyJump");
                Instantiate(EfectoAtacado, transform.position, Quaternion.identity);
                SendMessage("TakeDamage", DañoSalto);
            }
            else
            {
                // State 2 skips hp entirely and runs the death sequence directly.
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
                    // Deals DañoImbestida, 100 by default, and bounces the player.
                    if (PlayerController.instance.anim.GetBool("AtaqueEspecial"))
                    {
                        col.SendMessage("EnemyJump");
                        Instantiate(EfectoAtacado, transform.position, Quaternion.identity);
                        SendMessage("TakeDamage", DañoImbestida);
                    }
                }
            }
        }
    }

    void OnTriggerStay2D(Collider2D col)
    {

        if (col.transform.tag == "Player" && variablemuerto == false && variableLastimado == false)
        {
            // Contact damage is skipped during the special attack or Bible reading; after that,
            // the height and player-state checks decide it.
            if (PlayerController.instance.anim.GetBool("AtaqueEspecial") == false && PlayerController.instance.anim.GetBool("LeyendoBiblia") == false)
            {
               if (transform.position.y + YOffset > col.transform.position.y && PlayerController.instance.movement == true && PlayerController.instance.Recuperandose == false && PlayerController.instance.PioneroMuerto == false && PlayerController.instance.estados == 1)
                {
                    col.SendMessage("EnemyKnockBack", transform.position.x);
                    col.SendMessage("DañoRecibido", Daño);
                }
            }
        }
    }
    void Invocador()
    {
        Instantiate(Biblia, transform.position, Quaternion.identity);
        Instantiate(particulas, transform.position, Quaternion.identity);
        SaveManager.instance.AumentadorDeAcciones(Accion);
    }
    /// <summary>
    /// Example with MaxHp 100 and hp 30: a 50 hit clamps hp to 0, the bar scale becomes 0 and the
    /// death sequence starts. variableLastimado is still set and FuncionLastimado is scheduled,
    /// even on the killing hit.
    /// </summary>
    public void TakeDamage(float amount)
    {
        hp = Mathf.Clamp(hp - amount, 0f, MaxHp);
        // Only x shrinks; assigning a Vector2 leaves z at 0.
        health.transform.localScale = new Vector2(hp / MaxHp, 1);
        // Exact comparison works because the clamp returns 0 for any hit that would go below it.
        if (hp == 0f)
        {
            variablemuerto = true;
            Invoke("Invocador", 0.19f);
            anim.SetBool("Muerto", true);
            Invoke("Caida", 0.2f);
            Destroy(gameObject, 1f);
        }
        variableLastimado = true;
        Invoke("FuncionLastimado", 1f);
    }
    void OnBecameVisible()
    {
        EstaInvisible = false;
    }

    void OnBecameInvisible()
    {
        EstaInvisible = true;
        rb2d.velocity = new Vector3(0, 0, 0);
    }
    /// <summary>
    /// Scheduled by TakeDamage one second after each hit.
    /// </summary>
    void FuncionLastimado()
    {
        variableLastimado = false;
    }
    /// <summary>
    /// Trigger collider, dynamic body and gravity 25 let the corpse fall through solid ground
    /// before removal.
    /// </summary>
    void Caida()
    {
        collider.isTrigger = true;
        rb2d.isKinematic = false;
        rb2d.gravityScale = 25f;
    }
}
