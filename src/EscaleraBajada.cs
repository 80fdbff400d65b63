/*
 * Mirrors the right-hand stair for descending left. Entry sends Izquierda and
 * DesactivadorKinematic and exit sends IzquierdaFalso. The climb-button message goes out on both
 * edges, so entries and exits must stay paired.
 */
using UnityEngine;

public class EscaleraBajada : MonoBehaviour {


    void OnTriggerEnter2D(Collider2D col) {

        if (col.gameObject.tag == "Player") {
            col.gameObject.SendMessage("Izquierda");
            col.gameObject.SendMessage("DesactivadorKinematic");
            col.gameObject.SendMessage("ActivadorYDesactivadorDeBotonesDeEscalar");
        }
    }
    void OnTriggerExit2D(Collider2D col) {

        if (col.gameObject.tag == "Player") {
            col.gameObject.SendMessage("IzquierdaFalso");
            col.gameObject.SendMessage("ActivadorYDesactivadorDeBotonesDeEscalar");
        }
    }
}
