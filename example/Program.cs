// The start: plays the engine's part (Escenas builds the scenes, Motor plays the frames) and does
// what a player does, from the logo through the menu, the cinematic, the instructions and the level
// select into the first level and to its end, printing what the player would see.
using System;
using Object = UnityEngine.Object;
using UnityEngine;
using UnityEngine.SceneManagement;

public static class Program
{
    public static void Main()
    {
        PlayerPrefs.DeleteAll();
        Escenas.Iniciar(Escenas.Logo);
        Mostrar("logo");
        // The logo's animation ends by calling this.
        Object.FindObjectOfType<LogoIntro>().PasarALaSiguienteScena();
        Motor.Cuadro();
        Mostrar("carga");
        Motor.Cuadro();
        Motor.Segundos(1.1f);
        CanvasMenu menu = Object.FindObjectOfType<CanvasMenu>();
        Mostrar("menú");

        menu.ShowAd2();
        Mostrar("menú, tras ver un video por 1000 Biblias");
        menu.FuncionComprarEstrellas(5);
        Mostrar("menú, tras comprar 5 estrellas por 500");

        menu.PlayScene();
        Motor.Segundos(0.1f);
        Mostrar("cinemática");
        // The cinematic's animation fades in, then calls PasarALaOtraPantalla.
        Object.FindObjectOfType<CanvasCinematografia>().fadeGroup.alpha = 0;
        Object.FindObjectOfType<ConectorCinematografia>().SendMessage("PasarALaOtraPantalla");
        Motor.Segundos(0.1f);
        Mostrar("instrucciones");
        // The next arrow plays its sound and turns the page.
        Object.FindObjectOfType<CanvasInstrucciones>().MovimientodeFlechas();
        ControladorDeIntrucciones paginas = Object.FindObjectOfType<ControladorDeIntrucciones>();
        paginas.FuncionCambiarPagina(1);
        Console.WriteLine("  página tras la flecha: " + paginas.texto.text);
        Object.FindObjectOfType<CanvasInstrucciones>().IrANiveles();
        Motor.Segundos(0.1f);
        Mostrar("selección de niveles");

        Object.FindObjectOfType<CanvasNiveles>().OnLevelSelect(0);
        Motor.Segundos(1.1f);
        MostrarNivel("nivel 1, tras un segundo");

        GameObject heroe = GameObject.FindWithTag("Player");
        CnControls.CnInputManager.FijarEje("Horizontal", 1);
        Motor.Segundos(0.5f);
        CnControls.CnInputManager.FijarEje("Horizontal", 0);
        // No physics runs here: the hero is moved, and the touches are sent as the physics would.
        heroe.transform.position = new Vector3(5, 0, 0);
        Object.FindObjectOfType<BibliaController>().SendMessage("OnTriggerEnter2D", heroe.GetComponent<Collider2D>());
        heroe.transform.position = new Vector3(7, 0, 0);
        Object.FindObjectOfType<EstrellaPuntoController>().SendMessage("OnTriggerEnter2D", heroe.GetComponent<Collider2D>());
        Motor.Cuadro();
        MostrarNivel("nivel 1, tras recoger una Biblia y una estrella");

        heroe.transform.position = new Vector3(10, 0, 0);
        Object.FindObjectOfType<PasadordeNiveles>().SendMessage("OnCollisionEnter2D", new Collision2D(heroe));
        Motor.Segundos(4.1f);
        MostrarNivel("nivel 1, en la salida");
        Console.WriteLine("  panel de victoria: " + Canvas.instance.PanelVictoria.activeSelf + ", estrellas del nivel: " + SaveManager.instance.state.EstrellasPorNiveles[0] + ", siguiente nivel abierto: " + SaveManager.instance.state.completedLevel);
        Canvas.instance.IrANiveles();
        Motor.Segundos(0.1f);
        Mostrar("de vuelta en la selección de niveles");
    }

    static void Mostrar(string donde)
    {
        Console.WriteLine("[escena " + SceneManager.GetActiveScene().buildIndex + "] " + donde);
        if (SaveManager.instance != null)
        {
            Console.WriteLine("  oro: " + SaveManager.instance.state.gold + ", estrellas: " + SaveManager.instance.state.TotalEstrellas);
        }
    }

    static void MostrarNivel(string donde)
    {
        Mostrar(donde);
        Canvas hud = Canvas.instance;
        Console.WriteLine("  tiempo: " + hud.TextoTiempo.text + ", Biblias: " + hud.TextoPuntaje.text + ", vida: " + hud.vida + ", estrellas ganadas: " + hud.PuntosParaEstrellaDeVictoria);
    }
}
