/*
 * Sets this object's sprite to the guide arrow in Flechas that matches the saved chosen character,
 * once at Start; ConfiguradorInterfaz is public and can be called again to refresh it.
 */
using UnityEngine;

public class VisualizacionFlechaGuia : MonoBehaviour
{
    //Creamos un array de flechas por personaje
    public Sprite[] Flechas;
    void Start()
    {
        ConfiguradorInterfaz();
    }

    //Verificamos que personaje esta eligido
    public void ConfiguradorInterfaz()
    {
        // Only values 0 to 3 are handled, and Flechas needs four entries; any other value leaves
        // the current sprite in place.
        if (SaveManager.instance.state.PersonajeElegido == 0)
        {
            GetComponent<SpriteRenderer>().sprite = Flechas[0];

        }
        else if (SaveManager.instance.state.PersonajeElegido == 1)
        {
            GetComponent<SpriteRenderer>().sprite = Flechas[1];

        }
        else if (SaveManager.instance.state.PersonajeElegido == 2)
        {
            GetComponent<SpriteRenderer>().sprite = Flechas[2];
        }
        else if (SaveManager.instance.state.PersonajeElegido == 3)
        {
            GetComponent<SpriteRenderer>().sprite = Flechas[3];

        }

    }
}
