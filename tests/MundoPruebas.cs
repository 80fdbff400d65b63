using System;
using UnityEngine;
using Xunit;

/// <summary>
/// The level's world: items and quests, good deeds, enemies, hazards, medals, camera and section
/// triggers, sounds following the options and the small leftover pieces. Each test enters the first
/// level and adds the objects it needs, then sends what the physics would.
/// </summary>
public class MundoPruebas
{
    /// <summary>
    /// Passed as the collider argument of every trigger message sent for the hero.
    /// </summary>
    static Collider2D Cuerpo
    {
        get { return PlayerController.instance.GetComponent<Collider2D>(); }
    }

    static SaveState Estado
    {
        get { return SaveManager.instance.state; }
    }

    /// <summary>
    /// The hero walks into a quest object's trigger and holds the hand button.
    /// </summary>
    static void Pulsar(Component objeto)
    {
        // The hand button is pressed before the stay message so the object sees it held while the
        // hero is inside.
        Ayuda.Tocar(objeto, PlayerController.instance.gameObject);
        Canvas.instance.PresionarManoClick();
        objeto.SendMessage("OnTriggerStay2D", Cuerpo);
    }

    static GameObject Prefab(string etiqueta)
    {
        // Tagged with its label so the clone the scripts spawn can be found later with
        // GameObject.FindWithTag.
        GameObject prefab = Motor.NuevoPrefab(etiqueta);
        prefab.tag = etiqueta;
        return prefab;
    }

    static Accionador Pedido(int id, int cantidad, string nombre)
    {
        // A quest object asking for cantidad of item id named nombre, with an Animator added next
        // to it and a fixed mission text the mission panel test reads back.
        Accionador accionador = Escenas.Objeto<Accionador>("Accionador");
        accionador.gameObject.AddComponent<Animator>();
        accionador.id = id;
        accionador.cantidad = cantidad;
        accionador.variableString = nombre;
        accionador.texto = "Trae leña";
        return accionador;
    }

    static T Enemigo<T>(float x) where T : Component
    {
        return (T)Enemigo(typeof(T), x);
    }

    static Component Enemigo(Type tipo, float x)
    {
        // A bare GameObject carrying the chosen enemy type, with a 2D body, an animator and a
        // circle collider added, then placed at x on the ground line.
        Component enemigo = Escenas.Rellenar(new GameObject("Enemigo").AddComponent(tipo));
        enemigo.gameObject.AddComponent<Rigidbody2D>();
        enemigo.gameObject.AddComponent<Animator>();
        enemigo.gameObject.AddComponent<CircleCollider2D>();
        enemigo.transform.position = new Vector3(x, 0, 0);
        return enemigo;
    }

    [Fact]
    public void RecogerConLaManoGuardaElObjetoEnLaBolsa()
    {
        PlayerController heroe = Ayuda.EnNivel();
        ObjetoInteractivo cuerda = Escenas.Objeto<ObjetoInteractivo>("Cuerda");
        // Two ropes picked up must show as "x2" in the first slot.
        cuerda.cantidad = 2;
        Ayuda.Tocar(cuerda, heroe.gameObject);
        Canvas.instance.PresionarManoAlmacen();
        cuerda.SendMessage("OnTriggerStay2D", Cuerpo);
        // The pickup takes effect only after 0.2 s, and then the rope object is gone.
        Motor.Segundos(0.2f);
        Assert.Equal("Cuerda", InventarioManager.instance.inventario[0].name);
        Assert.Equal("x2", InventarioManager.instance.casillas[0].Cantidad.text);
        Assert.True(heroe.Bolsito.activeSelf && Canvas.instance.Inventario.activeSelf);
        // True only because destroyed objects compare equal to null.
        Assert.True(cuerda == null);
    }

    [Fact]
    public void TocarUnRecogibleLoGuardaConSuPropioNombre()
    {
        PlayerController heroe = Ayuda.EnNivel();
        InventarioObjetoRecogible agua = Escenas.Objeto<InventarioObjetoRecogible>("Agua");
        agua.id = 2;
        agua.cantidad = 1;
        agua.gameObject.AddComponent<InventarioCollider>();
        Ayuda.Tocar(agua, heroe.gameObject);
        Motor.Cuadro();
        Assert.Equal("Agua", InventarioManager.instance.inventario[0].name);
        Assert.True(heroe.Bolsito.activeSelf && Canvas.instance.Inventario.activeSelf);
        Assert.True(agua == null);
    }

    [Fact]
    public void EntregarLoPedidoDaElPremioYCuentaLaAccion()
    {
        PlayerController heroe = Ayuda.EnNivel();
        // The inventory holds exactly the 3 pieces asked for, so a delivery must empty it.
        InventarioManager.instance.AgregarAlgoAlInventario(1, 3, "Leña");
        Accionador horno = Pedido(1, 3, "Leña");
        horno.SoloSeAccionara = true;
        horno.DaraPremio = horno.ActivaraUnObjeto = true;
        horno.Premio = Prefab("Premio");
        horno.offsetY = 1.5f;
        // Hidden first so the assertion proves the delivery activated it.
        horno.ObjetoActivar.SetActive(false);
        horno.Accion = 3;
        // One frame passes before the touch so the newly placed scripts have had their first
        // frame.
        Motor.Cuadro();
        Pulsar(horno);
        Assert.Empty(InventarioManager.instance.inventario);
        Assert.False(heroe.Bolsito.activeSelf);
        // The prize spawns offsetY above the oven, here at height 1.5.
        Assert.Equal(1.5f, GameObject.FindWithTag("Premio").transform.position.y);
        Assert.True(horno.ObjetoActivar.activeSelf);
        // Accion 3 selects the counter slot: both the action count and the individual points at
        // index 3 go from 0 to 1.
        Assert.Equal(1, Estado.CantidadDeAccionesRealizadas[3]);
        Assert.Equal(1, Estado.PuntosIndividuales[3]);
        // Leaving the trigger hides the hand button again.
        horno.SendMessage("OnTriggerExit2D", Cuerpo);
        Assert.False(Canvas.instance.ManoClick.activeSelf);
    }

    [Fact]
    public void SinLoPedidoSeAbrenLasMisiones()
    {
        Ayuda.EnNivel();
        Accionador horno = Pedido(1, 3, "Leña");
        horno.SoloSeAccionara = true;
        Motor.Cuadro();
        // With nothing in the inventory the delivery can't happen, so the mission panel shows the
        // request instead.
        Pulsar(horno);
        Canvas hud = Canvas.instance;
        Assert.True(hud.PanelMisiones.activeSelf);
        Assert.Equal("Trae leña", hud.TextoMision.text);
        Assert.Equal("Leña", hud.NombreObjetoMision.text);
        // The asked quantity 3 is shown as "x3", and the oven is not marked as activated.
        Assert.Equal("x3", hud.CantidadMision.text);
        Assert.False(horno.SeActivo);
    }

    [Fact]
    public void ConDosDeTresSeAbrenLasMisionesSinQuitarNada()
    {
        Ayuda.EnNivel();
        InventarioManager.instance.AgregarAlgoAlInventario(1, 2, "Leña");
        Accionador horno = Pedido(1, 3, "Leña");
        horno.SoloSeAccionara = true;
        Motor.Cuadro();
        Pulsar(horno);
        Assert.True(Canvas.instance.PanelMisiones.activeSelf);
        // Two of three is not enough, and nothing is taken: the stack still holds 2.
        Assert.Equal(2, InventarioManager.instance.inventario[0].cantidad);
    }

    [Fact]
    public void LaCuerdaArregladaMueveLaPlataforma()
    {
        Ayuda.EnNivel();
        InventarioManager.instance.AgregarAlgoAlInventario(0, 1, "Cuerda");
        InteractividadCuerda puente = Escenas.Objeto<InteractividadCuerda>("Puente");
        puente.cantidad = 1;
        puente.variableString = "Cuerda";
        puente.CuerdasBuenas.SetActive(false);
        // The platform starts disabled, so after 0.5 s it must still be at height 0.
        PlataformaMovil plataforma = puente.Maquinaria.AddComponent<PlataformaMovil>();
        plataforma.destino = new Vector3(0, 4, 0);
        plataforma.enabled = false;
        Motor.Segundos(0.5f);
        Assert.Equal(0f, plataforma.transform.position.y);
        Pulsar(puente);
        Motor.Segundos(0.5f);
        Assert.True(puente.CuerdasBuenas.activeSelf && !puente.CuerdasFalsas.activeSelf);
        // Once the rope is fixed the platform moves toward its destination at height 4 and is
        // above 0.5 within half a second.
        Assert.True(plataforma.transform.position.y > 0.5f);
        Assert.Empty(InventarioManager.instance.inventario);
        puente.SendMessage("OnTriggerExit2D", Cuerpo);
        Assert.False(Canvas.instance.ManoClick.activeSelf);
    }

    [Fact]
    public void LaLeñaEnciendeLaFogataYDaUnaEstrella()
    {
        Ayuda.EnNivel();
        InventarioManager.instance.AgregarAlgoAlInventario(1, 2, "Leña");
        InteractividadEncendedorFogata fogata = Escenas.Objeto<InteractividadEncendedorFogata>("Fogata");
        fogata.id = 1;
        fogata.cantidad = 2;
        fogata.variableString = "Leña";
        // Hidden first so the check below proves the wood lit it.
        fogata.FogataHecha.SetActive(false);
        fogata.DaEstrella = true;
        fogata.Estrella = Prefab("Estrella");
        Pulsar(fogata);
        // The lit fire replaces the unlit one, and DaEstrella spawns a clone of the tagged star
        // prefab.
        Assert.True(fogata.FogataHecha.activeSelf && !fogata.ObjetoPrevio.activeSelf);
        Assert.NotNull(GameObject.FindWithTag("Estrella"));
        Assert.Empty(InventarioManager.instance.inventario);
        fogata.SendMessage("OnTriggerExit2D", Cuerpo);
        Assert.False(Canvas.instance.ManoClick.activeSelf);
    }

    [Fact]
    public void PredicarCuentaLaBuenaAccionParaLaMedalla()
    {
        PlayerController heroe = Ayuda.EnNivel();
        // Asks for no item, so only the animation and the count follow.
        Accionador obra = Pedido(0, 0, "");
        obra.SoloSeAnimara = true;
        obra.CualAnimara = "Predicar";
        // Accion 0 plays the object's own sound, and this one has none (TendraSonido off).
        obra.Accion = 0;
        obra.MostradorDespues.SetActive(false);
        Motor.Cuadro();
        Pulsar(obra);
        // While preaching the hero is animated and can't move; about 4 s later movement returns
        // and MostradorDespues appears.
        Assert.True(heroe.anim.GetBool("Predicar") && !heroe.movement);
        Motor.Segundos(4.2f);
        Assert.True(heroe.movement && obra.MostradorDespues.activeSelf);
        Assert.Equal(1, Estado.CantidadDeAccionesRealizadas[0]);
        // A medal for action 0 with bronze at 1 lights bronze after a frame, proving the count is
        // read by the medal.
        Medalla medalla = Escenas.Objeto<Medalla>("Medalla");
        medalla.Accion = 0;
        medalla.ParaBronce = 1;
        medalla.ParaPlata = medalla.ParaOro = 5;
        Motor.Cuadro();
        Assert.True(medalla.MedallaBronce.activeSelf);
    }

    [Fact]
    public void DarAguaAnimadoCuentaLaBuenaAccion()
    {
        PlayerController heroe = Ayuda.EnNivel();
        InventarioManager.instance.AgregarAlgoAlInventario(2, 1, "Agua");
        Accionador obra = Pedido(2, 1, "Agua");
        // The item is taken as soon as the hand is used, but the action is counted only after the
        // 4.2 s animation wait.
        obra.SeAnimaraYSeAccionara = obra.AnimaraAlJugador = true;
        obra.CualAnimara = "Agua";
        obra.Accion = 7;
        Motor.Cuadro();
        Pulsar(obra);
        Assert.True(heroe.anim.GetBool("Agua") && !heroe.movement);
        Assert.Empty(InventarioManager.instance.inventario);
        Motor.Segundos(4.2f);
        Assert.Equal(1, Estado.CantidadDeAccionesRealizadas[7]);
    }

    [Theory]
    [InlineData(1, null)]
    [InlineData(2, "Bronce")]
    [InlineData(4, "Bronce")]
    [InlineData(5, "Plata")]
    [InlineData(9, "Plata")]
    [InlineData(10, "Oro")]
    public void LaMedallaSeGanaAlLlegarASuUmbral(int acciones, string medalla)
    {
        // The menu is enough here: the medal only reads the save state's counter at index 4.
        Ayuda.EnMenu();
        Estado.CantidadDeAccionesRealizadas[4] = acciones;
        Medalla m = Escenas.Objeto<Medalla>("Medalla");
        m.Accion = 4;
        // Thresholds 2, 5 and 10: 1 action gives none and a black image, 2 to 4 bronze, 5 to 9
        // silver, 10 gold; exactly one tier is lit and the image turns white.
        m.ParaBronce = 2;
        m.ParaPlata = 5;
        m.ParaOro = 10;
        Motor.Cuadro();
        Assert.Equal(medalla == "Bronce", m.MedallaBronce.activeSelf && m.MarcoBronce.activeSelf);
        Assert.Equal(medalla == "Plata", m.MedallaPlata.activeSelf && m.MarcoPlata.activeSelf);
        Assert.Equal(medalla == "Oro", m.MedallaOro.activeSelf && m.MarcoOro.activeSelf);
        Assert.Equal(medalla == null ? Color.black : Color.white, m.image.color);
    }

    [Fact]
    public void ElEnemigoPatrullaSoloEnPantalla()
    {
        Ayuda.EnNivel();
        // Placed at x 3; it must stay still until told it is visible.
        ControlEnemigo enemigo = Enemigo<ControlEnemigo>(3);
        Rigidbody2D cuerpo = enemigo.GetComponent<Rigidbody2D>();
        Motor.Segundos(0.1f);
        Assert.Equal(0f, cuerpo.velocity.x);
        enemigo.SendMessage("OnBecameVisible");
        Motor.Segundos(0.1f);
        Assert.True(cuerpo.velocity.x > 0);
        // Once visible it walks right and its x scale is its own Escala.
        Assert.Equal(enemigo.Escala, enemigo.transform.localScale.x);
        enemigo.SendMessage("OnBecameInvisible");
        Motor.Cuadro();
        Assert.Equal(0f, cuerpo.velocity.x);
    }

    [Theory]
    [InlineData(typeof(NuevoEnemigo))]
    [InlineData(typeof(NuevoEnemigoY))]
    [InlineData(typeof(NuevoEnemigoConVida))]
    [InlineData(typeof(ControlEnemigoMejorado))]
    [InlineData(typeof(ControlEnemigoMejoradoConVida))]
    [InlineData(typeof(ControlEnemigoMejoradoY))]
    public void LosPatrullerosAndanDesdeSuPrimerCuadroEnPantallaYNoFuera(Type tipo)
    {
        Ayuda.EnNivel();
        // Placed far away at x 20; messages sent to the body reach the whole GameObject, so the
        // enemy script gets them.
        Rigidbody2D cuerpo = Enemigo(tipo, 20).GetComponent<Rigidbody2D>();
        Motor.Cuadro();
        // Each patroller type must stand still before the visible message and from the first frame
        // after it move, stopping again once invisible.
        Assert.Equal(Vector2.zero, cuerpo.velocity);
        cuerpo.SendMessage("OnBecameVisible");
        Motor.Cuadro();
        Assert.NotEqual(Vector2.zero, cuerpo.velocity);
        cuerpo.SendMessage("OnBecameInvisible");
        Motor.Cuadro();
        Assert.Equal(Vector2.zero, cuerpo.velocity);
    }

    [Fact]
    public void ElEnemigoVerticalMuertoYaNoHiereYCuentaUnaVez()
    {
        Ayuda.EnNivel();
        NuevoEnemigoY enemigo = Enemigo<NuevoEnemigoY>(0);
        enemigo.Accion = 2;
        Motor.Cuadro();
        GameObject balon = new GameObject("Pelota");
        balon.tag = "Pelota";
        // The ball hits twice, then the hero touches the dead enemy.
        Ayuda.Chocar(enemigo, balon);
        Ayuda.Chocar(enemigo, balon);
        enemigo.SendMessage("OnTriggerStay2D", Cuerpo);
        Motor.Segundos(1.1f);
        // Life stays 100 and the kill is counted once, so a dead enemy neither hurts nor counts
        // again.
        Assert.Equal(100f, Canvas.instance.vida);
        Assert.Equal(1, Estado.CantidadDeAccionesRealizadas[2]);
    }

    [Fact]
    public void ElCaminanteAndaSolo()
    {
        Ayuda.EnNivel();
        EnemyController enemigo = Enemigo<EnemyController>(20);
        Rigidbody2D cuerpo = enemigo.GetComponent<Rigidbody2D>();
        Motor.Segundos(0.1f);
        // This walker needs no visible message: it moves right from the start.
        Assert.True(cuerpo.velocity.x > 0);
        // A wall holds it still: it turns back.
        cuerpo.isKinematic = true;
        cuerpo.velocity = Vector2.zero;
        Motor.Cuadro();
        Assert.True(cuerpo.velocity.x < 0);
        // Turning back sets the x scale to 1.
        Assert.Equal(1f, enemigo.transform.localScale.x);
    }

    [Fact]
    public void LaBibliaSueltaSeRecogeAlTocarla()
    {
        PlayerController heroe = Ayuda.EnNivel();
        Biblia biblia = Escenas.Objeto<Biblia>("Biblia");
        Ayuda.Tocar(biblia, heroe.gameObject);
        Motor.Cuadro();
        // Touching a loose Bible removes it within a frame.
        Assert.True(biblia == null);
    }

    [Fact]
    public void PisarAlEnemigoLoMataHaceRebotarYSueltaUnaBiblia()
    {
        PlayerController heroe = Ayuda.EnNivel();
        ControlEnemigo enemigo = Enemigo<ControlEnemigo>(3);
        enemigo.Biblia = Prefab("Biblia");
        enemigo.Accion = 2;
        Motor.Cuadro();
        // The hero is placed 1 above the enemy at x 3, so the touch counts as a stomp.
        heroe.transform.position = new Vector3(3, 1, 0);
        Ayuda.Tocar(enemigo, heroe.gameObject);
        Motor.Cuadro();
        // A stomp bounces the hero upward, and within 1.1 s the enemy is gone, a tagged Bible
        // clone is dropped, action 2 is counted and no life is lost.
        Assert.True(heroe.rb2d.velocity.y > 0);
        Motor.Segundos(1.1f);
        Assert.True(enemigo == null);
        Assert.NotNull(GameObject.FindWithTag("Biblia"));
        Assert.Equal(1, Estado.CantidadDeAccionesRealizadas[2]);
        Assert.Equal(100f, Canvas.instance.vida);
    }

    [Theory]
    [InlineData(true)]
    [InlineData(false)]
    public void LaPelotaYLaEmbestidaMatanAlEnemigo(bool pelota)
    {
        PlayerController heroe = Ayuda.EnNivel();
        ControlEnemigo enemigo = Enemigo<ControlEnemigo>(1);
        enemigo.Accion = 2;
        Motor.Cuadro();
        // Either a tagged ball hits the enemy, or the hero's special attack is started before
        // touching it; both must kill without harm.
        if (pelota)
        {
            GameObject balon = new GameObject("Pelota");
            balon.tag = "Pelota";
            Ayuda.Chocar(enemigo, balon);
        }
        else
        {
            heroe.AtaqueEspecial();
            Ayuda.Tocar(enemigo, heroe.gameObject);
        }
        Motor.Segundos(1.1f);
        Assert.True(enemigo == null);
        Assert.Equal(1, Estado.CantidadDeAccionesRealizadas[2]);
        Assert.Equal(100f, Canvas.instance.vida);
    }

    [Theory]
    [InlineData(2f)]
    [InlineData(-2f)]
    public void ElContactoEmpujaAlHeroeLejosYQuita15(float xEnemigo)
    {
        PlayerController heroe = Ayuda.EnNivel();
        ControlEnemigo enemigo = Enemigo<ControlEnemigo>(xEnemigo);
        Motor.Cuadro();
        Ayuda.Tocar(enemigo, heroe.gameObject);
        // The hero is pushed away from the enemy: an enemy at x 2 sends it toward negative x, one
        // at -2 toward positive.
        Assert.Equal(-Mathf.Sign(xEnemigo), Mathf.Sign(heroe.rb2d.velocity.x));
        // Contact takes 15 life, 100 to 85, and the enemy survives.
        Assert.Equal(85f, Canvas.instance.vida);
        Assert.False(enemigo == null);
    }

    [Fact]
    public void ElEnemigoConVidaAguantaUnPisotonYCaeConElSegundo()
    {
        PlayerController heroe = Ayuda.EnNivel();
        ControlEnemigoMejoradoConVida enemigo = Enemigo<ControlEnemigoMejoradoConVida>(3);
        enemigo.Biblia = Prefab("Biblia");
        enemigo.Accion = 5;
        Motor.Cuadro();
        heroe.transform.position = new Vector3(3, 1, 0);
        Ayuda.Tocar(enemigo, heroe.gameObject);
        Motor.Segundos(1.1f);
        Assert.False(enemigo == null);
        // The first stomp halves the health bar's x scale to 0.5 and leaves the enemy alive; the
        // second kills it and drops a Bible.
        Assert.Equal(0.5f, enemigo.health.transform.localScale.x);
        Ayuda.Tocar(enemigo, heroe.gameObject);
        Motor.Segundos(1.1f);
        Assert.True(enemigo == null);
        Assert.NotNull(GameObject.FindWithTag("Biblia"));
        Assert.Equal(1, Estado.CantidadDeAccionesRealizadas[5]);
    }

    [Theory]
    [InlineData(false)]
    [InlineData(true)]
    public void ElFuegoQuemaSalvoALaEmbestidaQueLoApaga(bool embestida)
    {
        PlayerController heroe = Ayuda.EnNivel();
        Fuego fuego = Escenas.Objeto<Fuego>("Fuego");
        fuego.transform.position = new Vector3(1, 0, 0);
        // The special attack is started before the touch when testing the charge.
        if (embestida)
        {
            heroe.AtaqueEspecial();
        }
        Ayuda.Tocar(fuego, heroe.gameObject);
        Motor.Segundos(0.3f);
        // Without the charge the fire stays and burns 15 life; with it the fire is destroyed
        // within 0.3 s and no life is lost.
        Assert.Equal(embestida, fuego == null);
        Assert.Equal(embestida ? 100f : 85f, Canvas.instance.vida);
    }

    [Fact]
    public void ElAguaAhogaAlHeroeYAbreLaDerrota()
    {
        PlayerController heroe = Ayuda.EnNivel();
        Splash agua = Escenas.Objeto<Splash>("Agua");
        // The vibration counter is static and shared, so the count is taken first and only one
        // more is expected.
        int vibraciones = Handheld.vibraciones;
        Ayuda.Tocar(agua, heroe.gameObject);
        // Drowning marks the hero dead and hides its sprite at once; the defeat panel follows
        // about 2 s later.
        Assert.True(heroe.PioneroMuerto);
        Assert.False(heroe.GetComponent<SpriteRenderer>().enabled);
        Assert.Equal(vibraciones + 1, Handheld.vibraciones);
        Motor.Segundos(2.1f);
        Assert.True(Canvas.instance.PanelDerrota.activeSelf);
    }

    [Fact]
    public void LaTrampaHiereAlHeroeYLoAleja()
    {
        PlayerController heroe = Ayuda.EnNivel();
        NuevoDaño pinchos = Escenas.Objeto<NuevoDaño>("Pinchos");
        pinchos.Daño = 30f;
        pinchos.transform.position = new Vector3(-1, 0, 0);
        ActivadorTrampa trampa = Escenas.Objeto<ActivadorTrampa>("Trampa");
        // The trap's object is the spikes at x -1, so touching the trap deals the spikes' 30
        // damage, 100 to 70, and pushes the hero toward positive x.
        trampa.objeto = pinchos.gameObject;
        Ayuda.Tocar(trampa, heroe.gameObject);
        Assert.Equal(70f, Canvas.instance.vida);
        Assert.True(heroe.rb2d.velocity.x > 0);
    }

    [Fact]
    public void LaCamaraSigueAlHeroeSalvoDentroDeUnSuiche()
    {
        PlayerController heroe = Ayuda.EnNivel();
        Transform camara = CamaraPionero.instance.transform;
        heroe.transform.position = new Vector3(8, 0, 0);
        Motor.Segundos(3f);
        // After 3 s the camera has followed the hero to past x 7.
        Assert.True(camara.position.x > 7);
        SuicheCamara suiche = Escenas.Objeto<SuicheCamara>("Suiche");
        Motor.Cuadro();
        // Inside the switch the camera stays where it was even as the hero jumps to x 20.
        suiche.SendMessage("OnTriggerStay2D", Cuerpo);
        float quieta = camara.position.x;
        heroe.transform.position = new Vector3(20, 0, 0);
        Motor.Segundos(1f);
        Assert.Equal(quieta, camara.position.x);
        suiche.SendMessage("OnTriggerExit2D", Cuerpo);
        Motor.Segundos(1f);
        // After leaving it the camera follows again, more than 5 past where it stopped within a
        // second.
        Assert.True(camara.position.x > quieta + 5);
    }

    [Fact]
    public void LaZonaDeCamaraAcercaYAlejaLaVista()
    {
        PlayerController heroe = Ayuda.EnNivel();
        ControladorCamara zona = heroe.gameObject.AddComponent<ControladorCamara>();
        // Both the zoom-in and zoom-out amounts are 20, so the field of view goes from 60 to 40 in
        // the zone and back to 60 after.
        zona.acercamientodeseado = zona.AlejamientoDeseado = 20;
        GameObject disparador = new GameObject("Zona");
        // Tagged "Trigger" so the zone on the hero reacts to it.
        disparador.tag = "Trigger";
        disparador.AddComponent<CircleCollider2D>();
        Camera vista = GameObject.FindWithTag("MainCamera").GetComponent<Camera>();
        Motor.Cuadro();
        Ayuda.Tocar(zona, disparador);
        Motor.Segundos(0.5f);
        Assert.Equal(40f, vista.fieldOfView);
        zona.SendMessage("OnTriggerExit2D", disparador.GetComponent<Collider2D>());
        Motor.Segundos(0.5f);
        Assert.Equal(60f, vista.fieldOfView);
    }

    [Fact]
    public void LasSeccionesSeMuestranSegunElLadoPorDondeSePasa()
    {
        PlayerController heroe = Ayuda.EnNivel();
        ActivadorSecciones activador = Escenas.Objeto<ActivadorSecciones>("Activador");
        DesactivadoresSecciones desactivador = Escenas.Objeto<DesactivadoresSecciones>("Desactivador");
        // The hero enters both triggers from the left at x -1 and leaves to the right at x 1.
        heroe.transform.position = new Vector3(-1, 0, 0);
        Ayuda.Tocar(activador, heroe.gameObject);
        Ayuda.Tocar(desactivador, heroe.gameObject);
        heroe.transform.position = new Vector3(1, 0, 0);
        activador.SendMessage("OnTriggerExit2D", Cuerpo);
        desactivador.SendMessage("OnTriggerExit2D", Cuerpo);
        // Leaving to the right hides the activator's section and shows the deactivator's.
        Assert.False(activador.Objeto.activeSelf);
        Assert.True(desactivador.Objeto.activeSelf);
        // Entering again from the right turns both the other way.
        Ayuda.Tocar(activador, heroe.gameObject);
        Ayuda.Tocar(desactivador, heroe.gameObject);
        Assert.True(activador.Objeto.activeSelf);
        Assert.False(desactivador.Objeto.activeSelf);
    }

    [Fact]
    public void LaCuevaEnciendeLaLinternaYBajaLaLuz()
    {
        PlayerController heroe = Ayuda.EnNivel();
        GameObject luz = new GameObject("Luz");
        // Tagged so the cave scripts find this light as the main one.
        luz.tag = "LuzPrincipal";
        Light principal = luz.AddComponent<Light>();
        ActivadorLinterna linterna = Escenas.Objeto<ActivadorLinterna>("Linterna");
        DesactivadorDeLuz sombra = Escenas.Objeto<DesactivadorDeLuz>("Sombra");
        Motor.Cuadro();
        Ayuda.Tocar(linterna, heroe.gameObject);
        Ayuda.Tocar(sombra, heroe.gameObject);
        Motor.Segundos(0.5f);
        Assert.True(heroe.LinternaEncendida && heroe.Linterna.activeSelf);
        // In the cave the flashlight is on and the main light is dimmed to 0.08, compared to 3
        // decimals; leaving restores 1 and turns the flashlight off.
        Assert.Equal(0.08f, principal.intensity, 3);
        linterna.SendMessage("OnTriggerExit2D", Cuerpo);
        sombra.SendMessage("OnTriggerExit2D", Cuerpo);
        Motor.Segundos(0.5f);
        Assert.False(heroe.Linterna.activeSelf);
        Assert.Equal(1f, principal.intensity, 3);
    }

    [Fact]
    public void ElPuntoDeControlAplicaLasOpcionesDeAudio()
    {
        Ayuda.EnNivel();
        // Music and sound are switched off through the save manager, and a new checkpoint must
        // apply both mutes within a frame.
        SaveManager.instance.funcionMusica();
        SaveManager.instance.funcionSonido();
        Escenas.Objeto<posicionguardada>("PuntoDeControl");
        Motor.Cuadro();
        Assert.True(AudioManager.instance.Musica.mute);
        Assert.True(AudioManager.instance.Sonidos.mute && AudioManager.instance.Salto.mute);
    }

    [Theory]
    [InlineData(false)]
    [InlineData(true)]
    public void ElTunelSuenaSoloConElSonidoActivado(bool sinSonido)
    {
        PlayerController heroe = Ayuda.EnNivel();
        if (sinSonido)
        {
            SaveManager.instance.funcionSonido();
        }
        ActivadordeSonidoTunel tunel = Escenas.Objeto<ActivadordeSonidoTunel>("Tunel");
        AudioSource fuente = tunel.gameObject.AddComponent<AudioSource>();
        Motor.Cuadro();
        Ayuda.Tocar(tunel, heroe.gameObject);
        // The tunnel plays only when sound is on; with sound off the source stays silent.
        Assert.Equal(!sinSonido, fuente.isPlaying);
    }

    [Fact]
    public void LaFichaSumaUnOroGuardado()
    {
        Ayuda.EnNivel();
        Token ficha = Escenas.Objeto<Token>("Ficha");
        // The token uses the 3D trigger message, so a 3D Collider is sent.
        ficha.SendMessage("OnTriggerEnter", new GameObject("Cubo").AddComponent<Collider>());
        Motor.Cuadro();
        Assert.True(ficha == null);
        // The gold is read through a new SaveManager object and must be 1.
        Assert.Equal(1, Escenas.Objeto<SaveManager>("OtraPartida").state.gold);
    }

    [Fact]
    public void LaBombaRecogidaSumaUnaBombaYDesaparece()
    {
        PlayerController heroe = Ayuda.EnNivel();
        LayBombs bombas = heroe.gameObject.AddComponent<LayBombs>();
        BombPickup bomba = Escenas.Recogible<BombPickup>("Bomba", Vector3.zero);
        // Sounds played at a point are counted in a static list, so the count is taken first and
        // one more is expected.
        int sonidos = AudioSource.clipsEnPunto.Count;
        Ayuda.Tocar(bomba, heroe.gameObject);
        Motor.Cuadro();
        // The bomb adds one to the hero's LayBombs count and is removed within a frame.
        Assert.Equal(1, bombas.bombCount);
        Assert.Equal(sonidos + 1, AudioSource.clipsEnPunto.Count);
        Assert.True(bomba == null);
    }

    [Fact]
    public void LaTiendaMuestraElBotonDeCompraMientrasSeEstaDentro()
    {
        PlayerController heroe = Ayuda.EnNivel();
        Tienda tienda = Escenas.Objeto<Tienda>("Tienda");
        tienda.BotonCompra.SetActive(false);
        Ayuda.Tocar(tienda, heroe.gameObject);
        // The buy button shows only while the hero is inside the shop.
        Assert.True(tienda.BotonCompra.activeSelf);
        tienda.SendMessage("OnTriggerExit2D", Cuerpo);
        Assert.False(tienda.BotonCompra.activeSelf);
    }

    [Fact]
    public void ElBotonCambioAlternaElPoder()
    {
        Ayuda.EnNivel();
        poderesManager poderes = Escenas.Objeto<poderesManager>("Poderes");
        poderes.poder = new[] { new GameObject("Pelota"), new GameObject("Rayo") };
        Motor.Cuadro();
        // After a frame only the first power is active; one press of "Cambio" swaps which one is.
        Assert.True(poderes.poder[0].activeSelf && !poderes.poder[1].activeSelf);
        CnControls.CnInputManager.Presionar("Cambio");
        Motor.Cuadro();
        Assert.True(!poderes.poder[0].activeSelf && poderes.poder[1].activeSelf);
    }

    [Fact]
    public void ElInventarioApilaPorNombreYSoltaLaBolsaSoloVacio()
    {
        PlayerController heroe = Ayuda.EnNivel();
        InventarioManager bolsa = InventarioManager.instance;
        // The hero picks up the bag, then items are added to it.
        heroe.agarrar();
        bolsa.AgregarAlgoAlInventario(0, 2, "Cuerda");
        bolsa.AgregarAlgoAlInventario(1, 1, "Leña");
        // Items stack by name: 2 + 3 ropes share one slot as "x5", and with 2 entries the third
        // slot stays hidden.
        bolsa.AgregarAlgoAlInventario(0, 3, "Cuerda");
        Assert.Equal(2, bolsa.inventario.Count);
        Assert.Equal("x5", bolsa.casillas[0].Cantidad.text);
        Assert.False(bolsa.casillas[2].gameObject.activeSelf);
        // Removing all 5 ropes moves the wood up to slot 0; the bag stays shown while anything is
        // left.
        bolsa.EleminarAlgoDelInventario(0, 5, "Cuerda");
        heroe.funcionBolsito();
        Assert.Equal("Leña", bolsa.inventario[0].name);
        Assert.Equal("x1", bolsa.casillas[0].Cantidad.text);
        Assert.True(heroe.Bolsito.activeSelf);
        bolsa.EleminarAlgoDelInventario(1, 1, "Leña");
        heroe.funcionBolsito();
        // With the last item removed, funcionBolsito hides both the bag and the inventory panel.
        Assert.Empty(bolsa.inventario);
        Assert.False(heroe.Bolsito.activeSelf || Canvas.instance.Inventario.activeSelf);
    }
}
