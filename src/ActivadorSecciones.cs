/*
 * Switches Objeto by which side of the trigger's x position the player is on. Entering from the
 * right or leaving to the left activates it, and the reverse deactivates it. A player exactly
 * level in x changes nothing.
 */
using UnityEngine;

public class ActivadorSecciones : MonoBehaviour {

    public GameObject Objeto;

    void OnTriggerEnter2D(Collider2D col) {

        if (col.gameObject.tag == "Player") {


            if (col.transform.position.x > transform.position.x)
                Objeto.SetActive(true);
            else if (col.transform.position.x < transform.position.x)
                Objeto.SetActive(false);



        }

    }

    void OnTriggerExit2D(Collider2D col) {

        if (col.gameObject.tag == "Player") {


            if (col.transform.position.x < transform.position.x)
                Objeto.SetActive(true);
            else if(col.transform.position.x > transform.position.x)
                Objeto.SetActive(false);

        }

    }

}
