/*
 * A collectible star. When a living player touches it, it spawns an effect, adds one to both star
 * counters on the canvas and refreshes the star bar and icon. It then destroys its parent object,
 * so it must sit under a parent.
 */
using UnityEngine;


public class EstrellaPuntoController : MonoBehaviour {


    public GameObject Destruido;
    
    void OnTriggerEnter2D(Collider2D col) {

        if (col.gameObject.tag == "Player" && PlayerController.instance.PioneroMuerto == false) {
            Instantiate(Destruido, transform.position, Quaternion.identity);
            Canvas.instance.PuntosParaEstrella++;
            Canvas.instance.PuntosParaEstrellaDeVictoria++;
            Canvas.instance.ActivadordeAnimacionBarraEstrellas();
            Canvas.instance.MostradorEstrellaCanvas();
            Destroy(this.transform.parent.gameObject);
        }
    }

}
