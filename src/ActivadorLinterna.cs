/*
 * Sends ActivadorYDesactivadorLinterna to the player on both entering and leaving the trigger, so
 * one full pass through the zone sends it twice.
 */
using UnityEngine;

public class ActivadorLinterna : MonoBehaviour {



    void OnTriggerEnter2D(Collider2D col) {

        if (col.gameObject.tag == "Player") {

           col.gameObject.SendMessage("ActivadorYDesactivadorLinterna");

        }

    }

    void OnTriggerExit2D(Collider2D col) {

        if (col.gameObject.tag == "Player") {
            col.gameObject.SendMessage("ActivadorYDesactivadorLinterna");

        }

    }

}
