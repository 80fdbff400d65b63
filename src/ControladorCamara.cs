/*
 * Passes trigger contacts to the player's camera routine. When a collider tagged Trigger enters,
 * it calls ActivadorDeCoroutine(true, acercamientodeseado); when it exits, it calls
 * ActivadorDeCoroutine(false, AlejamientoDeseado). Both calls are skipped once PioneroMuerto is
 * set.
 */
using UnityEngine;

public class ControladorCamara : MonoBehaviour {
    public int acercamientodeseado;
    public int AlejamientoDeseado;

    void OnTriggerEnter2D (Collider2D col) {
        if (col.gameObject.tag == "Trigger" && PlayerController.instance.PioneroMuerto == false) {
            PlayerController.instance.ActivadorDeCoroutine(true, acercamientodeseado);
        }
    }
    void OnTriggerExit2D (Collider2D col) {
        if (col.gameObject.tag == "Trigger" && PlayerController.instance.PioneroMuerto == false) {
            PlayerController.instance.ActivadorDeCoroutine(false, AlejamientoDeseado);
        }
    }
}
