/*
 * A stationary enemy that faces the player and mirrors its activo flag into the animator. It dies
 * from a thrown ball, a stomp from above, any touch while the player is in state 2, or the
 * player's special attack. Each death plays an effect, spawns Biblia and records Accion through
 * Invocador at 0.19 s, then destroys the object at 0.2 s. A player touching it from below while
 * vulnerable in state 1 is knocked back and hurt instead.
 */
using UnityEngine;

public class EnemigoHueco : MonoBehaviour {

    public GameObject Biblia;
    Animator anim;
    public bool activo;
    public GameObject player;
    public float EnergiaGanable = 100f;
    public float Daño = 15f;
    public bool muerto;
    public GameObject EfectoAtacado;
    public int Accion;
    public float escala = 1f;
    public float YOffset = 0.3f;

    // Start is called before the first frame update
    void Start() {
        player = GameObject.FindWithTag("Player");
        anim = GetComponent<Animator>();

    }

    // Update is called once per frame
    void Update() {
        if (activo == true) {
            anim.SetBool("Activo", true);
        }
        if (activo == false) {
            anim.SetBool("Activo", false);
        }
        // Positive x scale faces right here, the opposite of the ranged enemy; the z scale is set
        // to 0.
        if (transform.position.x < player.transform.position.x) {
            transform.localScale = new Vector3(escala, escala, 0f);
        } else if (transform.position.x > player.transform.position.x) {
            transform.localScale = new Vector3(-escala, escala, 0f);
        }
    }
    void OnTriggerEnter2D(Collider2D col) {

        // Once Muerto is set, nothing more touches it before it goes.
        if (col.gameObject.tag == "Pelota" && anim.GetBool("Muerto") == false) {
            col.SendMessage("EnemyJump");
            Instantiate(EfectoAtacado, transform.position, Quaternion.identity);
            Destroy(col.gameObject);
            anim.SetBool("Muerto", true);
            Invoke("Invocador", 0.19f);
            Destroy(this.gameObject, 0.2f);

        }
        if (col.gameObject.tag == "Player" && anim.GetBool("Muerto") == false) {
            // Stomp: the player must be above the enemy's y plus YOffset (enemy y 1, YOffset 0.3:
            // player above 1.3), in state 1 and able to act. The player gets the bounce and the
            // EnergiaGanable reward.
            if (transform.position.y + YOffset < col.transform.position.y && PlayerController.instance.anim.GetBool("AtaqueEspecial") == false &&  PlayerController.instance.PioneroMuerto == false && PlayerController.instance.Recuperandose == false && PlayerController.instance.movement == true && PlayerController.instance.estados == 1) {
                Instantiate(EfectoAtacado, transform.position, Quaternion.identity);
                col.SendMessage("EnemyJump");
                col.SendMessage("Imbestida", EnergiaGanable);
                Invoke("Invocador", 0.19f);
                anim.SetBool("Muerto", true);
                Destroy(this.gameObject, 0.2f);

            }else if (PlayerController.instance.estados == 2) {
                Instantiate(EfectoAtacado, transform.position, Quaternion.identity);
                Invoke("Invocador", 0.19f);
                anim.SetBool("Muerto", true);
                Destroy(this.gameObject, 0.2f);
            } else if (PlayerController.instance.anim.GetBool("AtaqueEspecial") == true) {
                Instantiate(EfectoAtacado, transform.position, Quaternion.identity);
                col.SendMessage("EnemyJump");
                Invoke("Invocador", 0.19f);
                anim.SetBool("Muerto", true);
                Destroy(this.gameObject, 0.2f);

            } else if (transform.position.y + YOffset > col.transform.position.y && PlayerController.instance.anim.GetBool("AtaqueEspecial") == false && PlayerController.instance.anim.GetBool("LeyendoBiblia") == false && PlayerController.instance.PioneroMuerto == false && PlayerController.instance.Recuperandose == false && PlayerController.instance.movement == true && PlayerController.instance.estados == 1) {
                col.SendMessage("EnemyKnockBack", transform.position.x);
                col.SendMessage("DañoRecibido", Daño);
            }

   }

    }
    /// <summary>
    /// Runs 0.01 s before the destroy, so the spawn uses the enemy's final position.
    /// </summary>
    void Invocador() {
        Instantiate(Biblia, transform.position, Quaternion.identity);
        SaveManager.instance.AumentadorDeAcciones(Accion);
    }
}
