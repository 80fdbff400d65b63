/*
 * Sets up one level button on a map from saved progress. Levels up to completedLevel are clickable
 * with the lock image hidden, and later ones are disabled with it shown. Unlocked levels show the
 * one of four star objects that matches the saved star count. The level equal to completedLevel
 * also shows the character marker, animated for the chosen character.
 */
using UnityEngine;
using UnityEngine.UI;

public class LevelManagerUnlocked : MonoBehaviour
{
   public int Level;//en el inspector se agrega el nivel como tal difrente al index de escenas
    public string NivelString;

    public Image Image;
    private string LevelString;

    public GameObject Estrella0;
    public GameObject Estrella1;
    public GameObject Estrella2;
    public GameObject Estrella3;

    public GameObject Pionero;

    Animator anim;

    // Start is called before the first frame update
    void Start()
    {
         // Pionero must be assigned even on locked buttons, since its Animator is fetched before
         // the lock check.
         anim = Pionero.GetComponent<Animator>();

        // Example: with completedLevel 3, levels up to 3 unlock and the marker appears only on
        // level 3.
        if (SaveManager.instance.state.completedLevel >= Level)
        {
            Levelunlocked();
        }
        else
        {
            Levellocked();
        }

        // Read on every button, so EstrellasPorNiveles needs an entry at Level even for locked
        // levels.
        int estrellas = SaveManager.instance.state.EstrellasPorNiveles[Level];

        if (Image.enabled == false)//no mostrar las estrellas en el mapa si el nivel esta bloqueado
        {
            // Star counts outside 0 to 3 leave all four star objects as they are in the scene.
            if (estrellas == 3)
            {
                Estrella3.SetActive(true);
                Estrella2.SetActive(false);
                Estrella1.SetActive(false);
                Estrella0.SetActive(false);
            }
            if (estrellas == 2)
            {
                Estrella2.SetActive(true);
                Estrella1.SetActive(false);
                Estrella3.SetActive(false);
                Estrella0.SetActive(false);
            }
            if (estrellas == 1)
            {
                Estrella1.SetActive(true);
                Estrella3.SetActive(false);
                Estrella2.SetActive(false);
                Estrella0.SetActive(false);
            }
            if (estrellas == 0)
            {
                Estrella0.SetActive(true);
                Estrella1.SetActive(false);
                Estrella3.SetActive(false);
                Estrella2.SetActive(false);
            }
        }
    }

    /// <summary>
    /// Requires a Button on the same object, and the enabled state of Image doubles as the locked
    /// flag that Start reads afterwards.
    /// </summary>
    void Levellocked()
    {
        GetComponent<Button>().interactable = false;
        Image.enabled = true;
    }

    void Levelunlocked()
    {
        GetComponent<Button>().interactable = true;
        Image.enabled = false;

        PosicionPersonaje();
    }


    public void PosicionPersonaje()
    {
        if (SaveManager.instance.state.completedLevel == Level)
        {
            Pionero.SetActive(true);
            AnimadorPersonajeNiveles();
        }
        else
        {
            Pionero.SetActive(false);
        }
    }


    /// <summary>
    /// Feeds PersonajeElegido values 0 to 3 into the Animator float Seleccion, and any other value
    /// leaves the parameter unchanged.
    /// </summary>
    public void AnimadorPersonajeNiveles()
    {
        if (SaveManager.instance.state.PersonajeElegido == 0)
        {
            anim.SetFloat("Seleccion", 0);
        }
        else if (SaveManager.instance.state.PersonajeElegido == 1)
        {
            anim.SetFloat("Seleccion", 1);
        }
        else if (SaveManager.instance.state.PersonajeElegido == 2)
        {
            anim.SetFloat("Seleccion", 2);
        }
        else if (SaveManager.instance.state.PersonajeElegido == 3)
        {
            anim.SetFloat("Seleccion", 3);
        }
    }

   
}
