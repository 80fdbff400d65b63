/*
 * A pickup that, when the player touches it while PioneroMuerto is false, spawns an effect and
 * adds to Canvas.instance.puntajeGanado. It spawns Destruido and adds 1 point normally, or
 * Destruido2 and adds 2 while DuplicadorDePuntos is set. It then refreshes the canvas display and
 * removes itself.
 */
using UnityEngine;

public class BibliaController : MonoBehaviour {


    public GameObject Destruido;
    public GameObject Destruido2;

    void OnTriggerEnter2D(Collider2D col) {

        if (col.gameObject.tag == "Player" && !PlayerController.instance.PioneroMuerto) {



            if (!PlayerController.instance.DuplicadorDePuntos) {

                Instantiate(Destruido, transform.position, Quaternion.identity);

                Canvas.instance.puntajeGanado++;
            }
            else {
                Instantiate(Destruido2, transform.position, Quaternion.identity);

                Canvas.instance.puntajeGanado+=2;
            }


            Canvas.instance.FuncionEscribir();

            Canvas.instance.ActivadordeAnimacionPuntos();
            Canvas.instance.FuncionBotonBiblia();

            // The parent is destroyed rather than this object, so this trigger sits on a child of
            // the pickup.
            Destroy(transform.parent.gameObject);
        }

    }

}
