/*
 * Heal pickup: when the living player touches it, it spawns Destruido, animates the health bar and
 * sends Canvas a negative TakeDamage equal to the saved RecargadoresVida, so 50 becomes
 * TakeDamage(-50). It then removes its parent object.
 */
using UnityEngine;

public class CaramelitoController : MonoBehaviour {
    public float VariableVida;
    public GameObject Destruido;

    private void Start()
    {
        VariableVida = SaveManager.instance.state.RecargadoresVida;
    }

    void OnTriggerEnter2D (Collider2D col) {
        if (col.gameObject.tag == "Player" && PlayerController.instance.PioneroMuerto == false) {
            Instantiate (Destruido, transform.position, Quaternion.identity);
            Canvas.instance.ActivadordeAnimacionBarraDeVida ();
            Canvas.instance.SendMessage("TakeDamage", -VariableVida);
            Destroy (transform.parent.gameObject);
        }
    }
}
