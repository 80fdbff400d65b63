using UnityEngine;
using Xunit;

// The stand-in engine is one world per process: the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Starts the game where a test needs it, through the start's own scenes (Escenas), with a new
/// save, and plays what the physics would send.
/// </summary>
public static class Ayuda
{
    /// <summary>
    /// The main menu, after its one-second fade.
    /// </summary>
    public static CanvasMenu EnMenu()
    {
        PlayerPrefs.DeleteAll();
        Escenas.Iniciar(Escenas.Menu);
        Motor.Segundos(1.1f);
        return Object.FindObjectOfType<CanvasMenu>();
    }

    /// <summary>
    /// The first level, entered from the menu, after the hero's and the HUD's Start.
    /// </summary>
    public static PlayerController EnNivel()
    {
        EnMenu();
        Manager.Instance.currentLevel = 0;
        Escenas.Ir(Escenas.PrimerNivel);
        Motor.Cuadro();
        return PlayerController.instance;
    }

    public static void Tocar(Component script, GameObject otro)
    {
        script.SendMessage("OnTriggerEnter2D", otro.GetComponent<Collider2D>());
    }

    public static void Chocar(Component script, GameObject otro)
    {
        script.SendMessage("OnCollisionEnter2D", new Collision2D(otro));
    }
}
