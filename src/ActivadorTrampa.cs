/*
 * When the player enters this trigger, calls Funcion on the NuevoDaño component of the linked
 * objeto.
 */
using UnityEngine;

public class ActivadorTrampa : MonoBehaviour {

    public GameObject objeto;

    void OnTriggerEnter2D(Collider2D other) {

        if (other.gameObject.tag == "Player") {

            objeto.GetComponent<NuevoDaño>().Funcion();
            
        }

    }

}
