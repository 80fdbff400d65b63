/*
 * Shows the victory star rating. Awake copies Canvas.instance.PuntosParaEstrellaDeVictoria, and
 * Start sets the animator bool Estrella1, Estrella2 or Estrella3 to match; any other count, such
 * as 0, sets none. sonido plays the star sound through AudioManager.
 */
using UnityEngine;

public class Controladorestrellas : MonoBehaviour {

    private Animator anim;
    public int Estrellas;

    void Awake()
    {
        anim = GetComponent<Animator>();
        Estrellas = Canvas.instance.PuntosParaEstrellaDeVictoria;
    }

    // Use this for initialization
    void Start()
    {
        if (Estrellas == 3)
        {
            anim.SetBool("Estrella3", true);
        }
        else if (Estrellas == 2)
        {
            anim.SetBool("Estrella2", true);
        }
        else if (Estrellas == 1)
        {
            anim.SetBool("Estrella1", true);
        }
    }
    public void sonido() {
        AudioManager.instance.SonidoEstrellaVictoria ();
    }
}
