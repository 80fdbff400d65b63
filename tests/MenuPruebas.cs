/*
 * Drives the main menu through the same public methods and SendMessage calls its buttons use, then
 * reads the results from the CanvasMenu fields, the shared SaveState and the audio and ad
 * singletons. Each test starts from Ayuda.EnMenu, and the save state it changes is read back
 * through Estado. Panel names and bought flags are reached by reflection, so the InlineData
 * strings must match CanvasMenu and SaveState field names exactly. Scene changes are checked by
 * playing frames with Motor, and values that must survive a scene are read after loading the menu
 * again.
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// The main menu's jobs, pressed as its buttons press them: panels, options, characters, the shop,
/// the skills panel and the ads.
/// </summary>
public class MenuPruebas
{
    /// <summary>
    /// The save state the tests seed and check: writes here act on the live SaveManager instance,
    /// so they are seen by the menu at once.
    /// </summary>
    static SaveState Estado
    {
        get { return SaveManager.instance.state; }
    }

    /// <summary>
    /// Reads a public CanvasMenu field by name; a name that matches no field makes GetField return
    /// null, and the test then fails with NullReferenceException, not an assertion.
    /// </summary>
    static GameObject Panel(CanvasMenu menu, string campo)
    {
        return (GameObject)typeof(CanvasMenu).GetField(campo).GetValue(menu);
    }

    [Theory]
    [InlineData("Tienda", "Tienda")]
    [InlineData("Creditos", "Creditos")]
    [InlineData("PanelHabilidades", "Habilidades")]
    public void AbrirUnPanelEscondeElMenuYCerrarloLoDevuelve(string boton, string panel)
    {
        CanvasMenu menu = Ayuda.EnMenu();
        // The method name is built from the InlineData, so "PanelHabilidades" calls
        // AbrirPanelHabilidades here and CerrarPanelHabilidades below.
        menu.SendMessage("Abrir" + boton);
        Assert.True(Panel(menu, panel).activeSelf);
        // Opening any one panel must hide all three pieces of the main screen, not only the menu.
        Assert.False(menu.Menu.activeSelf || menu.Fondo.activeSelf || menu.Seleccionador.activeSelf);
        menu.SendMessage("Cerrar" + boton);
        Assert.False(Panel(menu, panel).activeSelf);
        Assert.True(menu.Menu.activeSelf && menu.Fondo.activeSelf && menu.Seleccionador.activeSelf);
    }

    [Fact]
    public void ElPanelDeSalirCierraElJuego()
    {
        CanvasMenu menu = Ayuda.EnMenu();
        menu.CerrarPanelDeSalir();
        Assert.False(menu.PanelDeSalir.activeSelf);
        menu.AbrirPanelDeSalir();
        Assert.True(menu.PanelDeSalir.activeSelf);
        // Application.cerrada is static and outlives the test, so it is cleared first; only then
        // does the assertion prove that QuitGame set it.
        Application.cerrada = false;
        menu.QuitGame();
        Assert.True(Application.cerrada);
    }

    [Fact]
    public void ConfiguracionAbreYCierraLasOpciones()
    {
        CanvasMenu menu = Ayuda.EnMenu();
        Animator opciones = menu.Opciones.GetComponent<Animator>();
        // The same call toggles the Animator's "Open" bool: first on, then off again.
        menu.Configuracion();
        Assert.True(opciones.GetBool("Open"));
        menu.Configuracion();
        Assert.False(opciones.GetBool("Open"));
    }

    [Theory]
    [InlineData(true, Escenas.Cinematica)]
    [InlineData(false, Escenas.Niveles)]
    public void JugarVaALaCinematicaSoloLaPrimeraVez(bool primeraVez, int escena)
    {
        CanvasMenu menu = Ayuda.EnMenu();
        Estado.PrimeraVez = primeraVez;
        menu.PlayScene();
        // The startup test shows a scene change spending one frame in the loading scene, so two
        // frames pass before the target scene is active.
        Motor.Cuadro();
        Motor.Cuadro();
        Assert.Equal(escena, SceneManager.GetActiveScene().buildIndex);
    }

    [Fact]
    public void LasOpcionesQuedanGuardadasAlVolverAlMenu()
    {
        CanvasMenu menu = Ayuda.EnMenu();
        menu.OpcionesMusica();
        menu.OpcionesSonido();
        menu.OpcionesVibracion();
        // One press of each option mutes music and button sounds; pressing again unmutes, as the
        // next test checks.
        Assert.True(AudioManager.instance.Musica.mute && AudioManager.instance.Botones.mute);

        // Loading the menu again destroys the old CanvasMenu, so it is looked up anew after the
        // same 1.1 s wait the startup test uses.
        Escenas.Iniciar(Escenas.Menu);
        Motor.Segundos(1.1f);
        menu = UnityEngine.Object.FindObjectOfType<CanvasMenu>();
        // The three options are read from the save state after the reload, proving they were kept
        // and not only shown.
        Assert.True(Estado.SinMusica && Estado.SinSonido && Estado.SinVibracion);
        Assert.True(AudioManager.instance.Musica.mute && AudioManager.instance.Lluvia.mute);
        Assert.True(menu.imagenDeMusica.activeSelf);
        Assert.False(menu.imagenDeSonido.activeSelf || menu.ImagenDeVibracion.activeSelf);
    }

    [Fact]
    public void LasOpcionesPulsadasDosVecesVuelvenAEncenderse()
    {
        CanvasMenu menu = Ayuda.EnMenu();
        menu.OpcionesMusica();
        menu.OpcionesMusica();
        menu.OpcionesSonido();
        menu.OpcionesSonido();
        menu.OpcionesVibracion();
        menu.OpcionesVibracion();
        Assert.False(Estado.SinMusica || Estado.SinSonido || Estado.SinVibracion);
        Assert.False(AudioManager.instance.Musica.mute || AudioManager.instance.Botones.mute);
    }

    [Fact]
    public void ElPersonajeElegidoSeGuardaYSeNombra()
    {
        CanvasMenu menu = Ayuda.EnMenu();
        Assert.Equal("Maxi", menu.TextoNombrePersonaje.text);
        // Character index 2 is "Auri"; the text changes only after AnimadorPersonajeMenu runs, as
        // the menu's button does.
        menu.SeleccionadorDePersonaje(2);
        menu.AnimadorPersonajeMenu();
        Assert.Equal("Auri", menu.TextoNombrePersonaje.text);

        Escenas.Iniciar(Escenas.Menu);
        Motor.Segundos(1.1f);
        // The chosen index must still be 2 after the reload and its name shown again.
        Assert.Equal(2, Estado.PersonajeElegido);
        Assert.Equal("Auri", UnityEngine.Object.FindObjectOfType<CanvasMenu>().TextoNombrePersonaje.text);
    }

    [Fact]
    public void ComprarUnPersonajeCobra500OroYLoDesbloquea()
    {
        CanvasMenu menu = Ayuda.EnMenu();
        Estado.gold = 600;
        // A character costs 500 gold, so 600 leaves 100; FuncionPreparadorTienda then redraws the
        // gold text, the portrait colour and the now disabled buy button.
        menu.CompradorDeCatira(true);
        menu.FuncionPreparadorTienda();
        Assert.True(Estado.CatiraComprado);
        Assert.Equal("100", menu.goldText.text);
        Assert.Equal(Color.white, menu.ImagenCatira1.color);
        Assert.False(menu.BotonCatira.GetComponent<Button>().interactable);
    }

    [Theory]
    [InlineData("Negrito", "NegritoComprado")]
    [InlineData("Catira", "CatiraComprado")]
    [InlineData("Morena", "MorenaComprado")]
    public void SinOroSuficienteNoSeCompraElPersonaje(string personaje, string comprado)
    {
        CanvasMenu menu = Ayuda.EnMenu();
        // The not-enough-gold window is closed first so the check below can only pass if this
        // purchase opened it.
        menu.CerrarVentanadeCompraNuela();
        Estado.gold = 499;
        // Gold 499 is one short of 500; the bool argument is passed on as the method's parameter,
        // e.g. CompradorDeMorena(true).
        menu.SendMessage("CompradorDe" + personaje, true);
        Assert.True(menu.CompraNula.activeSelf);
        Assert.Equal(499, Estado.gold);
        // The bought flag is read by reflection, e.g. SaveState.MorenaComprado, and must stay
        // false.
        Assert.False((bool)typeof(SaveState).GetField(comprado).GetValue(Estado));
    }

    [Fact]
    public void ComprarEstrellasCobraElOro()
    {
        CanvasMenu menu = Ayuda.EnMenu();
        Estado.gold = 700;
        // Five stars cost 500 gold: 700 - 500 = 200 left and 5 stars owned.
        menu.FuncionComprarEstrellas(5);
        Assert.Equal(200, Estado.gold);
        Assert.Equal(5, Estado.TotalEstrellas);
        Assert.Equal("5", menu.EstrellasDeLaTienda.text);
    }

    [Theory]
    [InlineData(1, 100)]
    [InlineData(5, 500)]
    [InlineData(10, 1000)]
    public void CadaPaqueteDeEstrellasPideSuPrecioEntero(int estrellas, int precio)
    {
        CanvasMenu menu = Ayuda.EnMenu();
        menu.CerrarVentanadeCompraNuela();
        // Each pack costs 100 gold per star; one gold short must open the refusal window and give
        // no stars.
        Estado.gold = precio - 1;
        menu.FuncionComprarEstrellas(estrellas);
        Assert.True(menu.CompraNula.activeSelf);
        Assert.Equal(0, Estado.TotalEstrellas);
        // Paying the exact price must leave 0 gold, so a pack never costs less or more than 100
        // per star.
        Estado.gold = precio;
        menu.FuncionComprarEstrellas(estrellas);
        Assert.Equal(0, Estado.gold);
        Assert.Equal(estrellas, Estado.TotalEstrellas);
    }

    [Fact]
    public void MejorarElTiempoInicialCobra300YSeMuestra()
    {
        CanvasMenu menu = Ayuda.EnMenu();
        Estado.gold = 300;
        // The first step raises the starting time from 120 to 150 seconds for 300 gold;
        // FuncionActualizarTienda then shows it as minutes and seconds, "2:30".
        menu.FuncionMejorarTiempoInicial();
        menu.FuncionActualizarTienda();
        Assert.Equal(150f, Estado.Tiempo);
        Assert.Equal(0, Estado.gold);
        Assert.Equal("2:30", menu.MostradorTiempoInicial.text);
    }

    [Theory]
    [InlineData("TiempoInicial", "Tiempo", 120, 150, 180, 210)]
    [InlineData("MunicionesIniciales", "MunicionesIniciales", 0, 1, 2, 3)]
    [InlineData("RecargadorMuniciones", "RecargadoresMuniciones", 3, 4, 5, 6)]
    [InlineData("RecargadorTiempo", "RecargadoresTiempo", 15, 30, 45, 60)]
    [InlineData("RecargadorVida", "RecargadoresVida", 50, 100, 150, 200)]
    public void CadaMejoraSubeUnPeldañoPor300HastaElMaximo(string mejora, string campo, params int[] peldaños)
    {
        CanvasMenu menu = Ayuda.EnMenu();
        // Read anew on every call; Convert.ToInt32 lets one lambda read both the float Tiempo
        // field and the int fields.
        Func<int> valor = () => Convert.ToInt32(typeof(SaveState).GetField(campo).GetValue(Estado));
        // Each round tries with 299 gold, which must fail and keep the previous step, then with
        // 300, which must buy the next step and leave 0; e.g. RecargadorTiempo goes 15, 30, 45, 60
        // in three rounds.
        for (int i = 1; i < peldaños.Length; i++)
        {
            // Closed each round so every refusal is checked on its own.
            menu.CerrarVentanadeCompraNuela();
            Estado.gold = 299;
            menu.SendMessage("FuncionMejorar" + mejora);
            Assert.True(menu.CompraNula.activeSelf);
            Assert.Equal(peldaños[i - 1], valor());
            Estado.gold = 300;
            menu.SendMessage("FuncionMejorar" + mejora);
            Assert.Equal(peldaños[i], valor());
            Assert.Equal(0, Estado.gold);
        }
        // Past the last step a full 300 gold must stay unspent.
        Estado.gold = 300;
        menu.SendMessage("FuncionMejorar" + mejora);
        Assert.Equal(300, Estado.gold);
        // After the redraw the upgrade's button, named "BotonMejorador" plus the upgrade, is
        // hidden and its "MaximaMejora" text says the top is reached.
        menu.FuncionPreparadorTienda();
        Assert.False(Panel(menu, "BotonMejorador" + mejora).activeSelf);
        Assert.Equal("Maxima Mejora", ((Text)typeof(CanvasMenu).GetField("MaximaMejora" + mejora).GetValue(menu)).text);
    }

    /// <summary>
    /// The skills panel as its button opens it: the chosen character's level and its cost shown.
    /// </summary>
    static CanvasMenu EnHabilidades(int personaje)
    {
        // Calls in the order the skills button runs them: choose the character, open the panel,
        // animate it, show its level, show the cost, then close any leftover not-enough-stars
        // window.
        CanvasMenu menu = Ayuda.EnMenu();
        menu.SeleccionadorDePersonaje(personaje);
        menu.AbrirPanelHabilidades();
        menu.AnimadorPersonajeHabilidades();
        menu.FuncionNivelPersonaje();
        menu.FuncionProcesoComprarNivelJugador();
        menu.CerrarMejoraDeHabilidadNula();
        return menu;
    }

    [Theory]
    [InlineData(0)]
    [InlineData(1)]
    [InlineData(2)]
    [InlineData(3)]
    public void SubirDeNivelAlPersonajeElegidoCuestaEstrellas(int personaje)
    {
        CanvasMenu menu = EnHabilidades(personaje);
        // Three stars buy level 2 with 2 left over, as the shown "2" below confirms: level 2 costs
        // 1 star.
        Estado.TotalEstrellas = 3;
        menu.FuncionMejorarJugador();
        // Level 2 gives 150 life and 0.3 power duration.
        Assert.Equal(2, Estado.PersonajesYsuNiveles[personaje]);
        Assert.Equal(150, Estado.Vida[personaje]);
        Assert.Equal(0.3f, Estado.DuracionPoder[personaje]);
        // The next character must stay at level 1; (personaje + 1) % 4 wraps 3 back to 0 over the
        // four characters.
        Assert.Equal(1, Estado.PersonajesYsuNiveles[(personaje + 1) % 4]);
        Assert.Equal("2", menu.MostradorNivel.text);
        // The cost text changes to "2" after the upgrade, and the main screen's level text follows
        // the panel's.
        Assert.Equal("2", menu.CostoNivel.text);
        Assert.Equal("150", menu.MostradorVida.text);
        Assert.Equal("2", menu.EstrellasDisponibles.text);
        Assert.Equal("2", menu.MostradorNivelPrincipal2.text);
    }

    [Fact]
    public void SinEstrellasSuficientesNoSubeDeNivel()
    {
        CanvasMenu menu = EnHabilidades(0);
        Estado.TotalEstrellas = 0;
        menu.FuncionMejorarJugador();
        Assert.True(menu.NoTieneSuficienteEstrellas.activeSelf);
        Assert.Equal(1, Estado.PersonajesYsuNiveles[0]);
        Assert.Equal(100, Estado.Vida[0]);
    }

    [Fact]
    public void CadaNivelCuestaSusEstrellasHastaElSiete()
    {
        CanvasMenu menu = EnHabilidades(1);
        for (int nivel = 2; nivel <= 7; nivel++)
        {
            // The cost of level n is at index n - 2 of CostoDeNivelDePersonajes; giving exactly
            // that many stars must leave 0.
            int costo = Estado.CostoDeNivelDePersonajes[nivel - 2];
            Estado.TotalEstrellas = costo;
            menu.FuncionMejorarJugador();
            Assert.Equal(nivel, Estado.PersonajesYsuNiveles[1]);
            Assert.Equal(0, Estado.TotalEstrellas);
            // Life grows by 50 per level: level 2 is 150, level 7 is 400.
            Assert.Equal(50 + 50 * nivel, Estado.Vida[1]);
            // Duration grows 0.1 per level but stops at level 6: 0.3 at level 2, 0.7 at levels 6
            // and 7; compared to 4 decimals since the float sums are not exact.
            Assert.Equal(0.1f + 0.1f * Math.Min(nivel, 6), Estado.DuracionPoder[1], 4);
        }
        // At level 7 even 100 stars buy nothing, and the cost text is emptied.
        Estado.TotalEstrellas = 100;
        menu.FuncionMejorarJugador();
        Assert.Equal(7, Estado.PersonajesYsuNiveles[1]);
        Assert.Equal(100, Estado.TotalEstrellas);
        Assert.Equal("Maxima Mejora", menu.MaximaMejora.text);
        Assert.Equal("", menu.CostoNivel.text);
    }

    [Fact]
    public void LosAnunciosPremiadosDanEstrellasYBiblias()
    {
        CanvasMenu menu = Ayuda.EnMenu();
        // One frame passes before the rewarded-ad button is checked as usable.
        Motor.Cuadro();
        Assert.True(menu.BotonDePublicidadPorEstrellas.GetComponent<Button>().interactable);
        menu.ShowAd();
        // The first rewarded ad gives 10 stars and updates the shop's star text at once.
        Assert.Equal(10, Estado.TotalEstrellas);
        Assert.Equal("10", menu.EstrellasDeLaTienda.text);
        // The second gives 1000 gold, whose text is checked only after a frame.
        menu.ShowAd2();
        Motor.Cuadro();
        Assert.Equal(1000, Estado.gold);
        Assert.Equal("1000", menu.goldText.text);
    }

    [Fact]
    public void ElIntersticialSaleAlLlegarA20YReiniciaLaCuenta()
    {
        CanvasMenu menu = Ayuda.EnMenu();
        // The prepared count is taken first so the test only needs one more after
        // IniciarIntercencial's first frame, whatever earlier tests left.
        int preparados = UnityEngine.MonoBehaviour.EasyGoogleMobileAds.manager.preparados.Count;
        Escenas.Objeto<IniciarIntercencial>("Intersticial");
        Motor.Cuadro();
        Assert.Equal(preparados + 1, UnityEngine.MonoBehaviour.EasyGoogleMobileAds.manager.preparados.Count);
        int antes = UnityEngine.MonoBehaviour.EasyGoogleMobileAds.manager.mostrados;
        // At 19 the call only raises the counter to 20 and shows nothing.
        Estado.IntentoIntercencial = 19;
        menu.MostrarIntersticial();
        Assert.Equal(20, Estado.IntentoIntercencial);
        Assert.Equal(antes, UnityEngine.MonoBehaviour.EasyGoogleMobileAds.manager.mostrados);
        // Finding 20, the call shows one interstitial and sets the counter back to 0.
        menu.MostrarIntersticial();
        Assert.Equal(0, Estado.IntentoIntercencial);
        Assert.Equal(antes + 1, UnityEngine.MonoBehaviour.EasyGoogleMobileAds.manager.mostrados);
    }
}
