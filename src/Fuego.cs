/*
 * A fire hazard. When SePodraDestruir is set, a player in state 2 or using the special attack puts
 * it out, and the special attack also bounces the player. Otherwise a vulnerable player in state 1
 * is knocked back and takes Daño.
 */
using UnityEngine;

public class Fuego : MonoBehaviour {

    public GameObject EfectoAtacado;
    public float Daño = 15f;
    public bool SePodraDestruir = true;
    private void OnTriggerEnter2D(Collider2D col) {
        if (col.gameObject.tag == "Player") {
            // With SePodraDestruir false, state-2 and special-attack touches fall through to the
            // last branch, whose own tests let them pass unharmed.
            if (PlayerController.instance.estados == 2 && SePodraDestruir) {


                Instantiate(EfectoAtacado, transform.position, Quaternion.identity);
                Destroy(this.gameObject, 0.2f);
            } else if (PlayerController.instance.anim.GetBool("AtaqueEspecial") == true && SePodraDestruir) {
                col.SendMessage("EnemyJump");
                Instantiate(EfectoAtacado, transform.position, Quaternion.identity);
                Destroy(this.gameObject, 0.2f);

            } else if (PlayerController.instance.anim.GetBool("AtaqueEspecial") == false && PlayerController.instance.PioneroMuerto == false &&  PlayerController.instance.Recuperandose == false && PlayerController.instance.movement == true && PlayerController.instance.estados == 1) {
                col.SendMessage("EnemyKnockBack", transform.position.x);
                col.SendMessage("DañoRecibido", Daño);
            }
        }
    }
}
