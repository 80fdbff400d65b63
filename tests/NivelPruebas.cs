/*
 * Plays a level through the game's own controllers and checks what the HUD, the hero and the save
 * show afterwards. Each test starts from Ayuda.EnNivel, which returns the hero. It then drives the
 * game with CnInputManager presses, axes and key releases, collision and trigger messages, and
 * direct calls on the hero or the HUD. Motor.Cuadro and Motor.Segundos step time so timers and
 * animations can react. The static helpers only wrap the HUD singleton, tapping a button, building
 * bare tagged objects and gathering one pickup of each kind.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using CnControls;
using Xunit;

/// <summary>
/// A level as InstanciadorNiveles builds it: the hero's start, moves and attacks, the pickups, death
/// and revive, the level end and pause, then the HUD's limits.
/// </summary>
public class NivelPruebas
{
    /// <summary>
    /// Every HUD assertion goes through this singleton, so a test that reloads the level reads the
    /// new level's HUD through the same property.
    /// </summary>
    static Canvas Hud
    {
        get { return Canvas.instance; }
    }

    /// <summary>
    /// A button counts as shown when its Image is enabled, not when its GameObject is active; tests
    /// that check activeSelf are checking something else.
    /// </summary>
    static bool Visible(GameObject boton)
    {
        return boton.GetComponent<Image>().enabled;
    }

    /// <summary>
    /// A tap: pressed for one frame, released the next.
    /// </summary>
    static void Pulsar(string boton)
    {
        CnInputManager.Presionar(boton);
        // The frame between press and release is what lets the controller see a button-down. The
        // frame after the release makes the next Pulsar read as a new press rather than a held
        // one.
        Motor.Cuadro();
        CnInputManager.Soltar(boton);
        Motor.Cuadro();
    }

    /// <summary>
    /// A plain tagged object below or above the hero's spawn, as the physics would report it.
    /// </summary>
    static GameObject Cosa(string nombre, string etiqueta, float y)
    {
        GameObject cosa = new GameObject(nombre);
        cosa.tag = etiqueta;
        cosa.transform.position = new Vector3(0, y, 0);
        return cosa;
    }

    /// <summary>
    /// The level's Bible and star, and a time and a health pickup added beside them, started.
    /// </summary>
    static Component[] Recogibles()
    {
        Component[] recogibles =
        {
            Object.FindObjectOfType<BibliaController>(),
            Object.FindObjectOfType<EstrellaPuntoController>(),
            Escenas.Recogible<TiempoPuntoController>("Reloj", Vector3.zero),
            Escenas.Recogible<CaramelitoController>("Caramelo", Vector3.zero)
        };
        // The time and health pickups are created just above; this frame lets them start before
        // any test touches them.
        Motor.Cuadro();
        return recogibles;
    }

    [Fact]
    public void ElNivelArrancaConElHeroeYLoGuardado()
    {
        // The first entry only sets up the save; the values checked below come from the second
        // entry.
        Ayuda.EnNivel();
        // A save with the second hero and other upgrades, then the level entered again.
        SaveState guardado = SaveManager.instance.state;
        guardado.PersonajeElegido = 1;
        guardado.MunicionesIniciales = 2;
        guardado.Tiempo = 150;
        guardado.Vida[1] = 200;
        guardado.Energia[1] = 80;
        Escenas.Ir(Escenas.PrimerNivel);
        Motor.Cuadro();
        PlayerController heroe = PlayerController.instance;
        // The clone's name shows which prefab was spawned, so index 1 of PersonajeElegido must
        // spawn this one.
        Assert.Equal("JugadorMoreno(Clone)", heroe.gameObject.name);
        Assert.Equal("x2", Hud.textoMuniciones.text);
        Assert.True(Visible(Hud.BotonAtaque));
        // Energy and life come from the saved arrays at the chosen hero's index. The bars read
        // full at those values, so 80 of 80 energy and 200 of 200 life both show 1.
        Assert.Equal(80, heroe.Impulso);
        Assert.Equal(1, Hud.BarraEnergia.value);
        // A saved time of 150 seconds shows as 2:29 after one frame, because any time already
        // spent drops it below 150.
        Assert.Equal("2:29", Hud.TextoTiempo.text);
        Assert.Equal(200, Hud.vida);
        Assert.Equal(1, Hud.BarraVida.value);
        Assert.Equal(AudioManager.instance.ListaDeMusica[2], AudioManager.instance.Musica.clip);
        Assert.True(AudioManager.instance.Musica.isPlaying);
    }

    [Fact]
    public void ElNivelDeLaLluviaLaTocaConSuMusicaYLaOpcionLaCalla()
    {
        // The options toggle mutes the music before any level is entered; the level must keep it
        // muted.
        Ayuda.EnMenu().OpcionesMusica();
        Escenas.Ir(Escenas.Niveles);
        Motor.Cuadro();
        // Selecting level 4 is expected to load build index 10 and play track 2 together with the
        // rain source.
        Object.FindObjectOfType<CanvasNiveles>().OnLevelSelect(4);
        Motor.Segundos(0.1f);
        AudioManager audio = AudioManager.instance;
        Assert.Equal(10, SceneManager.GetActiveScene().buildIndex);
        Assert.Equal(audio.ListaDeMusica[2], audio.Musica.clip);
        Assert.True(audio.Musica.isPlaying && audio.Musica.mute && audio.Lluvia.isPlaying);
    }

    [Fact]
    public void CorreSaltaYSaltaOtraVezEnElAire()
    {
        PlayerController heroe = Ayuda.EnNivel();
        CnInputManager.FijarEje("Horizontal", -1);
        Motor.Cuadro();
        Assert.True(heroe.rb2d.velocity.x < 0);
        // A negative x scale is how facing left shows after a leftward axis.
        Assert.True(heroe.transform.localScale.x < 0);
        CnInputManager.FijarEje("Horizontal", 0);
        GameObject plataforma = Cosa("Plataforma", "Plataforma", -1);
        CheckGround pies = heroe.GetComponentInChildren<CheckGround>();
        // Landing on a tagged platform parents the hero to it, which is what the next assertion
        // checks.
        Ayuda.Chocar(pies, plataforma);
        Assert.Same(plataforma.transform, heroe.transform.parent);
        Pulsar("Jump");
        Assert.Equal(17, heroe.rb2d.velocity.y);
        // Leaving the platform must unparent the hero; the jumps below happen in the air.
        pies.SendMessage("OnCollisionExit2D", new Collision2D(plataforma));
        Assert.Null(heroe.transform.parent);
        heroe.rb2d.velocity = new Vector2(0, -5);
        // With a falling velocity of -5 in the air, the first press is the double jump and resets
        // y to 17.
        Pulsar("Jump");
        Assert.Equal(17, heroe.rb2d.velocity.y);
        heroe.rb2d.velocity = new Vector2(0, -5);
        // The second airborne press is ignored, so the velocity stays at the -5 set just before.
        Pulsar("Jump");
        Assert.Equal(-5, heroe.rb2d.velocity.y);
    }

    [Theory]
    [InlineData(false)]
    [InlineData(true)]
    public void LaEscaleraMuestraSuBotonYElHeroeSube(bool bajada)
    {
        PlayerController heroe = Ayuda.EnNivel();
        Component escalera = bajada ? Escenas.Objeto<EscaleraBajada>("Escalera") : Escenas.Objeto<Escalera>("Escalera");
        // A downward ladder shows the up button and an upward ladder shows the down button.
        GameObject boton = bajada ? Hud.BotonArriba : Hud.BotonAbajo;
        Assert.False(Visible(boton));
        Ayuda.Tocar(escalera, heroe.gameObject);
        Assert.True(Visible(boton));
        if (bajada)
        {
            Hud.EscalarArriba();
        }
        else
        {
            Hud.EscalarAbajo();
        }
        Assert.True(heroe.anim.GetBool("Escalera"));
        // Each case expects the climb call to set the horizontal velocity to plus or minus one, as
        // asserted.
        Assert.Equal(bajada ? -1 : 1, heroe.rb2d.velocity.x);
        // Leaving the ladder's trigger must hide the button again.
        escalera.SendMessage("OnTriggerExit2D", heroe.GetComponent<Collider2D>());
        Assert.False(Visible(boton));
    }

    [Fact]
    public void ElTrampolinLanzaMasAltoYDevuelveElDobleSalto()
    {
        PlayerController heroe = Ayuda.EnNivel();
        Trampolin trampolin = Escenas.Objeto<Trampolin>("Trampolin");
        // The trampoline's own code needs an Animator and an AudioSource, which this bare scene
        // object lacks.
        trampolin.gameObject.AddComponent<Animator>();
        trampolin.gameObject.AddComponent<AudioSource>();
        trampolin.transform.position = new Vector3(0, -1, 0);
        Motor.Cuadro();
        Ayuda.Tocar(trampolin, heroe.gameObject);
        // The trampoline throws harder than a jump, 25 against 17.
        Assert.Equal(25, heroe.rb2d.velocity.y);
        Pulsar("Jump");
        // This press happens in the air, so it only works if the bounce restored the double jump.
        Assert.Equal(17, heroe.rb2d.velocity.y);
    }

    [Fact]
    public void ElGloboArrancaCuandoElHeroeLoPisa()
    {
        PlayerController heroe = Ayuda.EnNivel();
        GloboMovil globo = Escenas.Objeto<GloboMovil>("Globo");
        globo.transform.position = new Vector3(0, -2, 0);
        globo.target = Cosa("Destino", "Untagged", 5).transform;
        globo.speed = 1;
        // Half a second with nobody on the balloon must leave it where it was put.
        Motor.Segundos(0.5f);
        Assert.Equal(-2, globo.transform.position.y);
        Ayuda.Chocar(globo, heroe.gameObject);
        Motor.Segundos(1);
        // At speed 1 toward a target at y 5, one second of travel moves it from -2 to about -1.
        Assert.Equal(-1, globo.transform.position.y, 2);
    }

    [Fact]
    public void LaPelotaGastaMunicionHastaEsconderElBoton()
    {
        Ayuda.EnNivel();
        // The ammo count is read when the level loads, hence the reload right after.
        SaveManager.instance.state.MunicionesIniciales = 2;
        Escenas.Ir(Escenas.PrimerNivel);
        Motor.Cuadro();
        PlayerController heroe = PlayerController.instance;
        CnInputManager.Presionar("Fire1");
        Motor.Cuadro();
        Assert.True(heroe.anim.GetBool("Pelota"));
        // Here the throw is sent straight to the hero rather than waiting for the animation event.
        // Each throw spends one ball, and the button hides only when the count reaches x0.
        heroe.SendMessage("TirarPelotaDeFutbol");
        Assert.Equal("x1", Hud.textoMuniciones.text);
        Assert.True(Visible(Hud.BotonAtaque));
        heroe.SendMessage("TirarPelotaDeFutbol");
        Assert.Equal("x0", Hud.textoMuniciones.text);
        Assert.False(Visible(Hud.BotonAtaque));
    }

    [Fact]
    public void LaEmbestidaVaciaLaEnergiaYLasParticulasLaLlenan()
    {
        PlayerController heroe = Ayuda.EnNivel();
        Pulsar("Fire2");
        Assert.True(heroe.anim.GetBool("AtaqueEspecial"));
        // The charge drains the whole energy bar within 0.3 seconds and hides its button while
        // empty.
        Motor.Segundos(0.3f);
        Assert.Equal(0, Hud.BarraEnergia.value);
        Assert.False(Visible(Hud.BotonAtaque2));
        // A second press with empty energy must not start the charge again.
        Pulsar("Fire2");
        Assert.False(heroe.anim.GetBool("AtaqueEspecial"));
        GameObject particulas = new GameObject("Particulas");
        particulas.AddComponent<ParticleSystem>();
        particulas.transform.position = heroe.transform.position + new Vector3(1, 0, 0);
        // The particles are placed one unit from the hero and are expected to refill the bar
        // within 0.3 seconds.
        particulas.AddComponent<ParticulasBuscaPlayer>();
        Motor.Segundos(0.3f);
        Assert.Equal(1, Hud.BarraEnergia.value);
        Assert.True(Visible(Hud.BotonAtaque2));
    }

    [Fact]
    public void LeerLaBibliaCuestaUnaYEsconderElBoton()
    {
        PlayerController heroe = Ayuda.EnNivel();
        Assert.False(Visible(Hud.BotonAtaque3));
        Ayuda.Tocar(Object.FindObjectOfType<BibliaController>(), heroe.gameObject);
        Assert.True(Visible(Hud.BotonAtaque3));
        Pulsar("Fire3");
        // The Bible just touched made the score 1; reading costs one, so it shows 0.
        Assert.Equal("0", Hud.TextoPuntaje.text);
        Assert.True(heroe.anim.GetBool("LeyendoBiblia"));
        Assert.False(Visible(Hud.BotonAtaque3));
        // Any horizontal input interrupts the reading.
        CnInputManager.FijarEje("Horizontal", 1);
        Motor.Cuadro();
        Assert.False(heroe.anim.GetBool("LeyendoBiblia"));
    }

    [Fact]
    public void LosRecogiblesSumanYSeVan()
    {
        PlayerController heroe = Ayuda.EnNivel();
        Component[] recogibles = Recogibles();
        // Damage of 70 leaves 30 life, so the later +50 pickup gives 80 of 100, a bar of 0.8.
        heroe.DañoRecibido(70);
        float tiempo = Hud.tiempo;
        foreach (Component recogible in recogibles)
        {
            Ayuda.Tocar(recogible, heroe.gameObject);
        }
        // Bible +1, star +1, time +15 (RecargadoresTiempo), health 30 + 50 (RecargadoresVida).
        Assert.Equal("1", Hud.TextoPuntaje.text);
        Assert.Equal("1", Hud.TextoEstrellas.text);
        Assert.Equal(tiempo + 15, Hud.tiempo);
        Assert.Equal(0.8f, Hud.BarraVida.value, 3);
        Motor.Cuadro();
        // Collected pickups are expected to end up with no parent after a frame.
        Assert.All(recogibles, recogible => Assert.True(recogible.transform.parent == null));
    }

    [Theory]
    [InlineData(true)]
    [InlineData(false)]
    public void LaVidaOElTiempoEnCeroMatanUnaSolaVez(bool porDaño)
    {
        PlayerController heroe = Ayuda.EnNivel();
        int vibraciones = Handheld.vibraciones;
        if (porDaño)
        {
            heroe.DañoRecibido(100);
        }
        else
        {
            // Setting the timer just above zero makes it run out within the first frame.
            Hud.tiempo = 0.01f;
        }
        Motor.Segundos(1.9f);
        Assert.True(heroe.PioneroMuerto);
        Assert.False(Hud.BotonAtaque2.activeSelf);
        // The death panel is still hidden 1.9 seconds after death and appears by about 2.1
        // seconds.
        Assert.False(Hud.PanelDerrota.activeSelf);
        // A second lethal hit on a dead hero must not start another death; the vibration count
        // rises by only one.
        heroe.DañoRecibido(100);
        Motor.Segundos(0.2f);
        Assert.True(Hud.PanelDerrota.activeSelf);
        // The clock stops at death. A death by damage in the first second freezes it at 1:59, and
        // a death by time leaves it at 0:00.
        Assert.Equal(porDaño ? "1:59" : "0:00", Hud.TextoTiempo.text);
        Assert.Equal(vibraciones + 1, Handheld.vibraciones);
    }

    [Fact]
    public void ElBotonDeDerrotaVuelveALaSeleccionDeNiveles()
    {
        PlayerController heroe = Ayuda.EnNivel();
        heroe.DañoRecibido(100);
        Motor.Segundos(2.1f);
        Hud.IrANiveles();
        Motor.Segundos(0.1f);
        Assert.Equal(Escenas.Niveles, SceneManager.GetActiveScene().buildIndex);
    }

    [Theory]
    [InlineData(true)]
    [InlineData(false)]
    public void ElPuntoDeControlReviveUnaSolaVez(bool porAnuncio)
    {
        PlayerController heroe = Ayuda.EnNivel();
        // The checkpoint also needs an Animator and an AudioSource added before it runs.
        posicionguardada control = Escenas.Objeto<posicionguardada>("Control");
        control.gameObject.AddComponent<Animator>();
        control.gameObject.AddComponent<AudioSource>();
        Motor.Cuadro();
        heroe.transform.position = new Vector3(3, 0, 0);
        // Touching the checkpoint at x 3 stores that position and offers the revive button.
        Ayuda.Tocar(control, heroe.gameObject);
        Assert.True(Hud.BotonDeReanimacion.activeSelf);
        for (int i = 0; i < 12; i++)
        {
            // Twelve Bibles give enough score for the Bible revive.
            Ayuda.Tocar(Escenas.Recogible<BibliaController>("Biblia", Vector3.zero), heroe.gameObject);
        }
        heroe.transform.position = new Vector3(8, 0, 0);
        heroe.DañoRecibido(100);
        Motor.Segundos(2.1f);
        // Death stops the music, and either revive must start it again.
        Assert.False(AudioManager.instance.Musica.isPlaying);
        if (porAnuncio)
        {
            Hud.ShowAd();
        }
        else
        {
            Hud.RevivirPorBiblia();
        }
        Assert.False(heroe.PioneroMuerto);
        Assert.True(AudioManager.instance.Musica.isPlaying);
        Assert.Equal(3, heroe.transform.position.x);
        Assert.Equal(1, Hud.BarraVida.value);
        Motor.Cuadro();
        Assert.Equal("1:59", Hud.TextoTiempo.text);
        // A revive by ad keeps all 12 Bibles; a revive by Bible leaves 2, so it costs ten.
        Assert.Equal(porAnuncio ? "12" : "2", Hud.TextoPuntaje.text);
        Assert.False(Hud.PanelDerrota.activeSelf);
        Assert.False(Hud.BotonDeReanimacion.activeSelf);
        // The checkpoint re-arms at the end of its animation, but the revive is spent.
        control.DesactivadorAnimacion();
        Ayuda.Tocar(control, heroe.gameObject);
        Assert.False(Hud.BotonDeReanimacion.activeSelf);
    }

    [Fact]
    public void LaSalidaGuardaOroEstrellasYElSiguienteNivel()
    {
        PlayerController heroe = Ayuda.EnNivel();
        // The victory panel's star display, woken when the panel opens.
        GameObject cuadro = new GameObject("Estrellas");
        cuadro.AddComponent<Animator>();
        cuadro.transform.parent = Hud.PanelVictoria.transform;
        cuadro.AddComponent<Controladorestrellas>();
        // Here one Bible turns into one gold, and two stars are taken: the level's own and an
        // added one.
        Ayuda.Tocar(Object.FindObjectOfType<BibliaController>(), heroe.gameObject);
        Ayuda.Tocar(Object.FindObjectOfType<EstrellaPuntoController>(), heroe.gameObject);
        Ayuda.Tocar(Escenas.Recogible<EstrellaPuntoController>("Estrella", Vector3.zero), heroe.gameObject);
        Ayuda.Chocar(Object.FindObjectOfType<PasadordeNiveles>(), heroe.gameObject);
        // A bounce touches the exit again.
        Ayuda.Chocar(Object.FindObjectOfType<PasadordeNiveles>(), heroe.gameObject);
        SaveState guardado = SaveManager.instance.state;
        Assert.Equal(1, guardado.gold);
        Assert.Equal(2, guardado.EstrellasPorNiveles[0]);
        Assert.Equal(2, guardado.EstrellasObtenidas);
        Assert.Equal(2, guardado.TotalEstrellas);
        Assert.Equal(1, guardado.completedLevel);
        // The victory panel opens between 3.9 and 4.1 seconds after the exit, and that wakes the
        // star display, whose second star flag is checked.
        Motor.Segundos(3.9f);
        Assert.False(Hud.PanelVictoria.activeSelf);
        Motor.Segundos(0.2f);
        Assert.True(Hud.PanelVictoria.activeSelf);
        Assert.True(cuadro.GetComponent<Animator>().GetBool("Estrella2"));
    }

    [Fact]
    public void LaTeclaPPausaYReanuda()
    {
        Ayuda.EnNivel();
        // The frame after adding the pause object lets it start before the key is released.
        Pause pausa = Escenas.Objeto<Pause>("Pausa");
        Motor.Cuadro();
        // Pausing answers a key release, not a press; the same release also resumes.
        Input.SoltarTecla(KeyCode.P);
        Motor.Cuadro();
        Assert.True(pausa.Pausa.activeSelf);
        float segundos = Hud.tiempo;
        Motor.Segundos(2);
        // While paused, two seconds must not move the timer at all.
        Assert.Equal(segundos, Hud.tiempo);
        Input.SoltarTecla(KeyCode.P);
        Motor.Cuadro();
        Assert.False(pausa.Pausa.activeSelf);
        Motor.Segundos(1);
        Assert.True(Hud.tiempo < segundos);
    }

    [Theory]
    [InlineData(30, 70)]
    [InlineData(-50, 100)]
    [InlineData(250, 0)]
    public void LaVidaNoPasaDelMaximoNiBajaDeCero(float daño, float vida)
    {
        PlayerController heroe = Ayuda.EnNivel();
        heroe.DañoRecibido(daño);
        Assert.Equal(vida, Hud.vida);
        Assert.Equal(vida / 100, Hud.BarraVida.value);
    }

    [Fact]
    public void LaEnergiaNoPasaDelMaximoYUnaEmbestidaLaGastaUnaSolaVez()
    {
        PlayerController heroe = Ayuda.EnNivel();
        Pulsar("Fire2");
        Motor.Segundos(0.3f);
        // After the charge empties the energy, 60 restores 0.6 of the bar, still too little to
        // show the button.
        heroe.Imbestida(60);
        Assert.Equal(0.6f, Hud.BarraEnergia.value, 3);
        Assert.False(Visible(Hud.BotonAtaque2));
        // Another 60 would make 120 but is capped at 100, and the button comes back.
        heroe.Imbestida(60);
        Assert.Equal(100, heroe.Impulso);
        Assert.Equal(1, Hud.BarraEnergia.value);
        Assert.True(Visible(Hud.BotonAtaque2));
        // The recharge must not restart the drain of the charge already spent.
        Motor.Segundos(0.2f);
        Assert.Equal(100, heroe.Impulso);
    }

    [Fact]
    public void ElRelojNoBajaDeCeroNiCorreTrasGanar()
    {
        PlayerController heroe = Ayuda.EnNivel();
        // Once the level is won, two seconds must not change the shown time.
        Ayuda.Chocar(Object.FindObjectOfType<PasadordeNiveles>(), heroe.gameObject);
        string tiempo = Hud.TextoTiempo.text;
        Motor.Segundos(2);
        Assert.Equal(tiempo, Hud.TextoTiempo.text);
        Ayuda.EnNivel();
        Hud.tiempo = 0.01f;
        Motor.Segundos(1);
        // The countdown stops at 0 with the hero's death.
        Assert.Equal(0, Hud.tiempo);
    }

    [Fact]
    public void LasEstrellasSeTopanEnTresYNoSeCuentanDosVeces()
    {
        PlayerController heroe = Ayuda.EnNivel();
        // The threshold is set before each clear, so the two clears are scored with different
        // values. The test then checks that the per-level record, the stars obtained and the total
        // never pass 3, and that the first clear's stars are not added to the second's.
        Hud.PuntosParaEstrellaDeVictoria = 4;
        Ayuda.Chocar(Object.FindObjectOfType<PasadordeNiveles>(), heroe.gameObject);
        Escenas.Ir(Escenas.PrimerNivel);
        Motor.Cuadro();
        Hud.PuntosParaEstrellaDeVictoria = 2;
        Ayuda.Chocar(Object.FindObjectOfType<PasadordeNiveles>(), PlayerController.instance.gameObject);
        SaveState guardado = SaveManager.instance.state;
        Assert.Equal(3, guardado.EstrellasPorNiveles[0]);
        Assert.Equal(3, guardado.EstrellasObtenidas);
        Assert.Equal(3, guardado.TotalEstrellas);
    }

    [Fact]
    public void LosRecogiblesNoSirvenAlHeroeMuerto()
    {
        PlayerController heroe = Ayuda.EnNivel();
        Component[] recogibles = Recogibles();
        // A lethal hit before any pickup is touched; the pickups below must change nothing.
        heroe.DañoRecibido(100);
        float tiempo = Hud.tiempo;
        foreach (Component recogible in recogibles)
        {
            Ayuda.Tocar(recogible, heroe.gameObject);
        }
        Motor.Cuadro();
        Assert.Equal("0", Hud.TextoPuntaje.text);
        Assert.Equal("0", Hud.TextoEstrellas.text);
        Assert.Equal(tiempo, Hud.tiempo);
        Assert.Equal(0, Hud.BarraVida.value);
        // Pickups a dead hero touched keep their parent, unlike collected ones.
        Assert.All(recogibles, recogible => Assert.True(recogible.transform.parent != null));
    }

    [Fact]
    public void SinBibliasSuficientesNoSeRevive()
    {
        PlayerController heroe = Ayuda.EnNivel();
        // One Bible is fewer than the ten a revive costs, so the revive must fail and keep the
        // score at 1.
        Ayuda.Tocar(Object.FindObjectOfType<BibliaController>(), heroe.gameObject);
        heroe.DañoRecibido(100);
        Motor.Segundos(2.1f);
        Hud.RevivirPorBiblia();
        Assert.True(heroe.PioneroMuerto);
        Assert.True(Hud.PanelDerrota.activeSelf);
        Assert.Equal("1", Hud.TextoPuntaje.text);
    }
}
