/*
 * Shows the Mascara object while the player is inside this trigger and hides it again when the
 * player leaves.
 */
using UnityEngine;

public class ActivadorLugarSecreto : MonoBehaviour {

    public GameObject Mascara;

    void OnTriggerEnter2D(Collider2D col) {

        if (col.gameObject.tag == "Player") {
          Mascara.SetActive(true);

        }

    }

    void OnTriggerExit2D(Collider2D col) {

        if (col.gameObject.tag == "Player") {
            Mascara.SetActive(false);

        }

    }

}
