/*
 * A stair trigger that sends the player messages to climb to the right and to turn off kinematic
 * mode. ActivadorYDesactivadorDeBotonesDeEscalar is sent on both entry and exit, so every entry
 * must be matched by an exit.
 */
using UnityEngine;

public class Escalera : MonoBehaviour {


    void OnTriggerEnter2D(Collider2D col) {

        if (col.gameObject.tag == "Player") {
            col.gameObject.SendMessage("Derecha");
            col.gameObject.SendMessage("DesactivadorKinematic");
            col.gameObject.SendMessage("ActivadorYDesactivadorDeBotonesDeEscalar");
        }
    }
    void OnTriggerExit2D(Collider2D col) {

        if (col.gameObject.tag == "Player") {
            col.gameObject.SendMessage("DerechaFalso");
            col.gameObject.SendMessage("ActivadorYDesactivadorDeBotonesDeEscalar");
        }
    }
}
