/*
 * A ranged enemy: while the player is inside visionRadius and is neither reading the Bible nor
 * dead, it turns to face them. Every shootRatio seconds it also raises an Izquierda or Derecha
 * animator flag. The balls themselves are spawned by AtaqueIzquierda or AtaqueDerecha, and the
 * flags are cleared by Desactivador; none of these is called from within this class. Ball hits and
 * the player's special attack reduce hp through TakeDamage. At zero, a timed sequence runs: the
 * drop at 0.19 s, the fall at 0.2 s and destruction at 1 s. Plain contact from a vulnerable player
 * below its top knocks them back and hurts them.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.SceneManagement;

public class EnemigoAtaqueDistancia : MonoBehaviour {
    public float velocidad = 1f;
    public float movimiento = 2f;
    public float visionRadius;
    Vector3 initialPosition;

    Rigidbody2D rb2d;
    public bool mirandoDerecha = true;

    Animator anim;

    public GameObject Biblia;
    GameObject player;
    public float posicionInicial;
    public float MaxHp = 100f;
    public float hp;
    public SpriteRenderer health;
    public GameObject PelotaFutbol;
    public GameObject PelotaFutbol2;
    public float offsetX;
    public float offsetY;
    public float offsetX2;
    public float offsetY2;
    public float shootRatio;
    /// <summary>
    /// Seconds since the last shot decision; reset to 0 each time it passes shootRatio.
    /// </summary>
    float time;
    CapsuleCollider2D collider;
    public float EnergiaGanable = 100f;
    public GameObject EfectoAtacado;
    public int Accion;
    public float Daño = 15f;
    public float DañoSalto = 50f;
    public float DañoImbestida = 100f;
    public float DañoPelota = 100f;
    public bool EstaInvisible = true;
    public float YOffset = 0.3f;
    public float Escala;
    /// <summary>
    /// The player's position while seen, otherwise initialPosition; in this class it is only read
    /// by the debug line.
    /// </summary>
    Vector3 target;
    /// <summary>
    /// Set once hp reaches zero; from then on ball hits and player contact are ignored.
    /// </summary>
    public bool variablemuerto;
    public bool variableLastimado;

    // Start is called before the first frame update
    void Start() {
        hp = MaxHp;
        posicionInicial = this.transform.position.x;
        // Looked up once, but Update reads it every frame, so a Player-tagged object must exist
        // when Start runs.
        player = GameObject.FindWithTag("Player");
        initialPosition = transform.position;
        target = initialPosition;
        rb2d = GetComponent<Rigidbody2D>();
        anim = GetComponent<Animator>();
        collider = GetComponent<CapsuleCollider2D>();
        EstaInvisible = true;
        time = 0;
        rb2d.velocity = new Vector3(0, 0, 0);


    }

    // Update is called once per frame
    void Update() {
        // Only an enemy that is both dead and off screen skips the frame; a living one keeps
        // tracking while invisible.
        if (EstaInvisible && variablemuerto) {
            return;
        }
        time += Time.deltaTime;

        float distToPlayer = Vector3.Distance(player.transform.position, transform.position);
        if (PlayerController.instance.anim.GetBool("LeyendoBiblia") || PlayerController.instance.PioneroMuerto) {
            target = initialPosition;
        } else if (distToPlayer < this.visionRadius && !PlayerController.instance.anim.GetBool("LeyendoBiblia") && !PlayerController.instance.PioneroMuerto) {
            target = player.transform.position;
            // With shootRatio 2, time grows by deltaTime and the flag is raised on the first frame
            // past 2 s, after which the count restarts from 0.
            if (time > shootRatio) {
                time = 0;
                
               

                // Reads the facing left from the previous frame: a positive x scale (player to the
                // left) picks Izquierda and a negative one picks Derecha. With Escala 0 both tests
                // hold and both flags are raised.
                if (this.transform.localScale.x >= Escala) {
                    anim.SetBool("Izquierda", true);
                }
                if (this.transform.localScale.x <= -Escala)
                {
                    anim.SetBool("Derecha", true);
                }

            }
            // Negative x scale faces right: with Escala 1 and the player to the right, scale
            // becomes (-1, 1, 1). Equal x positions leave the facing unchanged.
            if (transform.position.x < player.transform.position.x) {
                transform.localScale = new Vector3(-Escala, Escala, Escala);
            } else if (transform.position.x > player.transform.position.x) {
                transform.localScale = new Vector3(Escala, Escala, Escala);
            }


            Debug.DrawLine(transform.position, target, Color.green);


        } else if (!variablemuerto) {
            target = initialPosition;
        }


    }
    void OnDrawGizmos() {
        Gizmos.color = Color.yellow;
        Gizmos.DrawWireSphere(this.transform.position, visionRadius);
    }
    void OnCollisionEnter2D(Collision2D obj) {

        // Each ball hits once: it is bounced via EnemyJump, damage goes through TakeDamage, then
        // the ball is destroyed.
        if (obj.transform.tag == "Pelota" && !variablemuerto)
        {

            obj.gameObject.SendMessage("EnemyJump");
            Instantiate(EfectoAtacado, transform.position, Quaternion.identity);
            SendMessage("TakeDamage", DañoPelota);
            Destroy(obj.gameObject);

        }
    }
    void OnTriggerEnter2D(Collider2D col) {

        if (col.gameObject.tag == "Player" && !variablemuerto) {
            // Deals DañoImbestida and bounces the player. The contact-damage branch below excludes
            // this case through its own AtaqueEspecial test.
            if (PlayerController.instance.anim.GetBool("AtaqueEspecial") == true) {
                Instantiate(EfectoAtacado, transform.position, Quaternion.identity);
                col.SendMessage("EnemyJump");
                SendMessage("TakeDamage", DañoImbestida);

            }
            if (PlayerController.instance.anim.GetBool("AtaqueEspecial") == false && PlayerController.instance.anim.GetBool("LeyendoBiblia") == false) {
                // The player is hurt only when below the enemy's y plus YOffset (enemy y 2,
                // YOffset 0.3: player under 2.3) and not recovering, dead or unable to move. The
                // knockback receives the enemy's x as its source.
                if (transform.position.y + YOffset > col.transform.position.y && PlayerController.instance.Recuperandose == false && PlayerController.instance.PioneroMuerto == false && PlayerController.instance.movement == true) {
                    col.SendMessage("EnemyKnockBack", transform.position.x);
                    col.SendMessage("DañoRecibido", Daño);
                }
            }
        }
    }
    void Invocador() {

        Instantiate(Biblia, transform.position, Quaternion.identity);
        // Records Accion with the save manager alongside the dropped object.
        SaveManager.instance.AumentadorDeAcciones(Accion);
    }
    public void TakeDamage(float amount) {
        // Clamping keeps hp in [0, MaxHp]: 100 minus DañoPelota 100 gives 0, and a negative amount
        // heals no higher than MaxHp. The bar's x scale follows hp / MaxHp, so 40 of 100 shows
        // 0.4.
        hp = Mathf.Clamp(hp - amount, 0f, MaxHp);
        health.transform.localScale = new Vector2(hp / MaxHp, 1);

        if (hp == 0f) {
            variablemuerto = true;
            // The 0.19 s and 0.2 s delays both fire before the 1 s destroy, so the drop and the
            // fall happen while the object still exists.
            Invoke("Invocador", 0.19f);
            anim.SetBool("Muerto", true);
            Invoke("Caida", 0.2f);
            Destroy(this.gameObject, 1f);

        }
    }

    /// <summary>
    /// Spawns the ball at the enemy's position, then shifts it by the left-hand offset.
    /// </summary>
    public void AtaqueIzquierda() {
        GameObject PelotaDeFutbol = Instantiate(PelotaFutbol, transform.position, Quaternion.identity);
        PelotaDeFutbol.transform.position = PelotaDeFutbol.transform.position + new Vector3(offsetX, offsetY, 0f);
    }
    public void AtaqueDerecha() {
        GameObject PelotaDeFutbol2 = Instantiate(PelotaFutbol2, transform.position, Quaternion.identity);
        PelotaDeFutbol2.transform.position = PelotaDeFutbol2.transform.position + new Vector3(offsetX2, offsetY2, 0f);
    }
    public void Desactivador() {
        anim.SetBool("Izquierda", false);
        anim.SetBool("Derecha", false);
    }
    public IEnumerator Ataque() {
        yield return new WaitForSeconds(1);
        GameObject PelotaDeFutbol = Instantiate(PelotaFutbol, transform.position, Quaternion.identity);

        PelotaDeFutbol.transform.position = PelotaDeFutbol.transform.position + new Vector3(offsetX, offsetY, 0f);
    }
    void Caida() {
        // Making the collider a trigger and releasing the body with gravity 25 lets the corpse
        // drop quickly through the ground.
        collider.isTrigger = true;
        rb2d.isKinematic = false;
        rb2d.gravityScale = 25;
    }
    void OnBecameVisible() {
        EstaInvisible = false;

    }
    /// <summary>
    /// Leaving the camera view also stops any current motion.
    /// </summary>
    void OnBecameInvisible() {
        EstaInvisible = true;
        rb2d.velocity = new Vector3(0, 0, 0);
    }
}
