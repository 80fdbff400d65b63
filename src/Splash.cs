/*
 * Spawns a splash effect when something enters the trigger; a living player drowns, which starts
 * the loss flow and scene change, while ground only gets the splash.
 */
using UnityEngine;

public class Splash : MonoBehaviour
{
    public GameObject splash;

    private void OnTriggerEnter2D(Collider2D col)//Se detectan los objetos que entran en contacto con este
    {
        if (col.gameObject.tag == "Player")
        {
            // The PioneroMuerto check stops a second splash and repeated death handling if the
            // player enters again.
            if (!PlayerController.instance.PioneroMuerto)
            {
                Instantiate(splash, col.transform.position, transform.rotation);
                PlayerController.instance.PioneroMuerto = true;
                PlayerController.instance.Ahogado = true;
                PlayerController.instance.FuncionGanadorOPerdedor();
                Canvas.instance.InvocadorDeCambioEscena();
                Canvas.instance.VerificadorDeMuerte = true;
            }

        }
        else if (col.gameObject.tag == "Ground")
        {
            Instantiate(splash, col.transform.position, transform.rotation);
        }
    }
}
