/*
 * Same trigger-to-ActivadorDeCoroutine forwarding as ControladorCamara, but with no PioneroMuerto
 * check, so it still fires after the player dies.
 */
using UnityEngine;

public class ControladorCamaraInverso : MonoBehaviour {
    public int acercamientodeseado;
    public int AlejamientoDeseado;

    void OnTriggerEnter2D (Collider2D col) {
        if (col.gameObject.tag == "Trigger") {
            PlayerController.instance.ActivadorDeCoroutine(true, acercamientodeseado);
        }
    }
    void OnTriggerExit2D (Collider2D col) {
        if (col.gameObject.tag == "Trigger") {
            PlayerController.instance.ActivadorDeCoroutine(false, AlejamientoDeseado);
        }
    }
}
