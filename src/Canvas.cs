using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;

/// <summary>
/// Level HUD, created from Resources "Canvas" beside the hero: score (Bibles), health, dash energy,
/// countdown, stars, the prompts and buttons the hero reads, the mission panel, the checkpoint
/// revive and the victory and defeat panels. It shadows UnityEngine.Canvas in every script.
/// </summary>
public class Canvas : MonoBehaviour
{
    public static Canvas instance;

    [Header("Botones y avisos que lee el jugador")]
    public GameObject BotonAtaque;
    public GameObject BotonAtaque2;
    public GameObject BotonAtaque3;
    public GameObject Marcador;
    public Text textoMuniciones;
    public GameObject BotonArriba;
    public GameObject BotonAbajo;
    public GameObject ManoClick;
    public bool ManoClickbool;
    public GameObject ManoAlmacen;
    public bool Manobool;
    public GameObject Inventario;

    [Header("Puntaje, vida, energia, tiempo y estrellas")]
    public int puntajeGanado;
    public Text TextoPuntaje;
    public float vida;
    public float vidaMaxima;
    public Slider BarraVida;
    public float energia;
    public Slider BarraEnergia;
    public float tiempo;
    public Text TextoTiempo;
    public int PuntosParaEstrella;
    public int PuntosParaEstrellaDeVictoria;
    public Slider BarraEstrellas;
    public Text TextoEstrellas;
    public Animator AnimacionPuntos;
    public Animator AnimacionBarraEstrellas;
    public Animator AnimacionBarraDeVida;
    public Animator AnimacionTiempo;

    [Header("Misiones")]
    public GameObject PanelMisiones;
    public Text TextoMision;
    public Text NombreObjetoMision;
    public Image ImagenObjetoMision;
    public Text CantidadMision;

    [Header("Reanimacion, victoria y derrota")]
    public bool IntentoDeReanimacion = true;
    public bool VerificadorDeMuerte;
    public GameObject BotonDeReanimacion;
    public GameObject BotonDeRevivirPorBiblia;
    public GameObject PublicidadNegativa;
    // No price is in src; 10 Bibles is the plainest round amount for a level's score.
    public int CostoRevivirPorBiblia = 10;
    public GameObject PanelVictoria;
    public GameObject PanelDerrota;
    public GameObject Cargador;

    void Awake()
    {
        // Set in Awake because Controladorestrellas and PlayerController read it in theirs and
        // in Start.
        instance = this;
    }

    void Start()
    {
        vidaMaxima = SaveManager.instance.state.Vida[SaveManager.instance.state.PersonajeElegido];
        vida = vidaMaxima;
        energia = PlayerController.instance.MaxImpulso;
        tiempo = SaveManager.instance.state.Tiempo;
        MostrarVida();
        MostrarEnergia();
        FuncionEscribir();
        FuncionBotonBiblia();
        MostradorEstrellaCanvas();
        Musica();
    }

    /// <summary>
    /// The level's own track, as CanvasMenu.Musica does for the menu: MusicaActiva is cleared so
    /// SuicheMusica plays it. The mute of the options stays on Musica.
    /// </summary>
    void Musica()
    {
        AudioManager.instance.MusicaActiva = false;
        AudioManager.instance.SeleccionDeMusica();
        AudioManager.instance.SuicheMusica();
    }

    /// <summary>
    /// The countdown runs until the hero dies or wins; at 0 he dies.
    /// </summary>
    void Update()
    {
        if (VerificadorDeMuerte || PlayerController.instance.PioneroGanaste)
        {
            return;
        }
        tiempo -= Time.deltaTime;
        if (tiempo <= 0)
        {
            tiempo = 0;
            Morir();
        }
        MostrarTiempo();
    }

    void MostrarTiempo()
    {
        int minutos = (int)tiempo / 60;
        int segundos = (int)tiempo % 60;
        TextoTiempo.text = minutos.ToString("0") + ":" + segundos.ToString("00");
    }

    void MostrarVida()
    {
        BarraVida.value = vida / vidaMaxima;
    }

    void MostrarEnergia()
    {
        BarraEnergia.value = energia / PlayerController.instance.MaxImpulso;
    }

    /// <summary>
    /// Sent by name with the damage; a negative amount heals, up to vidaMaxima. The first time
    /// health reaches 0 the hero dies.
    /// </summary>
    public void TakeDamage(float amount)
    {
        vida = Mathf.Clamp(vida - amount, 0, vidaMaxima);
        MostrarVida();
        if (vida <= 0 && !VerificadorDeMuerte)
        {
            Morir();
        }
    }

    /// <summary>
    /// Spending passes a positive amount, gaining a negative one; the bar stays within the hero's
    /// MaxImpulso.
    /// </summary>
    public void TakeEnergia(float amount)
    {
        energia = Mathf.Clamp(energia - amount, 0, PlayerController.instance.MaxImpulso);
        MostrarEnergia();
    }

    /// <summary>
    /// The same death as drowning in Splash, marked once with VerificadorDeMuerte.
    /// </summary>
    void Morir()
    {
        PlayerController.instance.PioneroMuerto = true;
        PlayerController.instance.FuncionGanadorOPerdedor();
        InvocadorDeCambioEscena();
        VerificadorDeMuerte = true;
    }

    public void FuncionEscribir()
    {
        TextoPuntaje.text = puntajeGanado.ToString();
    }

    /// <summary>
    /// The read-the-Bible button (Fire3) shows only while there is a Bible to read.
    /// </summary>
    public void FuncionBotonBiblia()
    {
        BotonAtaque3.GetComponent<Image>().enabled = puntajeGanado > 0;
    }

    public void MostradorEstrellaCanvas()
    {
        BarraEstrellas.value = PuntosParaEstrella / 3f;
        TextoEstrellas.text = PuntosParaEstrellaDeVictoria.ToString();
    }

    public void ActivadordeAnimacionPuntos()
    {
        AnimacionPuntos.SetTrigger("Activar");
    }

    public void ActivadordeAnimacionBarraEstrellas()
    {
        AnimacionBarraEstrellas.SetTrigger("Activar");
    }

    public void ActivadordeAnimacionBarraDeVida()
    {
        AnimacionBarraDeVida.SetTrigger("Activar");
    }

    public void ActivadordeAnimacionTiempo()
    {
        AnimacionTiempo.SetTrigger("Activar");
    }

    public void SonidoRegarga()
    {
        AudioManager.instance.SonidoRecarga();
    }

    // The hand buttons hold their flag while pressed: pointer down sets it, pointer up clears it.
    public void PresionarManoClick()
    {
        ManoClickbool = true;
    }

    public void SoltarManoClick()
    {
        ManoClickbool = false;
    }

    public void PresionarManoAlmacen()
    {
        Manobool = true;
    }

    public void SoltarManoAlmacen()
    {
        Manobool = false;
    }

    // Ladder buttons: BotonArriba shows on a down ladder (Izquierdar), BotonAbajo on an up one.
    public void EscalarArriba()
    {
        PlayerController.instance.IzquierdaEscalar();
    }

    public void EscalarAbajo()
    {
        PlayerController.instance.DerechaEscalar();
    }

    /// <summary>
    /// Shows what a quest object asks for: its text, the item's name and sprite, and the amount.
    /// </summary>
    public void AbrirMisiones(int id, int cantidad, string texto)
    {
        PanelMisiones.SetActive(true);
        TextoMision.text = texto;
        NombreObjetoMision.text = InventarioManager.instance.baseDatos.baseDatos[id].name;
        ImagenObjetoMision.sprite = InventarioManager.instance.baseDatos.baseDatos[id].sprite;
        CantidadMision.text = "x" + cantidad;
    }

    /// <summary>
    /// The level's Bibles are the game's gold.
    /// </summary>
    public void GuardarPuntaje(string key, int score)
    {
        SaveManager.instance.AumentadorDeBiblias(score);
    }

    /// <summary>
    /// Keeps the level's best 0 to 3 stars, adds only the new ones to the totals, unlocks the next
    /// level and saves.
    /// </summary>
    public void calcularestrellas()
    {
        int nivel = Manager.Instance.currentLevel;
        int estrellas = PuntosParaEstrellaDeVictoria;
        if (estrellas > 3)
        {
            estrellas = 3;
        }
        int nuevas = estrellas - SaveManager.instance.state.EstrellasPorNiveles[nivel];
        if (nuevas > 0)
        {
            SaveManager.instance.state.EstrellasPorNiveles[nivel] = estrellas;
            SaveManager.instance.state.EstrellasObtenidas += nuevas;
            SaveManager.instance.state.TotalEstrellas += nuevas;
        }
        if (SaveManager.instance.state.completedLevel <= nivel)
        {
            SaveManager.instance.state.completedLevel = nivel + 1;
        }
        SaveManager.instance.Save();
    }

    public void FuncionVictoria()
    {
        PanelVictoria.SetActive(true);
    }

    /// <summary>
    /// The defeat panel opens after the 1.5 s death fall of PlayerController.Muerte.
    /// </summary>
    public void InvocadorDeCambioEscena()
    {
        Invoke("FuncionDerrota", 2f);
    }

    void FuncionDerrota()
    {
        PanelDerrota.SetActive(true);
    }

    /// <summary>
    /// Button of the victory and defeat panels: back to the level select through the loader.
    /// </summary>
    public void IrANiveles()
    {
        SaveManager.instance.ADondeDeboir = 5;
        Cargador.SetActive(true);
    }

    public void ShowAd()
    {
        if (Advertisement.IsReady("rewardedVideo"))
        {
            Advertisement.Show("rewardedVideo", new ShowOptions() { resultCallback = HandleAdResult });
        }
    }

    void HandleAdResult(ShowResult result)
    {
        // Only a finished video revives; a skipped or failed one gives nothing.
        if (result == ShowResult.Finished)
        {
            Revivir();
        }
    }

    public void RevivirPorBiblia()
    {
        if (puntajeGanado >= CostoRevivirPorBiblia)
        {
            puntajeGanado -= CostoRevivirPorBiblia;
            FuncionEscribir();
            FuncionBotonBiblia();
            Revivir();
        }
    }

    /// <summary>
    /// Once a level: the hero comes back at the last checkpoint with full health and the starting
    /// time, and the buttons, camera and checkpoint offer that Muerte took away.
    /// </summary>
    void Revivir()
    {
        IntentoDeReanimacion = false;
        VerificadorDeMuerte = false;
        vida = vidaMaxima;
        tiempo = SaveManager.instance.state.Tiempo;
        MostrarVida();
        PanelDerrota.SetActive(false);
        BotonDeReanimacion.SetActive(false);
        BotonDeRevivirPorBiblia.SetActive(false);
        PublicidadNegativa.SetActive(true);
        BotonAtaque.SetActive(true);
        BotonAtaque2.SetActive(true);
        BotonAtaque3.SetActive(true);
        GameObject.FindWithTag("MainCamera").GetComponent<CamaraPionero>().enabled = true;
        PlayerController.instance.FuncionRevivir();
        // Muerte stopped the music.
        Musica();
    }
}
