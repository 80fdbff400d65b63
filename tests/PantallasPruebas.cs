/*
 * Drives the menu, cinematic, instructions and level-select screens through the same calls their
 * buttons make, then checks the shared save state, the active scene index and the counters kept on
 * PlayGamesPlatform, Analytics, Application and the ad manager. Every test starts from
 * Ayuda.EnMenu. Those counters are static and grow across tests, so a test snapshots them first
 * and compares against the snapshot plus one, or skips the earlier entries. After each scene
 * change the test runs Motor.Cuadro or Motor.Segundos so Start and delayed loads have run before
 * anything is asserted.
 */
using System.Linq;
using GooglePlayGames;
using UnityEngine;
using UnityEngine.Analytics;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// The screens around the menu, Google Play and the save, played as a player goes through them.
/// </summary>
public class PantallasPruebas
{
    /// <summary>
    /// Read through SaveManager.instance on every access, so assertions made after a restart see
    /// whatever state the current instance holds rather than a reference kept from before.
    /// </summary>
    static SaveState Estado
    {
        get { return SaveManager.instance.state; }
    }

    /// <summary>
    /// Build index of the active scene, compared with the Escenas constants and once with the
    /// literal 7 that OnLevelSelect(1) loads.
    /// </summary>
    static int Escena
    {
        get { return SceneManager.GetActiveScene().buildIndex; }
    }

    [Fact]
    public void IniciarSesionPoneVerdeElIndicadorYReportaElProgreso()
    {
        CanvasMenu menu = Ayuda.EnMenu();
        // The two progress values differ, so each leaderboard assertion below can only match its
        // own field.
        Estado.completedLevel = 4;
        Estado.EstrellasObtenidas = 7;
        // A player not signed in yet, as on a phone where sign-in has not run.
        Social.Active = new PlayGamesPlatform();
        Image indicador = menu.ReferenciaDeGoogleGame.GetComponent<Image>();
        // Reset to white first, so the green check proves Login changed the color.
        indicador.color = Color.white;
        menu.BotonLogin.GetComponent<Button>().enabled = true;
        menu.Login();
        Assert.Equal(Color.green, indicador.color);
        Assert.False(menu.BotonLogin.GetComponent<Button>().enabled);
        // completedLevel is posted to the levels leaderboard and EstrellasObtenidas to the stars
        // one, keyed by GPGSIds.
        Assert.Equal(4, PlayGamesPlatform.puntajes[GPGSIds.leaderboard_niveles_alcanzados]);
        Assert.Equal(7, PlayGamesPlatform.puntajes[GPGSIds.leaderboard_estrellas_encontradas]);
    }

    [Fact]
    public void LasTablasYLosLogrosSeAbrenConElProgresoAlDia()
    {
        CanvasMenu menu = Ayuda.EnMenu();
        // Snapshot, because these counters carry over from earlier tests.
        int tablas = PlayGamesPlatform.tablasMostradas, logros = PlayGamesPlatform.logrosMostrados;
        Estado.completedLevel = 3;
        menu.ShowLeaderBoard();
        Assert.Equal(tablas + 1, PlayGamesPlatform.tablasMostradas);
        Assert.Equal(3, PlayGamesPlatform.puntajes[GPGSIds.leaderboard_niveles_alcanzados]);
        // The stars are set only after the leaderboard call, which shows that each display posts
        // the value current at the moment it is called.
        Estado.EstrellasObtenidas = 11;
        menu.showAcheivements();
        Assert.Equal(logros + 1, PlayGamesPlatform.logrosMostrados);
        Assert.Equal(11, PlayGamesPlatform.puntajes[GPGSIds.leaderboard_estrellas_encontradas]);
    }

    [Fact]
    public void LaNubeGuardaYDevuelveElDatoYBorraElGuardadoLocal()
    {
        // ShowAd2 puts gold in the save, so the zero read after the restart proves the local save
        // was erased.
        Ayuda.EnMenu().ShowAd2();
        Guardado nube = Escenas.Objeto<Guardado>("Nube");
        Motor.Cuadro();
        // OpenSave(true) writes and OpenSave(false) reads back, as the two status texts show.
        nube.OpenSave(true);
        Assert.Equal("data saved sucessfully!!", nube.texto.text);
        nube.OpenSave(false);
        Assert.Equal("data read sucessfully!!Pakistan", nube.texto.text);
        // Its Start wiped PlayerPrefs: the 1000 gold of the video are gone on the next start.
        Escenas.Iniciar(Escenas.Menu);
        Assert.Equal(0, Estado.gold);
    }

    [Fact]
    public void LosEnlacesAbrenSuDireccionYElInicioSeRegistra()
    {
        // Taken before EnMenu because the launch events are logged while the menu starts.
        int eventos = Analytics.eventos.Count, enlaces = Application.enlacesAbiertos.Count;
        CanvasMenu menu = Ayuda.EnMenu();
        string[] nombres = Analytics.eventos.Skip(eventos).Select(e => e.Key).ToArray();
        Assert.Contains("AplicacionIniciada", nombres);
        Assert.Contains("NuevoUsuario", nombres);
        // Every link gets a distinct string, so the order of the opened list ties each button to
        // its own field.
        menu.EnlaceFacebookFenriNo = "fb/fenrino";
        menu.EnlaceInstagramFenriNo = "ig/fenrino";
        menu.EnlaceFacebookMibeRa = "fb/mibera";
        menu.EnlaceInstagramMibeRa = "ig/mibera";
        menu.EnlaceFacebookExploradores = "fb/exploradores";
        menu.EnlaceInstagramExploradores = "ig/exploradores";
        menu.EnlaceValoracionDelJuego = "tienda/opinion";
        menu.AbrirEnlaceFacebookFenriNo();
        menu.AbrirEnlaceInstagramFenriNo();
        menu.AbrirEnlaceFacebookMibeRa();
        menu.AbrirEnlaceInstagramMibeRa();
        menu.AbrirEnlaceFacebookExploradores();
        menu.AbrirEnlaceInstagramExploradores();
        menu.AbrirEnlaceOpinionSuperPionero();
        // Skip drops links opened by earlier tests, and the order must match the order of the
        // calls above.
        Assert.Equal(new[] { "fb/fenrino", "ig/fenrino", "fb/mibera", "ig/mibera", "fb/exploradores", "ig/exploradores", "tienda/opinion" },
            Application.enlacesAbiertos.Skip(enlaces));
    }

    [Fact]
    public void LaCinematicaDeLaPrimeraVezLlevaALasInstrucciones()
    {
        Ayuda.EnMenu();
        Escenas.Ir(Escenas.Cinematica);
        // One frame so the cinematic's objects exist before FindObjectOfType looks for them.
        Motor.Cuadro();
        int anuncios = UnityEngine.MonoBehaviour.EasyGoogleMobileAds.manager.mostrados;
        // MostrarIntersticial shows one ad and resets this counter from 20 to 0.
        Estado.IntentoIntercencial = 20;
        Object.FindObjectOfType<CanvasCinematografia>().MostrarIntersticial();
        Assert.Equal(anuncios + 1, UnityEngine.MonoBehaviour.EasyGoogleMobileAds.manager.mostrados);
        Assert.Equal(0, Estado.IntentoIntercencial);
        // SendMessage calls the method by name on the object's components, so it reaches the
        // method whatever its access level.
        Object.FindObjectOfType<ConectorCinematografia>().SendMessage("PasarALaOtraPantalla");
        Motor.Segundos(0.1f);
        // On a first visit the cinematic leads to the instructions, unlike the return to the
        // levels tested further down.
        Assert.Equal(Escenas.Instrucciones, Escena);
    }

    [Fact]
    public void LasInstruccionesAbrenEnLaPrimeraPaginaYLlevanALosNiveles()
    {
        Ayuda.EnMenu();
        // A stored page of 3 is set before entering, yet the screen still opens on the first page,
        // titled "Doble Salto" with Animacion1 shown.
        Estado.PosicionDeLaPaginaDeInstrucciones = 3;
        Escenas.Ir(Escenas.Instrucciones);
        Motor.Cuadro();
        ControladorDeIntrucciones paginas = Object.FindObjectOfType<ControladorDeIntrucciones>();
        // Entering the instructions clears PrimeraVez.
        Assert.False(Estado.PrimeraVez);
        Assert.Equal("Doble Salto", paginas.texto.text);
        Assert.True(paginas.Animacion1.activeSelf);
        Assert.False(paginas.Animacion4.activeSelf);
        // The arrows: back from the first page stays there, nine pages on end on the last.
        paginas.FuncionCambiarPagina(-1);
        Assert.Equal(0, Estado.PosicionDeLaPaginaDeInstrucciones);
        // Nine steps from page 0 would reach 9, but the saved position stops at 8, the last page.
        for (int i = 0; i < 9; i++)
        {
            paginas.FuncionCambiarPagina(1);
        }
        Assert.Equal("Andar en Cuerda", paginas.texto.text);
        Assert.True(paginas.Animacion9.activeSelf);
        Assert.False(paginas.Animacion1.activeSelf || paginas.Animacion8.activeSelf);
        // Each page change writes the position into the serialized SaveState under the "save" key.
        Assert.Equal(8, PlayerPrefs.GetString("save").Deserialize<SaveState>().PosicionDeLaPaginaDeInstrucciones);
        paginas.FuncionCambiarPagina(-1);
        Assert.Equal("Interactuar", paginas.texto.text);
        Object.FindObjectOfType<CanvasInstrucciones>().IrANiveles();
        Motor.Segundos(0.1f);
        Assert.Equal(Escenas.Niveles, Escena);
    }

    [Fact]
    public void LosNivelesMuestranLasEstrellasYElegirUnoLoCarga()
    {
        Ayuda.EnMenu();
        Estado.EstrellasObtenidas = 2;
        Estado.EstrellasPorNiveles[0] = 2;
        Escenas.Ir(Escenas.Niveles);
        Motor.Cuadro();
        // With EstrellasObtenidas at 2 the counter reads "2 / 43"; the 43 does not come from the
        // save.
        Assert.Equal("2 / 43", Object.FindObjectOfType<CanvasNiveles>().EstrellasObtenidas.text);
        LevelManagerUnlocked primero = Object.FindObjectOfType<LevelManagerUnlocked>();
        Assert.True(primero.GetComponent<Button>().interactable);
        // Two stars on level 1 show Estrella2 and hide Estrella0.
        Assert.True(primero.Estrella2.activeSelf);
        Assert.False(primero.Estrella0.activeSelf);
        Assert.True(primero.Pionero.activeSelf);
        Object.FindObjectOfType<CanvasNiveles>().OnLevelSelect(1);
        Motor.Segundos(0.1f);
        Assert.Equal(7, Escena);
        // Selecting level 1 stores it in Manager.Instance.currentLevel and loads scene 7.
        Assert.Equal(1, Manager.Instance.currentLevel);
    }

    [Theory]
    [InlineData("RegresarMenu", Escenas.Menu)]
    [InlineData("IrAIntrucciones", Escenas.Instrucciones)]
    public void LosBotonesDeLosNivelesLlevanASuPantalla(string boton, int escena)
    {
        Ayuda.EnMenu();
        Escenas.Ir(Escenas.Niveles);
        Motor.Cuadro();
        Object.FindObjectOfType<CanvasNiveles>().SendMessage(boton);
        Motor.Segundos(0.1f);
        Assert.Equal(escena, Escena);
    }

    [Fact]
    public void LaCinematicaVistaDesdeLosNivelesVuelveALosNiveles()
    {
        Ayuda.EnMenu();
        Escenas.Ir(Escenas.Niveles);
        Motor.Cuadro();
        Object.FindObjectOfType<CanvasNiveles>().Cinematografia();
        Motor.Segundos(0.1f);
        Assert.Equal(Escenas.Cinematica, Escena);
        Object.FindObjectOfType<ConectorCinematografia>().SendMessage("PasarALaOtraPantalla");
        Motor.Segundos(0.1f);
        // Opened from the level list, the cinematic returns to the level list.
        Assert.Equal(Escenas.Niveles, Escena);
    }

    [Fact]
    public void ElGuardadoSigueEnUnNuevoInicio()
    {
        CanvasMenu menu = Ayuda.EnMenu();
        menu.ShowAd2();
        menu.CompradorDeCatira(true);
        menu.OpcionesMusica();
        // Escenas.Iniciar restarts the menu, so the save must be read back from storage.
        Escenas.Iniciar(Escenas.Menu);
        // Over a second passes before goldText is read on the CanvasMenu found after the restart;
        // 500 gold remains after the reward and the purchase.
        Motor.Segundos(1.1f);
        Assert.Equal("500", Object.FindObjectOfType<CanvasMenu>().goldText.text);
        Assert.True(Estado.CatiraComprado);
        Assert.True(Estado.SinMusica);
    }

    [Fact]
    public void UnGuardadoIlegibleEmpiezaUnJuegoNuevo()
    {
        Ayuda.EnMenu().ShowAd2();
        // Text that cannot be read as a save makes the load fall back to a new game: 0 gold,
        // Tiempo 120 and PrimeraVez set.
        PlayerPrefs.SetString("save", "<no es un guardado");
        Escenas.Iniciar(Escenas.Menu);
        Assert.Equal(0, Estado.gold);
        Assert.Equal(120, Estado.Tiempo);
        Assert.True(Estado.PrimeraVez);
    }

    [Fact]
    public void ElBotonDelUniformeSeBloqueaAlComprarAlNegrito()
    {
        CanvasMenu menu = Ayuda.EnMenu();
        BotonCompraUniformeSemiGala boton = Escenas.Objeto<BotonCompraUniformeSemiGala>("Uniforme");
        // A Button is added so its interactable flag can be read; the frame that follows lets the
        // component set it.
        boton.gameObject.AddComponent<Button>();
        Motor.Cuadro();
        Assert.True(boton.GetComponent<Button>().interactable);
        Assert.True(boton.texto3.activeSelf);
        menu.ShowAd2();
        // Buying that character locks the uniform button, shows texto and hides texto3.
        menu.CompradorDeNegrito(true);
        Motor.Cuadro();
        Assert.False(boton.GetComponent<Button>().interactable);
        Assert.True(boton.texto.activeSelf);
        Assert.False(boton.texto3.activeSelf);
    }

    [Fact]
    public void ElBotonDeCompraDeUnPersonajeSeBloqueaAlComprarlo()
    {
        CanvasMenu menu = Ayuda.EnMenu();
        BotonCompraPersonaje boton = Escenas.Objeto<BotonCompraPersonaje>("CompraCatira");
        // ValorNumerico 2 ties this button to the CompradorDeCatira purchase: black and enabled
        // before it, white, locked and showing texto after it.
        boton.ValorNumerico = 2;
        boton.gameObject.AddComponent<Button>();
        Motor.Cuadro();
        Assert.True(boton.GetComponent<Button>().interactable);
        Assert.Equal(Color.black, boton.Image.color);
        menu.ShowAd2();
        menu.CompradorDeCatira(true);
        Motor.Cuadro();
        Assert.False(boton.GetComponent<Button>().interactable);
        Assert.Equal(Color.white, boton.Image.color);
        Assert.True(boton.texto.activeSelf);
    }

    [Fact]
    public void ElSeleccionadorSoloDejaElegirAlPersonajeCompradoYLoResalta()
    {
        CanvasMenu menu = Ayuda.EnMenu();
        BotonSeleccionadorPersonaje boton = Escenas.Objeto<BotonSeleccionadorPersonaje>("EligeMorena");
        // ValorNumerico 3 matches both CompradorDeMorena and SeleccionadorDePersonaje(3); only a
        // character that is both bought and selected gets the active button and the particle.
        boton.ValorNumerico = 3;
        boton.gameObject.AddComponent<Button>();
        Motor.Cuadro();
        Assert.False(boton.GetComponent<Button>().interactable);
        Assert.False(boton.Particula.activeSelf);
        menu.ShowAd2();
        menu.CompradorDeMorena(true);
        menu.SeleccionadorDePersonaje(3);
        Motor.Cuadro();
        Assert.True(boton.GetComponent<Button>().interactable);
        Assert.True(boton.Image.enabled);
        Assert.True(boton.Particula.activeSelf);
    }
}

/// <summary>
/// The rules those screens rest on, at their edges.
/// </summary>
public class ReglasDePantallasPruebas
{
    /// <summary>
    /// With completedLevel 0 level 1 stays locked; at 1 it opens and carries the Pionero marker; at
    /// 2 it is open but the marker has moved on.
    /// </summary>
    [Theory]
    [InlineData(0, false, false)]
    [InlineData(1, true, true)]
    [InlineData(2, true, false)]
    public void UnNivelSeAbreCuandoElAvanceLoAlcanzaYElMarcadorVaEnElUltimo(int avance, bool abierto, bool marcador)
    {
        Ayuda.EnMenu();
        SaveManager.instance.state.completedLevel = avance;
        Escenas.Ir(Escenas.Niveles);
        LevelManagerUnlocked boton = Escenas.Objeto<LevelManagerUnlocked>("Nivel1");
        boton.Level = 1;
        boton.gameObject.AddComponent<Button>();
        Motor.Cuadro();
        Assert.Equal(abierto, boton.GetComponent<Button>().interactable);
        // The lock Image is enabled exactly when the level is closed.
        Assert.Equal(!abierto, boton.Image.enabled);
        if (abierto)
        {
            // A locked level leaves the marker as the scene set it.
            Assert.Equal(marcador, boton.Pionero.activeSelf);
        }
    }

    [Fact]
    public void NuevoUsuarioSoloSeRegistraMientrasEsLaPrimeraVez()
    {
        Ayuda.EnMenu();
        // PrimeraVez is cleared before the restart, so only AplicacionIniciada is logged.
        SaveManager.instance.FuncionPrimeraVez(false);
        int eventos = Analytics.eventos.Count;
        Escenas.Iniciar(Escenas.Menu);
        Motor.Cuadro();
        string[] nombres = Analytics.eventos.Skip(eventos).Select(e => e.Key).ToArray();
        Assert.Contains("AplicacionIniciada", nombres);
        Assert.DoesNotContain("NuevoUsuario", nombres);
    }

    [Fact]
    public void LaNubeSinSesionNoHaceNada()
    {
        Ayuda.EnMenu();
        Guardado nube = Escenas.Objeto<Guardado>("Nube");
        nube.texto.text = "sin sesión";
        // A new PlayGamesPlatform has no sign-in, so OpenSave returns without touching the status
        // text.
        Social.Active = new PlayGamesPlatform();
        nube.OpenSave(true);
        Assert.Equal("sin sesión", nube.texto.text);
    }
}
