/*
 * Runs the main menu scene. It fades the screen in, keeps the gold label and the rewarded-ad
 * buttons current every frame, and swaps the shop, credits and skills panels in for the menu by
 * toggling the Menu, Fondo and Seleccionador objects. Every purchase and upgrade handler reads the
 * persistent values in SaveManager.instance.state, checks a gold or star price, and hands the
 * change to a SaveManager method. Separate refresh methods then copy the saved values back into
 * the labels. Sound, music and click feedback go through AudioManager.instance, and the
 * SuicheDeNegro phase value read by Update decides when the scene leaves for the loader.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine.Audio;
using System;
using System.Collections.Generic;
using UnityEngine.Analytics;
using UnityEngine.Advertisements;

/// <summary>
/// MenuAnim, OpcionesAnim and fadeGroup are the only references this class fills in itself, in
/// Awake and Start. A method that touches them before those two callbacks have run finds them null.
/// Every other object reference is a public field set from outside the class.
/// </summary>
public class CanvasMenu : MonoBehaviour
{
   
    /// <summary>
    /// Start fills this with FindObjectOfType, which returns the first active CanvasGroup Unity
    /// finds rather than a specific one. Update lowers its alpha from 1 to 0 during the fade-in. If
    /// another CanvasGroup is found first, that group is faded instead.
    /// </summary>
    private CanvasGroup fadeGroup;
    public GameObject Fondo;
    public GameObject Seleccionador;
    /// <summary>
    /// Awake fetches an Animator from both Menu and Opciones without a null check, so both objects
    /// must carry one. Tienda, Creditos and Habilidades are the panels that the Abrir and Cerrar
    /// method pairs show in place of Menu.
    /// </summary>
    public GameObject Menu, Habilidades,Tienda,Creditos,Opciones,BarraDePuntos;
    Animator MenuAnim;
    Animator OpcionesAnim;
    public Text goldText;
    /// <summary>
    /// Popup shown whenever a gold purchase or upgrade is refused for lack of gold. It stays
    /// visible until CerrarVentanadeCompraNuela hides it again.
    /// </summary>
    public GameObject CompraNula;

    public GameObject PioneroMenu;
    public Text TextoNombrePersonaje;
    /// <summary>
    /// AnimadorPersonajeMenu indexes these three arrays with the saved PersonajeElegido, so each
    /// array needs entries at indices 0 to 3. A shorter array throws when that character is
    /// selected.
    /// </summary>
    public Sprite[] MostradorBolso;
    public Sprite[] MostradorLinterna;
    public Sprite[] MostradorPelota;
    public GameObject MostradorBolsoObjeto;
    public GameObject MostradorLinternaObjeto;
    public GameObject MostradorPelotaObjeto;
    public Text MostradorRango, MostradorVida;
    public Text MostradorNivelPrincipal;
    public Text MostradorNivel, CostoNivel, EstrellasDisponibles;
    public Text CostoDeMejora,MaximaMejora;
    /// <summary>
    /// Cached level of the selected character, copied from PersonajesYsuNiveles by
    /// FuncionNivelPersonaje. FuncionMejorarJugador, FuncionActualizarDatosPersonajes and
    /// FuncionProcesoComprarNivelJugador read this copy, not the save. If it is not refreshed after
    /// a character change, they act on the level of the previously selected character.
    /// </summary>
    public int NivelDeMiPersonaje;
    /// <summary>
    /// Star counterpart of CompraNula. FuncionMejorarJugador shows it when a level costs more stars
    /// than the save holds, and CerrarMejoraDeHabilidadNula closes it.
    /// </summary>
    public GameObject NoTieneSuficienteEstrellas;

    public Text MostradorRecargadorVida;
    public Text CostoRecargadorVida;

    public Text MostradorRecargadorMuniciones;
    public Text CostoRecargadorMuniciones;

    public Text MostradorRecargadorTiempo;
    public Text CostoRecargadorTiempo;

    /// <summary>
    /// FuncionPreparadorTienda hides each of these upgrade buttons once its reloader reaches the
    /// top value of its purchase chain, and shows it again below that value.
    /// </summary>
    public GameObject BotonMejoradorRecargadorVida;
    public GameObject BotonMejoradorRecargadorMuniciones;
    public GameObject BotonMejoradorRecargadorTiempo;

    public Text MaximaMejoraRecargadorVida;
    public Text MaximaMejoraRecargadorMuniciones;
    public Text MaximaMejoraRecargadorTiempo;

    public Text MostradorMunicionesIniciales;
    public Text CostoMunicionesIniciales;

    public Text MostradorTiempoInicial;
    public Text CostoTiempoInicial;

    public GameObject BotonMejoradorMunicionesIniciales;
    public GameObject BotonMejoradorTiempoInicial;

    public Text MaximaMejoraTiempoInicial;
    public Text MaximaMejoraMunicionesIniciales;

    public Text EstrellasDeLaTienda;

    //COMPRADOR DE PERSONAJES
    public Image ImagenNegrito1;
    public Image ImagenNegrito2;
    public Image ImagenNegrito3;

    /// <summary>
    /// Each character row in the shop uses three images and three text objects.
    /// FuncionPreparadorTienda tints image 1 and toggles the rest according to the saved purchase
    /// flag for that character.
    /// </summary>
    public GameObject textoNegrito1;
    public GameObject textoNegrito2;
    public GameObject textoNegrito3;
    //CATIRINA
    public Image ImagenCatira1;
    public Image ImagenCatira2;
    public Image ImagenCatira3;
    public GameObject textoCatira1;
    public GameObject textoCatira2;
    public GameObject textoCatira3;
    //MORENITA
    public Image ImagenMorenita1;
    public Image ImagenMorenita2;
    public Image ImagenMorenita3;
    public GameObject textoMorenita1;
    public GameObject textoMorenita2;
    public GameObject textoMorenita3;

    /// <summary>
    /// FuncionPreparadorTienda makes these purchase buttons non-interactable once the matching
    /// character is marked as bought.
    /// </summary>
    public GameObject BotonMorenita, BotonNegrito, BotonCatira;

    /// <summary>
    /// FuncionPreparadorTienda disables the Text component on each of these when its upgrade
    /// reaches the maximum. The order is life reloader, time reloader, ammo reloader, starting
    /// ammo, starting time. Each object must hold a Text component, or GetComponent returns null
    /// there.
    /// </summary>
    public GameObject TextoADesactivar1, TextoADesactivar2, TextoADesactivar3, TextoADesactivar4, TextoADesactivar5;
    public Text MostradorNivelPrincipal2;
    public GameObject PioneroMenu2;

    /// <summary>
    /// Alpha removed per second of scene time during the fade-in. At 1 the fade lasts about one
    /// second; at 2 it would last about half a second.
    /// </summary>
    private float fadeInSpeed = 1f;

    public Text msg;
    public GameObject BotonLogin;
    /// <summary>
    /// The Image on this object serves as the sign-in indicator. Login tints it green on success
    /// and white on failure.
    /// </summary>
    public GameObject ReferenciaDeGoogleGame;

    //Botones de Opciones
    public GameObject imagenDeSonido;
    public GameObject imagenDeMusica;
    public GameObject ImagenDeVibracion;

    //Transiciones
    public GameObject Cargador, Panel;
    /// <summary>
    /// Scene phase read every frame by Update: 0 fades in, 1 runs the live menu, and anything above
    /// 1 hands off to the loader. PlayScene and ActivadordeNiveles set it to 2, and nothing in this
    /// class sets it lower again.
    /// </summary>
    public int SuicheDeNegro;

    /// <summary>
    /// Addresses passed unchanged to Application.OpenURL by the link methods at the end of the
    /// class, one field per method.
    /// </summary>
    public string EnlaceFacebookFenriNo;
    public string EnlaceInstagramFenriNo;

    public string EnlaceInstagramMibeRa;
    public string EnlaceFacebookMibeRa;

    public string EnlaceFacebookExploradores;
    public string EnlaceInstagramExploradores;

    public string EnlaceValoracionDelJuego;
    /// <summary>
    /// Update enables or disables the Button components on these two objects every frame in phase
    /// 1, depending on whether the rewardedVideo placement is ready.
    /// </summary>
    public GameObject BotonDePublicidadPorBiblias, BotonDePublicidadPorEstrellas;

    /// <summary>
    /// Confirmation panel opened by AbrirPanelDeSalir and closed by CerrarPanelDeSalir. Quitting
    /// itself happens only in QuitGame.
    /// </summary>
    public GameObject PanelDeSalir;

    public void Awake()
    {
        

        // The animators are cached before Menu is deactivated, so GetComponent still finds them.
        // Menu stays hidden until Start calls ActivadordeMenu, which shows it and sets its
        // animator flags in the same call.
        MenuAnim = Menu.GetComponent<Animator>();
        OpcionesAnim = Opciones.GetComponent<Animator>();
        Menu.SetActive(false);
    }

    void Start()
    {
        // Time.timeSinceLevelLoad, which drives the fade in Update, is scaled time. If a scale of
        // 0 were left over from another scene, the fade would freeze at alpha 1 and the menu would
        // never reach phase 1.
        Time.timeScale = 1;
        // Sign-in only begins here. Its result arrives later through the callback in Login, so
        // nothing after this line can rely on the user being authenticated.
        Login();
       
        ActivadordeMenu();
        // These two AudioManager calls run before any music is chosen. The music itself starts
        // later, through the delayed Musica call below.
        AudioManager.instance.VerificarMusica();
        AudioManager.instance.VerificarSonido();
        // Alpha is forced to 1 so the first frame starts fully covered. This matches what Update
        // computes when timeSinceLevelLoad is 0.
        fadeGroup = FindObjectOfType<CanvasGroup>();
        fadeGroup.alpha = 1f;
        // Applies the saved character choice to the preview and loadout sprites. OpcionesImagenes
        // then syncs the option icons with the saved sound, music and vibration flags.
        AnimadorPersonajeMenu();
        OpcionesImagenes();

        // Forces a full garbage collection during start-up, before the first Update runs.
        GC.Collect();
        // Calls Musica 0.3 seconds later, looked up by its method name. If Musica is renamed
        // without updating this string, the call no longer reaches it.
        Invoke("Musica", 0.3f);

        // Records a custom analytics event with a count of 1 whenever the save is flagged as a
        // first run. It fires on each menu start for as long as PrimeraVez stays true; this class
        // never changes that flag.
        if (SaveManager.instance.state.PrimeraVez == true)
        {
            string eventName = "NuevoUsuario";
            Dictionary<string, object> requestParams = new Dictionary<string, object>();
            requestParams.Add("Usuarios", 1);
            Analytics.CustomEvent(eventName, requestParams);
        }
    }

    void Update()
    {
        // Phase 0: alpha falls linearly with scene time. At 0.25 s, for example, it is 1 - 0.25 ×
        // 1 = 0.75.
        if(SuicheDeNegro==0)
        {
            fadeGroup.alpha = 1 - Time.timeSinceLevelLoad * fadeInSpeed;
            // Once the group is fully transparent the phase switches to the live menu, and this
            // branch stops running.
            if(fadeGroup.alpha==0)
            {
                SuicheDeNegro = 1;
            }
        }
        else if (SuicheDeNegro == 1)
        {
          
            // Phase 1 rewrites the gold label every frame, so gold changes made through
            // SaveManager show up without an explicit refresh call.
            UpdateGoldText();

            // Both ad buttons stay non-interactable until the SDK is initialized and the
            // rewardedVideo placement reports ready. Initialization is requested on every frame
            // where it has not yet completed.
            if (!Advertisement.isInitialized || !Advertisement.IsReady("rewardedVideo"))
            {
                BotonDePublicidadPorBiblias.GetComponent<Button>().interactable = false;
                BotonDePublicidadPorEstrellas.GetComponent<Button>().interactable = false;

                if (!Advertisement.isInitialized)
                {
                    // The game ID comes from GameManager.instance, so that singleton must already
                    // exist by the time the menu reaches phase 1.
                    Advertisement.Initialize(GameManager.instance.gameID);
                }
            }
            else
            {
                BotonDePublicidadPorBiblias.GetComponent<Button>().interactable = true;
                BotonDePublicidadPorEstrellas.GetComponent<Button>().interactable = true;
            }
        }

        else if(SuicheDeNegro>1)
        {
            // Phase above 1: Panel is hidden and the loader object is activated with a destination
            // code in SaveManager.ADondeDeboir. The code is 3 for a first-run save, with the music
            // stopped first, and 5 otherwise. This block runs on every frame while the phase stays
            // above 1.
            Panel.SetActive(false);
            if (SaveManager.instance.state.PrimeraVez == true)
            {
                AudioManager.instance.DetenerMusica();
                SaveManager.instance.ADondeDeboir = 3;
                Cargador.SetActive(true);
            }
            else if(SaveManager.instance.state.PrimeraVez==false)
            { 
                 SaveManager.instance.ADondeDeboir = 5;
                Cargador.SetActive(true);
            }
        }
    }

    public void Login()
    {

        // With an existing session the method returns at once. The indicator color and login
        // button then keep whatever state the scene gave them.
        if (Social.localUser.authenticated)
        {
            return;
        }

        // Authenticate reports through this callback. Success tints the indicator green, disables
        // the login Button component so it ignores clicks, and runs
        // SaveManager.FuncionVerificadorDeDatos. Failure restores a white tint and re-enables the
        // button so the player can try again.
        Social.localUser.Authenticate(sucess =>
        {
            if (sucess)
            {
                ReferenciaDeGoogleGame.GetComponent<Image>().color = Color.green;
                BotonLogin.GetComponent<Button>().enabled = false;
                SaveManager.instance.FuncionVerificadorDeDatos();
            }
            else
            {
                ReferenciaDeGoogleGame.GetComponent<Image>().color = new Color(1, 1,1);
                BotonLogin.GetComponent<Button>().enabled = true;
            }
        });


    }

    public void ShowLeaderBoard()
    {
        // As in showAcheivements, FuncionVerificadorDeDatos runs before the platform UI opens,
        // followed by the click sound.
        SaveManager.instance.FuncionVerificadorDeDatos();
        MovimientodeFlechas();
            Social.ShowLeaderboardUI();
    }


    public void showAcheivements()
    {
        SaveManager.instance.FuncionVerificadorDeDatos();
        MovimientodeFlechas();
        Social.ShowAchievementsUI();
    }

    //BASICO
    public void ActivadordeMenu()
    {
        
        // Whenever the menu becomes visible, the options animator's Activo and the menu animator's
        // Open are both set to true. The Cerrar methods repeat these three steps after closing
        // their panel.
        Menu.SetActive(true);
        OpcionesAnim.SetBool("Activo", true);
        MenuAnim.SetBool("Open", true);
    }

    public void Configuracion()
    {
        MovimientodeFlechas();
        // Flips the options animator's Open flag. The else-if covers exactly the remaining case,
        // so each call toggles it.
        if (OpcionesAnim.GetBool("Open"))
        {
            OpcionesAnim.SetBool("Open", false);
        }
        else if (!OpcionesAnim.GetBool("Open"))
        {
            OpcionesAnim.SetBool("Open", true);
        }
    }

    public void QuitGame()
    {
        MovimientodeFlechas();
        // Application.Quit ends the player in a built application; in the editor it does nothing.
        Application.Quit();
    }

    public void AbrirPanelDeSalir()
    {
        // Opening the exit panel only shows it. QuitGame is a separate handler, so the panel's
        // buttons must be wired to QuitGame or to CerrarPanelDeSalir.
        PanelDeSalir.SetActive(true);
        MovimientodeFlechas();
    }

    public void CerrarPanelDeSalir()
    {
        PanelDeSalir.SetActive(false);
        MovimientodeFlechas();
    }


    public void PlayScene()
    {
        MovimientodeFlechas();
        // Only moves the scene to phase 2. The hand-off to the loader happens in the next Update.
        // ActivadordeNiveles does exactly the same.
        SuicheDeNegro = 2;
    }

    public void ActivadordeNiveles()
    {
        MovimientodeFlechas();
        SuicheDeNegro = 2;
    }

    public void MovimientodeFlechas()
    {
        // Shared click feedback: most button handlers in this class call this before or after
        // doing their work.
        AudioManager.instance.FuncionBotonBurbuja();
    }

    public void Musica()
    {
        // MusicaActiva is cleared first, then the ambience and track are chosen, and SuicheMusica
        // runs last with those choices in place.
        AudioManager.instance.MusicaActiva = false;
        AudioManager.instance.SeleccionDeAmbiente();
        AudioManager.instance.SeleccionDeMusica();
        AudioManager.instance.SuicheMusica();
    }

    public void SeleccionadorDePersonaje(int currentIndex)
    {
        // Forwards the index to SaveManager without checking it. The preview and labels are not
        // updated here; AnimadorPersonajeMenu does that.
        SaveManager.instance.SeleccionadorDePersonaje(currentIndex);

    }

    public void CompradorDeCatira(bool comprado)
    {
        // Price is 500 gold. The gold is subtracted from the shared state here and the label
        // refreshed before SaveManager.CompradorCatira receives the flag. With 499 gold, only the
        // CompraNula popup appears and nothing is bought.
        if(SaveManager.instance.state.gold>=500)
        {
            SaveManager.instance.state.gold -= 500;
            UpdateGoldText();
            SaveManager.instance.CompradorCatira(comprado);
        }
        else
        {
            CompraNula.SetActive(true);
        }
    }

    public void CompradorDeNegrito(bool comprado)
    {
        // Same 500-gold rule and order as CompradorDeCatira: deduct, refresh the label, then call
        // SaveManager.CompradorNegrito.
        if (SaveManager.instance.state.gold >= 500)
        {
            SaveManager.instance.state.gold -= 500;
            UpdateGoldText();
            SaveManager.instance.CompradorNegrito(comprado);
        }
        else
        {
            CompraNula.SetActive(true);
        }
    }

    public void CompradorDeMorena(bool comprado)
    {
        // Same 500-gold rule and order again, ending in SaveManager.CompradorMorena.
        if (SaveManager.instance.state.gold >= 500)
        {
            SaveManager.instance.state.gold -= 500;
            UpdateGoldText();
            SaveManager.instance.CompradorMorena(comprado);
        }
        else
        {
            CompraNula.SetActive(true);
        }
    }

    //MENU TIENDA
    void UpdateGoldText()

    {
        // Concatenating with an empty string turns the gold number into text. This runs every
        // frame in phase 1 and right after each character purchase.
        goldText.text = "" + SaveManager.instance.state.gold;
    }

    public void AbrirTienda()
    {
        // Opening a panel clears the options animator's Activo flag and hides the background,
        // selector and menu, leaving the panel alone on screen. The shop also refreshes its star
        // label, since star totals change elsewhere.
        OpcionesAnim.SetBool("Activo", false);
        Tienda.SetActive(true);
        MovimientodeFlechas();
        Fondo.SetActive(false);
        Seleccionador.SetActive(false);
        Menu.SetActive(false);
        ActualizadorEstrellaTienda();
    }

    public void CerrarTienda()
    {
        
        // Reverses AbrirTienda. Open and Activo are set after Menu is reactivated, so the menu
        // animator receives them while its object is active.
        Tienda.SetActive(false);
        MovimientodeFlechas();
        Fondo.SetActive(true);
        Seleccionador.SetActive(true);
      
        Menu.SetActive(true);
        MenuAnim.SetBool("Open", true);
        OpcionesAnim.SetBool("Activo", true);
    }

    //MENU CREDITOS
    public void AbrirCreditos()
    {
        // Same sequence as AbrirTienda, with the credits panel and no label refresh.
        OpcionesAnim.SetBool("Activo", false);
        Creditos.SetActive(true);
        MovimientodeFlechas();
        Fondo.SetActive(false);
        Seleccionador.SetActive(false);
        Menu.SetActive(false);
    }

    public void CerrarCreditos()
    {
        // Same reversal as CerrarTienda, ending with the menu and options animator flags set
        // again.
        Creditos.SetActive(false);
        MovimientodeFlechas();
        Fondo.SetActive(true);
        Seleccionador.SetActive(true);
        Menu.SetActive(true);
        MenuAnim.SetBool("Open", true);
        OpcionesAnim.SetBool("Activo", true);
    }

    //PANEL DE HABILIDAD
    public void AbrirPanelHabilidades()
    {
        // Same sequence as AbrirTienda, with the skills panel. The skills labels are filled by the
        // level methods further down, not here.
        OpcionesAnim.SetBool("Activo", false);
        Habilidades.SetActive(true);
        MovimientodeFlechas();
        Fondo.SetActive(false);
        Seleccionador.SetActive(false);
        Menu.SetActive(false);
    }

    public void CerrarPanelHabilidades()
    {
        // Same reversal as CerrarTienda for the skills panel.
        Habilidades.SetActive(false);
        MovimientodeFlechas();
        Fondo.SetActive(true);
        Seleccionador.SetActive(true);
        Menu.SetActive(true);
        MenuAnim.SetBool("Open", true);
        OpcionesAnim.SetBool("Activo", true);
    }

    //FUNCION DE CERRADOR DE COMPRAS NULA
    public void CerrarVentanadeCompraNuela()
    {
        // Hides the gold popup; the refused purchase is not retried.
        CompraNula.SetActive(false);
        MovimientodeFlechas();
    }

    public void CerrarMejoraDeHabilidadNula()
    {
        // Hides the star popup; as with the gold popup, nothing is retried.
        NoTieneSuficienteEstrellas.SetActive(false);
        MovimientodeFlechas();
    }

    //FUNCION DE LOS VALORES DE LA TIENDA
    public void ActualizadorEstrellaTienda()
    {
        // Star total for the shop label. It is called after star purchases, after the ad reward,
        // and by FuncionActualizarTienda.
        EstrellasDeLaTienda.text = "" + SaveManager.instance.state.TotalEstrellas;
    }

    //FUNCIONES DE LOS COMPRADORES DE ESTRELLAS
    public void FuncionComprarEstrellas(int Aumento )
    {
        // Only 1, 5 and 10 are packages, each at 100 gold per star. For example, 5 stars need 500
        // gold, and SaveManager.ComprarPaqueteEstrellas receives (500, 5). Any other Aumento buys
        // nothing and shows no popup. Unlike the character purchases, gold is not subtracted in
        // this method.
        if(Aumento==1)
        {
            if(SaveManager.instance.state.gold>=100)
            {
                SaveManager.instance.ComprarPaqueteEstrellas(100,1);
            }
            else
            {
                CompraNula.SetActive(true);
            }
        }
        else if (Aumento == 5)
        {
            if (SaveManager.instance.state.gold >= 500)
            {
                SaveManager.instance.ComprarPaqueteEstrellas(500, 5);
            }
            else
            {
                CompraNula.SetActive(true);
            }
        }
        else if (Aumento == 10)
        {
            if (SaveManager.instance.state.gold >= 1000)
            {
                SaveManager.instance.ComprarPaqueteEstrellas(1000, 10);
            }
            else
            {
                CompraNula.SetActive(true);
            }
        }

        // Runs for every Aumento, whether the purchase went through or not, so the label always
        // matches the save.
        ActualizadorEstrellaTienda();
    }

    //FUNCIONES PARA MEJORAR RECARGADORES
    public void FuncionMejorarTiempoInicial()
    {
        // Starting time rises 30 per purchase along 120, 150, 180, 210, each step costing 300
        // gold. A saved Tiempo of 150, for example, calls AumentarTiempoInicial(300, 180). At 210,
        // or any value outside the chain, nothing happens and no popup shows. No labels are
        // refreshed here; FuncionActualizarTienda and FuncionPreparadorTienda read the new value.
        if (SaveManager.instance.state.Tiempo == 120)
        {
            if (SaveManager.instance.state.gold >= 300)
            {
                SaveManager.instance.AumentarTiempoInicial(300,150);
            }
            else
            {
                CompraNula.SetActive(true);
            }
        }
        else if (SaveManager.instance.state.Tiempo == 150)
        {
            if (SaveManager.instance.state.gold >= 300)
            {
                SaveManager.instance.AumentarTiempoInicial(300, 180);
            }
            else
            {
                CompraNula.SetActive(true);
            }
        }
        else if (SaveManager.instance.state.Tiempo == 180)
        {
            if (SaveManager.instance.state.gold >= 300)
            {
                SaveManager.instance.AumentarTiempoInicial(300, 210);
            }
            else
            {
                CompraNula.SetActive(true);
            }
        }
    }

    public void FuncionMejorarMunicionesIniciales()
    {
        // Starting ammo follows the chain 0, 1, 2, 3 at 300 gold per step. Saved 1, for example,
        // becomes 2 through AumentarMunicionesIniciales(300, 2). At 3 no branch matches, which is
        // the maximum that FuncionPreparadorTienda checks for.
        if (SaveManager.instance.state.MunicionesIniciales == 0)
        {
            if (SaveManager.instance.state.gold >= 300)
            {
                SaveManager.instance.AumentarMunicionesIniciales(300,1);

            }
            else
            {
                CompraNula.SetActive(true);
            }
        }
            else if (SaveManager.instance.state.MunicionesIniciales == 1)
        {
            if (SaveManager.instance.state.gold >= 300)
            {
                SaveManager.instance.AumentarMunicionesIniciales(300,2);

            }
            else
            {
                CompraNula.SetActive(true);
            }
        }
        else if (SaveManager.instance.state.MunicionesIniciales == 2)
        {
            if (SaveManager.instance.state.gold >= 300)
            {
                SaveManager.instance.AumentarMunicionesIniciales(300, 3);

            }
            else
            {
                CompraNula.SetActive(true);
            }
        }
    }

    public void FuncionMejorarRecargadorMuniciones()
    {
        // Ammo reloaders follow the chain 3, 4, 5, 6 at 300 gold each. A value below 3 or above 5
        // matches no branch, so no purchase and no popup.
        if(SaveManager.instance.state.RecargadoresMuniciones==3)
        {
            if(SaveManager.instance.state.gold>=300)
            {
                SaveManager.instance.AumentarRecargadorMuniciones(300, 4);
            }
            else
            {
                CompraNula.SetActive(true);
            }
        }
        else if (SaveManager.instance.state.RecargadoresMuniciones == 4)
        {
            if (SaveManager.instance.state.gold >= 300)
            {
                SaveManager.instance.AumentarRecargadorMuniciones(300, 5);
            }
            else
            {
                CompraNula.SetActive(true);
            }
        }
        else if (SaveManager.instance.state.RecargadoresMuniciones == 5)
        {
            if (SaveManager.instance.state.gold >= 300)
            {
                SaveManager.instance.AumentarRecargadorMuniciones(300, 6);
            }
            else
            {
                CompraNula.SetActive(true);
            }
        }
    }

    public void FuncionMejorarRecargadorTiempo()
    {
        // Time reloaders follow the chain 15, 30, 45, 60, so each step adds 15 for 300 gold. Saved
        // 45, for example, calls AumentarRecargadorTiempo(300, 60), which reaches the maximum.
        if (SaveManager.instance.state.RecargadoresTiempo == 15)
        {
            if (SaveManager.instance.state.gold >= 300)
            {
                SaveManager.instance.AumentarRecargadorTiempo(300, 30);
            }
            else
            {
                CompraNula.SetActive(true);
            }
        }
        else if (SaveManager.instance.state.RecargadoresTiempo == 30)
        {
            if (SaveManager.instance.state.gold >= 300)
            {
                SaveManager.instance.AumentarRecargadorTiempo(300, 45);
            }
            else
            {
                CompraNula.SetActive(true);
            }
        }
        else if (SaveManager.instance.state.RecargadoresTiempo == 45)
        {
            if (SaveManager.instance.state.gold >= 300)
            {
                SaveManager.instance.AumentarRecargadorTiempo(300, 60);
            }
            else
            {
                CompraNula.SetActive(true);
            }
        }
    }

    public void FuncionMejorarRecargadorVida()
    {
        // Life reloaders follow the chain 50, 100, 150, 200 at 300 gold per step. A saved 200
        // matches no branch, and FuncionPreparadorTienda hides the button at that value.
        if (SaveManager.instance.state.RecargadoresVida == 50)
        {
            if (SaveManager.instance.state.gold >= 300)
            {
                SaveManager.instance.AumentarRecargadorVida(300, 100);
            }
            else
            {
                CompraNula.SetActive(true);
            }
        }
        else if (SaveManager.instance.state.RecargadoresVida == 100)
        {
            if (SaveManager.instance.state.gold >= 300)
            {
                SaveManager.instance.AumentarRecargadorVida(300, 150);
            }
            else
            {
                CompraNula.SetActive(true);
            }
        }
        else if (SaveManager.instance.state.RecargadoresVida == 150)
        {
            if (SaveManager.instance.state.gold >= 300)
            {
                SaveManager.instance.AumentarRecargadorVida(300, 200);
            }
            else
            {
                CompraNula.SetActive(true);
            }
        }

    }

    public void FuncionActualizarTienda()
    {
        // The (int) cast applies before / and %, so Tiempo is truncated to whole seconds first.
        // 150 gives 2 and 30, shown as 2:30, and 210 gives 3:30. The seconds are padded to two
        // digits, so 125 would show 2:05.
        int minutos = (int)SaveManager.instance.state.Tiempo / 60;
        int segundos = (int)SaveManager.instance.state.Tiempo % 60;

        // Reloader labels use + for the life and time amounts and x for the ammo count; starting
        // ammo below uses a capital X.
        MostradorRecargadorVida.text = "+" + SaveManager.instance.state.RecargadoresVida;
        MostradorRecargadorMuniciones.text = "x" +SaveManager.instance.state.RecargadoresMuniciones;
        MostradorRecargadorTiempo.text = "+" +SaveManager.instance.state.RecargadoresTiempo;

        MostradorTiempoInicial.text = minutos.ToString("0") + ":" + segundos.ToString("00");
        MostradorMunicionesIniciales.text = "X" + SaveManager.instance.state.MunicionesIniciales;

        ActualizadorEstrellaTienda();
    }

    public void FuncionPreparadorTienda()
    {
        // Each upgrade's maximum is the last value of its purchase chain: 200 life, 60 time, 6
        // ammo reloaders, 3 starting ammo, 210 starting time. At the maximum, the button is
        // hidden, the label reads Maxima Mejora, and the matching TextoADesactivar text is
        // disabled. Below it, the button is shown and the label cleared.
        if (SaveManager.instance.state.RecargadoresVida == 200)
        {
            BotonMejoradorRecargadorVida.SetActive(false);
            MaximaMejoraRecargadorVida.text = "Maxima Mejora";
            TextoADesactivar1.GetComponent<Text>().enabled = false;
        }
        else
        {
            BotonMejoradorRecargadorVida.SetActive(true);
            MaximaMejoraRecargadorVida.text = "";

        }

        if (SaveManager.instance.state.RecargadoresTiempo == 60)
        {
            BotonMejoradorRecargadorTiempo.SetActive(false);
            MaximaMejoraRecargadorTiempo.text = "Maxima Mejora";
            TextoADesactivar2.GetComponent<Text>().enabled = false;
        }
        else
        {
            BotonMejoradorRecargadorTiempo.SetActive(true);
            MaximaMejoraRecargadorTiempo.text = "";

        }

        if (SaveManager.instance.state.RecargadoresMuniciones == 6)
        {
            BotonMejoradorRecargadorMuniciones.SetActive(false);
            MaximaMejoraRecargadorMuniciones.text = "Maxima Mejora";
            TextoADesactivar3.GetComponent<Text>().enabled = false;
        }
        else
        {
            BotonMejoradorRecargadorMuniciones.SetActive(true);
            MaximaMejoraRecargadorMuniciones.text = "";

        }

        if (SaveManager.instance.state.MunicionesIniciales == 3)
        {
            BotonMejoradorMunicionesIniciales.SetActive(false);
            MaximaMejoraMunicionesIniciales.text = "Maxima Mejora";
            TextoADesactivar4.GetComponent<Text>().enabled = false;
        }
        else
        {
            BotonMejoradorMunicionesIniciales.SetActive(true);
            MaximaMejoraMunicionesIniciales.text = "";

        }

        if (SaveManager.instance.state.Tiempo == 210)
        {
            BotonMejoradorTiempoInicial.SetActive(false);
            MaximaMejoraTiempoInicial.text = "Maxima Mejora";
            TextoADesactivar5.GetComponent<Text>().enabled = false;
        }
        else
        {
            BotonMejoradorTiempoInicial.SetActive(true);
            MaximaMejoraTiempoInicial.text = "";

        }

        //SELECCION Y COMPRAS DEFINITIVAS
        if (SaveManager.instance.state.NegritoComprado == true)
        {
            // A bought character shows image 1 in full color with its text, hides images 2 and 3
            // and their texts, and locks the purchase button. An unbought one shows image 1 tinted
            // black with the other parts visible and the button usable. The same pattern repeats
            // for the other two characters below.
            ImagenNegrito1.color = Color.white;
            textoNegrito1.SetActive(true);

            ImagenNegrito2.enabled = false;
            ImagenNegrito3.enabled = false;

            textoNegrito2.SetActive(false);
            textoNegrito3.SetActive(false);

            BotonNegrito.GetComponent<Button>().interactable = false;
            
        }
        else
        {
            ImagenNegrito1.color = Color.black;
            textoNegrito1.SetActive(false);

            ImagenNegrito2.enabled = true;
            ImagenNegrito3.enabled = true;

            textoNegrito2.SetActive(true);
            textoNegrito3.SetActive(true);

            BotonNegrito.GetComponent<Button>().interactable = true;
        }

        if(SaveManager.instance.state.CatiraComprado==true)
        {
            ImagenCatira1.color = Color.white;
            textoCatira1.SetActive(true);

            ImagenCatira2.enabled = false;
            ImagenCatira3.enabled = false;

            textoCatira2.SetActive(false);
            textoCatira3.SetActive(false);

            BotonCatira.GetComponent<Button>().interactable = false;
        }
        else
        {
            ImagenCatira1.color = Color.black;
            textoCatira1.SetActive(false);

            ImagenCatira2.enabled = true;
            ImagenCatira3.enabled = true;

            textoCatira2.SetActive(true);
            textoCatira3.SetActive(true);

            BotonCatira.GetComponent<Button>().interactable = true;
        }

        if (SaveManager.instance.state.MorenaComprado == true)
        {
            ImagenMorenita1.color = Color.white;
            textoMorenita1.SetActive(true);

            ImagenMorenita2.enabled = false;
            ImagenMorenita3.enabled = false;

            textoMorenita2.SetActive(false);
            textoMorenita3.SetActive(false);

            BotonMorenita.GetComponent<Button>().interactable = false;
        }
        else
        {
            ImagenMorenita1.color = Color.black;
            textoMorenita1.SetActive(false);

            ImagenMorenita2.enabled = true;
            ImagenMorenita3.enabled = true;

            textoMorenita2.SetActive(true);
            textoMorenita3.SetActive(true);

            BotonMorenita.GetComponent<Button>().interactable = true;
        }


    }
    //FUNCIONES DE NIVEL DEL JUGADOR Y SUS ESTRELLAS
    public void FuncionNivelPersonaje()
    {
        // For indices 0 to 3 this copies PersonajesYsuNiveles[PersonajeElegido] into
        // NivelDeMiPersonaje. Any other index leaves the previous cached value in place.
        if (SaveManager.instance.state.PersonajeElegido == 0)
        {
            NivelDeMiPersonaje = SaveManager.instance.state.PersonajesYsuNiveles[0];

        }
        else if (SaveManager.instance.state.PersonajeElegido == 1)
        {
            NivelDeMiPersonaje = SaveManager.instance.state.PersonajesYsuNiveles[1];
        }
        else if (SaveManager.instance.state.PersonajeElegido == 2)
        {
            NivelDeMiPersonaje = SaveManager.instance.state.PersonajesYsuNiveles[2];
        }
        else if (SaveManager.instance.state.PersonajeElegido == 3)
        {
            NivelDeMiPersonaje = SaveManager.instance.state.PersonajesYsuNiveles[3];
        }

    }

    public void FuncionMejorarJugador()
    {
        // Levels 1 to 6 can be bought. The star price is CostoDeNivelDePersonajes[level - 1], and
        // the new level is level + 1. At level 3, for example, AumentarNivelPersonaje receives
        // (PersonajeElegido, 4, cost entry 2). Level 7 matches no branch, so nothing is bought and
        // no popup shows.
        if (NivelDeMiPersonaje == 1)
        {
            if(SaveManager.instance.state.TotalEstrellas>= SaveManager.instance.state.CostoDeNivelDePersonajes[NivelDeMiPersonaje-1])
            {
                SaveManager.instance.AumentarNivelPersonaje(SaveManager.instance.state.PersonajeElegido, NivelDeMiPersonaje + 1, SaveManager.instance.state.CostoDeNivelDePersonajes[NivelDeMiPersonaje - 1]);

            }
            else
            {
                NoTieneSuficienteEstrellas.SetActive(true);
            }
            
        }
        else if(NivelDeMiPersonaje == 2)
        {
            if (SaveManager.instance.state.TotalEstrellas >= SaveManager.instance.state.CostoDeNivelDePersonajes[NivelDeMiPersonaje-1])
            {
                SaveManager.instance.AumentarNivelPersonaje(SaveManager.instance.state.PersonajeElegido, NivelDeMiPersonaje+1, SaveManager.instance.state.CostoDeNivelDePersonajes[NivelDeMiPersonaje - 1]);

            }
            else
            {
                NoTieneSuficienteEstrellas.SetActive(true);
            }
        }
        else if (NivelDeMiPersonaje == 3)
        {
            if (SaveManager.instance.state.TotalEstrellas >= SaveManager.instance.state.CostoDeNivelDePersonajes[NivelDeMiPersonaje - 1])
            {
                SaveManager.instance.AumentarNivelPersonaje(SaveManager.instance.state.PersonajeElegido, NivelDeMiPersonaje + 1, SaveManager.instance.state.CostoDeNivelDePersonajes[NivelDeMiPersonaje - 1]);

            }
            else
            {
                NoTieneSuficienteEstrellas.SetActive(true);
            }
        }
        else if (NivelDeMiPersonaje == 4)
        {
            if (SaveManager.instance.state.TotalEstrellas >= SaveManager.instance.state.CostoDeNivelDePersonajes[NivelDeMiPersonaje - 1])
            {
                SaveManager.instance.AumentarNivelPersonaje(SaveManager.instance.state.PersonajeElegido, NivelDeMiPersonaje + 1, SaveManager.instance.state.CostoDeNivelDePersonajes[NivelDeMiPersonaje - 1]);

            }
            else
            {
                NoTieneSuficienteEstrellas.SetActive(true);
            }
        }
        else if (NivelDeMiPersonaje == 5)
        {
            if (SaveManager.instance.state.TotalEstrellas >= SaveManager.instance.state.CostoDeNivelDePersonajes[NivelDeMiPersonaje - 1])
            {
                SaveManager.instance.AumentarNivelPersonaje(SaveManager.instance.state.PersonajeElegido, NivelDeMiPersonaje + 1, SaveManager.instance.state.CostoDeNivelDePersonajes[NivelDeMiPersonaje - 1]);

            }
            else
            {
                NoTieneSuficienteEstrellas.SetActive(true);
            }
        }
        else if (NivelDeMiPersonaje == 6)
        {
            if (SaveManager.instance.state.TotalEstrellas >= SaveManager.instance.state.CostoDeNivelDePersonajes[NivelDeMiPersonaje - 1])
            {
                SaveManager.instance.AumentarNivelPersonaje(SaveManager.instance.state.PersonajeElegido, NivelDeMiPersonaje + 1, SaveManager.instance.state.CostoDeNivelDePersonajes[NivelDeMiPersonaje - 1]);

            }
            else
            {
                NoTieneSuficienteEstrellas.SetActive(true);
            }
        }

        // Refresh order matters. The level is re-read first so that the cost panel and the stat
        // table use the new value, and stats are written before FuncionActualizadorDeDatos
        // displays them. The refresh runs even after a refusal, which just redraws the old values.
        FuncionNivelPersonaje();
        FuncionProcesoComprarNivelJugador();
        FuncionActualizarDatosPersonajes();
        FuncionActualizadorDeDatos();
        FuncionaMostradorCantidadEstrellas();
        // Indexes the save directly with PersonajeElegido, so this label shows the saved level
        // rather than the cached copy.
        MostradorNivelPrincipal2.text = SaveManager.instance.state.PersonajesYsuNiveles[SaveManager.instance.state.PersonajeElegido].ToString();
    }

    /// <summary>
    /// These calls write the per-level stats of the selected character into the save. For levels 1
    /// to 6, life is 50 + 50·level and range is 0.1 + 0.1·level; level 4, for example, gives 250
    /// and 0.5. Level 7 sets 400 and keeps 0.7, the longest dash the arrows show. All four
    /// characters use the same table.
    /// </summary>
    public void FuncionActualizarDatosPersonajes()
    {

        // Every call rewrites life and range from the cached NivelDeMiPersonaje, not only after an
        // upgrade. A level outside 1 to 7, or a character index outside 0 to 3, writes nothing.
        if (SaveManager.instance.state.PersonajeElegido == 0)
        {
            if(NivelDeMiPersonaje==1)
            {
                SaveManager.instance.ActualizarVida(SaveManager.instance.state.PersonajeElegido,100);
                SaveManager.instance.ActualizarRango(SaveManager.instance.state.PersonajeElegido,0.2f);
            }
            else if (NivelDeMiPersonaje == 2)
            {
                SaveManager.instance.ActualizarVida(SaveManager.instance.state.PersonajeElegido,150);
                SaveManager.instance.ActualizarRango(SaveManager.instance.state.PersonajeElegido,0.3f);
            }
            else if (NivelDeMiPersonaje == 3)
            {
                SaveManager.instance.ActualizarVida(SaveManager.instance.state.PersonajeElegido,200);
                SaveManager.instance.ActualizarRango(SaveManager.instance.state.PersonajeElegido,0.4f);
            }
            else if (NivelDeMiPersonaje == 4)
            {
                SaveManager.instance.ActualizarVida(SaveManager.instance.state.PersonajeElegido,250);
                SaveManager.instance.ActualizarRango(SaveManager.instance.state.PersonajeElegido,0.5f);

            }
            else if (NivelDeMiPersonaje == 5)
            {
                SaveManager.instance.ActualizarVida(SaveManager.instance.state.PersonajeElegido,300);
                SaveManager.instance.ActualizarRango(SaveManager.instance.state.PersonajeElegido,0.6f);

            }
            else if (NivelDeMiPersonaje == 6)
            {
                SaveManager.instance.ActualizarVida(SaveManager.instance.state.PersonajeElegido,350);
                SaveManager.instance.ActualizarRango(SaveManager.instance.state.PersonajeElegido,0.7f);

            }
            else if (NivelDeMiPersonaje == 7)
            {
                SaveManager.instance.ActualizarVida(SaveManager.instance.state.PersonajeElegido, 400);
                SaveManager.instance.ActualizarRango(SaveManager.instance.state.PersonajeElegido, 0.7f);
            }

        }
        else if (SaveManager.instance.state.PersonajeElegido == 1)
        {
            if (NivelDeMiPersonaje == 1)
            {
                SaveManager.instance.ActualizarVida(SaveManager.instance.state.PersonajeElegido,100);
                SaveManager.instance.ActualizarRango(SaveManager.instance.state.PersonajeElegido,0.2f);
            }
            else if (NivelDeMiPersonaje == 2)
            {
                SaveManager.instance.ActualizarVida(SaveManager.instance.state.PersonajeElegido,150);
                SaveManager.instance.ActualizarRango(SaveManager.instance.state.PersonajeElegido,0.3f);
            }
            else if (NivelDeMiPersonaje == 3)
            {
                SaveManager.instance.ActualizarVida(SaveManager.instance.state.PersonajeElegido,200);
                SaveManager.instance.ActualizarRango(SaveManager.instance.state.PersonajeElegido,0.4f);
            }
            else if (NivelDeMiPersonaje == 4)
            {
                SaveManager.instance.ActualizarVida(SaveManager.instance.state.PersonajeElegido,250);
                SaveManager.instance.ActualizarRango(SaveManager.instance.state.PersonajeElegido,0.5f);

            }
            else if (NivelDeMiPersonaje == 5)
            {
                SaveManager.instance.ActualizarVida(SaveManager.instance.state.PersonajeElegido,300);
                SaveManager.instance.ActualizarRango(SaveManager.instance.state.PersonajeElegido,0.6f);

            }
            else if (NivelDeMiPersonaje == 6)
            {
                SaveManager.instance.ActualizarVida(SaveManager.instance.state.PersonajeElegido,350);
                SaveManager.instance.ActualizarRango(SaveManager.instance.state.PersonajeElegido,0.7f);

            }
            else if (NivelDeMiPersonaje == 7)
            {
                SaveManager.instance.ActualizarVida(SaveManager.instance.state.PersonajeElegido, 400);
                SaveManager.instance.ActualizarRango(SaveManager.instance.state.PersonajeElegido, 0.7f);
            }
        }
        else if (SaveManager.instance.state.PersonajeElegido == 2)
        {
            if (NivelDeMiPersonaje == 1)
            {
                SaveManager.instance.ActualizarVida(SaveManager.instance.state.PersonajeElegido,100);
                SaveManager.instance.ActualizarRango(SaveManager.instance.state.PersonajeElegido,0.2f);
            }
            else if (NivelDeMiPersonaje == 2)
            {
                SaveManager.instance.ActualizarVida(SaveManager.instance.state.PersonajeElegido,150);
                SaveManager.instance.ActualizarRango(SaveManager.instance.state.PersonajeElegido,0.3f);
            }
            else if (NivelDeMiPersonaje == 3)
            {
                SaveManager.instance.ActualizarVida(SaveManager.instance.state.PersonajeElegido,200);
                SaveManager.instance.ActualizarRango(SaveManager.instance.state.PersonajeElegido,0.4f);
            }
            else if (NivelDeMiPersonaje == 4)
            {
                SaveManager.instance.ActualizarVida(SaveManager.instance.state.PersonajeElegido,250);
                SaveManager.instance.ActualizarRango(SaveManager.instance.state.PersonajeElegido,0.5f);

            }
            else if (NivelDeMiPersonaje == 5)
            {
                SaveManager.instance.ActualizarVida(SaveManager.instance.state.PersonajeElegido,300);
                SaveManager.instance.ActualizarRango(SaveManager.instance.state.PersonajeElegido,0.6f);

            }
            else if (NivelDeMiPersonaje == 6)
            {
                SaveManager.instance.ActualizarVida(SaveManager.instance.state.PersonajeElegido,350);
                SaveManager.instance.ActualizarRango(SaveManager.instance.state.PersonajeElegido,0.7f);

            }
            else if (NivelDeMiPersonaje == 7)
            {
                SaveManager.instance.ActualizarVida(SaveManager.instance.state.PersonajeElegido, 400);
                SaveManager.instance.ActualizarRango(SaveManager.instance.state.PersonajeElegido, 0.7f);
            }
        }
        else if (SaveManager.instance.state.PersonajeElegido == 3)
        {
            if (NivelDeMiPersonaje == 1)
            {
                SaveManager.instance.ActualizarVida(SaveManager.instance.state.PersonajeElegido,100);
                SaveManager.instance.ActualizarRango(SaveManager.instance.state.PersonajeElegido,0.2f);
            }
            else if (NivelDeMiPersonaje == 2)
            {
                SaveManager.instance.ActualizarVida(SaveManager.instance.state.PersonajeElegido,150);
                SaveManager.instance.ActualizarRango(SaveManager.instance.state.PersonajeElegido,0.3f);
            }
            else if (NivelDeMiPersonaje == 3)
            {
                SaveManager.instance.ActualizarVida(SaveManager.instance.state.PersonajeElegido,200);
                SaveManager.instance.ActualizarRango(SaveManager.instance.state.PersonajeElegido,0.4f);
            }
            else if (NivelDeMiPersonaje == 4)
            {
                SaveManager.instance.ActualizarVida(SaveManager.instance.state.PersonajeElegido,250);
                SaveManager.instance.ActualizarRango(SaveManager.instance.state.PersonajeElegido,0.5f);

            }
            else if (NivelDeMiPersonaje == 5)
            {
                SaveManager.instance.ActualizarVida(SaveManager.instance.state.PersonajeElegido,300);
                SaveManager.instance.ActualizarRango(SaveManager.instance.state.PersonajeElegido,0.6f);

            }
            else if (NivelDeMiPersonaje == 6)
            {
                SaveManager.instance.ActualizarVida(SaveManager.instance.state.PersonajeElegido,350);
                SaveManager.instance.ActualizarRango(SaveManager.instance.state.PersonajeElegido,0.7f);

            }
            else if (NivelDeMiPersonaje == 7)
            {
                SaveManager.instance.ActualizarVida(SaveManager.instance.state.PersonajeElegido, 400);
                SaveManager.instance.ActualizarRango(SaveManager.instance.state.PersonajeElegido, 0.7f);
            }

        }

    }

    public void FuncionProcesoComprarNivelJugador()
    {

        if (SaveManager.instance.state.PersonajeElegido == 0)
        {
            // For levels 1 to 6 the panel shows the level, the star price of the next level from
            // CostoDeNivelDePersonajes[level - 1], the price images and the Costo de Mejora
            // caption. Level 7 hides the price and shows Maxima Mejora. All four character
            // branches are identical because the cost table is shared.
            if (NivelDeMiPersonaje == 1)
            {
                MostradorNivel.text = "" + NivelDeMiPersonaje;
                CostoNivel.text = ""+SaveManager.instance.state.CostoDeNivelDePersonajes[NivelDeMiPersonaje-1];

              

                MostradorNivel.text = "" + NivelDeMiPersonaje;
                // A GameObject cannot hold both a Text and an Image, since both are UI Graphics.
                // GetComponentInParent therefore finds the nearest ancestor's Image, and
                // GetComponentInChildren finds the first Image below the label.
                CostoNivel.GetComponentInParent<Image>().enabled = true;
                CostoNivel.GetComponentInChildren<Image>().enabled = true;
                CostoDeMejora.text = "Costo de Mejora";
                MaximaMejora.text = "";
            }
            else if (NivelDeMiPersonaje == 2)
            {
                MostradorNivel.text = "" + NivelDeMiPersonaje;
                CostoNivel.text = "" + SaveManager.instance.state.CostoDeNivelDePersonajes[NivelDeMiPersonaje - 1];
               
               
                CostoNivel.GetComponentInParent<Image>().enabled = true;
                CostoNivel.GetComponentInChildren<Image>().enabled = true;
                CostoDeMejora.text = "Costo de Mejora";
                MaximaMejora.text = "";
            }
            else if (NivelDeMiPersonaje == 3)
            {
                MostradorNivel.text = "" + NivelDeMiPersonaje;
                CostoNivel.text = "" + SaveManager.instance.state.CostoDeNivelDePersonajes[NivelDeMiPersonaje - 1];
              
                CostoNivel.GetComponentInParent<Image>().enabled = true;
                CostoNivel.GetComponentInChildren<Image>().enabled = true;
                CostoDeMejora.text = "Costo de Mejora";
                MaximaMejora.text = "";
            }
            else if (NivelDeMiPersonaje == 4)
            {
                MostradorNivel.text = "" + NivelDeMiPersonaje;
                CostoNivel.text = "" + SaveManager.instance.state.CostoDeNivelDePersonajes[NivelDeMiPersonaje - 1];
                
                CostoNivel.GetComponentInParent<Image>().enabled = true;
                CostoNivel.GetComponentInChildren<Image>().enabled = true;
                CostoDeMejora.text = "Costo de Mejora";
                MaximaMejora.text = "";
            }
            else if (NivelDeMiPersonaje == 5)
            {
                MostradorNivel.text = "" + NivelDeMiPersonaje;
                CostoNivel.text = "" + SaveManager.instance.state.CostoDeNivelDePersonajes[NivelDeMiPersonaje - 1];
                
                CostoNivel.GetComponentInParent<Image>().enabled = true;
                CostoNivel.GetComponentInChildren<Image>().enabled = true;
                CostoDeMejora.text = "Costo de Mejora";
                MaximaMejora.text = "";
            }
            else if (NivelDeMiPersonaje == 6)
            {
                MostradorNivel.text = "" + NivelDeMiPersonaje;
                CostoNivel.text = "" + SaveManager.instance.state.CostoDeNivelDePersonajes[NivelDeMiPersonaje - 1];

                CostoNivel.GetComponentInParent<Image>().enabled = true;
                CostoNivel.GetComponentInChildren<Image>().enabled = true;
                CostoDeMejora.text = "Costo de Mejora";
                MaximaMejora.text = "";
            }
            else if (NivelDeMiPersonaje == 7)
            {
                
                    // At the top level the cost and caption texts are emptied and both price
                    // images disabled, while MostradorNivel still shows 7.
                    MostradorNivel.text = "" + NivelDeMiPersonaje;
                CostoNivel.GetComponentInParent<Image>().enabled = false;
                CostoNivel.GetComponentInChildren<Image>().enabled = false;
                CostoNivel.text = "";
                CostoDeMejora.text = "";
                MaximaMejora.text = "Maxima Mejora";

               
            }

        }
        else if (SaveManager.instance.state.PersonajeElegido == 1)
        {
            if (NivelDeMiPersonaje == 1)
            {
                MostradorNivel.text = "" + NivelDeMiPersonaje;
                CostoNivel.text = "" + SaveManager.instance.state.CostoDeNivelDePersonajes[NivelDeMiPersonaje - 1];
               
                CostoNivel.GetComponentInParent<Image>().enabled = true;
                CostoNivel.GetComponentInChildren<Image>().enabled = true;
                CostoDeMejora.text = "Costo de Mejora";
                MaximaMejora.text = "";
            }
            else if (NivelDeMiPersonaje == 2)
            {
                MostradorNivel.text = "" + NivelDeMiPersonaje;
                CostoNivel.text = "" + SaveManager.instance.state.CostoDeNivelDePersonajes[NivelDeMiPersonaje - 1];
                
                CostoNivel.GetComponentInParent<Image>().enabled = true;
                CostoNivel.GetComponentInChildren<Image>().enabled = true;
                CostoDeMejora.text = "Costo de Mejora";
                MaximaMejora.text = "";
            }
            else if (NivelDeMiPersonaje == 3)
            {
                MostradorNivel.text = "" + NivelDeMiPersonaje;
                CostoNivel.text = "" + SaveManager.instance.state.CostoDeNivelDePersonajes[NivelDeMiPersonaje - 1];
               
                CostoNivel.GetComponentInParent<Image>().enabled = true;
                CostoNivel.GetComponentInChildren<Image>().enabled = true;
                CostoDeMejora.text = "Costo de Mejora";
                MaximaMejora.text = "";
            }
            else if (NivelDeMiPersonaje == 4)
            {
                MostradorNivel.text = "" + NivelDeMiPersonaje;
                CostoNivel.text = "" + SaveManager.instance.state.CostoDeNivelDePersonajes[NivelDeMiPersonaje - 1];
                
                CostoNivel.GetComponentInParent<Image>().enabled = true;
                CostoNivel.GetComponentInChildren<Image>().enabled = true;
                CostoDeMejora.text = "Costo de Mejora";
                MaximaMejora.text = "";
            }
            else if (NivelDeMiPersonaje == 5)
            {
                MostradorNivel.text = "" + NivelDeMiPersonaje;
                CostoNivel.text = "" + SaveManager.instance.state.CostoDeNivelDePersonajes[NivelDeMiPersonaje - 1];
                
                CostoNivel.GetComponentInParent<Image>().enabled = true;
                CostoNivel.GetComponentInChildren<Image>().enabled = true;
                CostoDeMejora.text = "Costo de Mejora";
                MaximaMejora.text = "";
            }
            else if (NivelDeMiPersonaje == 6)
            {
                MostradorNivel.text = "" + NivelDeMiPersonaje;
                CostoNivel.text = "" + SaveManager.instance.state.CostoDeNivelDePersonajes[NivelDeMiPersonaje - 1];

                CostoNivel.GetComponentInParent<Image>().enabled = true;
                CostoNivel.GetComponentInChildren<Image>().enabled = true;
                CostoDeMejora.text = "Costo de Mejora";
                MaximaMejora.text = "";
            }
            else if (NivelDeMiPersonaje == 7)
            {
                MostradorNivel.text = "" + NivelDeMiPersonaje;
                CostoNivel.GetComponentInParent<Image>().enabled = false;
                CostoNivel.GetComponentInChildren<Image>().enabled = false;
                CostoNivel.text = "";
                CostoDeMejora.text = "";
                MaximaMejora.text = "Maxima Mejora";
            }

        }
        else if (SaveManager.instance.state.PersonajeElegido == 2)
        {
            if (NivelDeMiPersonaje == 1)
            {
                MostradorNivel.text = "" + NivelDeMiPersonaje;
                CostoNivel.text = "" + SaveManager.instance.state.CostoDeNivelDePersonajes[NivelDeMiPersonaje - 1];
                
                CostoNivel.GetComponentInParent<Image>().enabled = true;
                CostoNivel.GetComponentInChildren<Image>().enabled = true;
                CostoDeMejora.text = "Costo de Mejora";
                MaximaMejora.text = "";
            }
            else if (NivelDeMiPersonaje == 2)
            {
                MostradorNivel.text = "" + NivelDeMiPersonaje;
                CostoNivel.text = "" + SaveManager.instance.state.CostoDeNivelDePersonajes[NivelDeMiPersonaje - 1];
                
                CostoNivel.GetComponentInParent<Image>().enabled = true;
                CostoNivel.GetComponentInChildren<Image>().enabled = true;
                CostoDeMejora.text = "Costo de Mejora";
                MaximaMejora.text = "";
            }
            else if (NivelDeMiPersonaje == 3)
            {
                MostradorNivel.text = "" + NivelDeMiPersonaje;
                CostoNivel.text = "" + SaveManager.instance.state.CostoDeNivelDePersonajes[NivelDeMiPersonaje - 1];
               
                CostoNivel.GetComponentInParent<Image>().enabled = true;
                CostoNivel.GetComponentInChildren<Image>().enabled = true;
                CostoDeMejora.text = "Costo de Mejora";
                MaximaMejora.text = "";
            }
            else if (NivelDeMiPersonaje == 4)
            {
                MostradorNivel.text = "" + NivelDeMiPersonaje;
                CostoNivel.text = "" + SaveManager.instance.state.CostoDeNivelDePersonajes[NivelDeMiPersonaje - 1];
                
                CostoNivel.GetComponentInParent<Image>().enabled = true;
                CostoNivel.GetComponentInChildren<Image>().enabled = true;
                CostoDeMejora.text = "Costo de Mejora";
                MaximaMejora.text = "";
            }
            else if (NivelDeMiPersonaje == 5)
            {
                MostradorNivel.text = "" + NivelDeMiPersonaje;
                CostoNivel.text = "" + SaveManager.instance.state.CostoDeNivelDePersonajes[NivelDeMiPersonaje - 1];
                
                CostoNivel.GetComponentInParent<Image>().enabled = true;
                CostoNivel.GetComponentInChildren<Image>().enabled = true;
                CostoDeMejora.text = "Costo de Mejora";
                MaximaMejora.text = "";
            }
            else if (NivelDeMiPersonaje == 6)
            {
                MostradorNivel.text = "" + NivelDeMiPersonaje;
                CostoNivel.text = "" + SaveManager.instance.state.CostoDeNivelDePersonajes[NivelDeMiPersonaje - 1];

                CostoNivel.GetComponentInParent<Image>().enabled = true;
                CostoNivel.GetComponentInChildren<Image>().enabled = true;
                CostoDeMejora.text = "Costo de Mejora";
                MaximaMejora.text = "";
            }
            else if (NivelDeMiPersonaje == 7)
            {
                MostradorNivel.text = "" + NivelDeMiPersonaje;
                CostoNivel.GetComponentInParent<Image>().enabled = false;
                CostoNivel.GetComponentInChildren<Image>().enabled = false;
                CostoNivel.text = "";
                CostoDeMejora.text = "";
                MaximaMejora.text = "Maxima Mejora";
            }

        }
        else if (SaveManager.instance.state.PersonajeElegido == 3)
        {
            if (NivelDeMiPersonaje == 1)
            {
                MostradorNivel.text = "" + NivelDeMiPersonaje;
                CostoNivel.text = "" + SaveManager.instance.state.CostoDeNivelDePersonajes[NivelDeMiPersonaje - 1];
                
                CostoNivel.GetComponentInParent<Image>().enabled = true;
                CostoNivel.GetComponentInChildren<Image>().enabled = true;
                CostoDeMejora.text = "Costo de Mejora";
                MaximaMejora.text = "";
            }
            else if (NivelDeMiPersonaje == 2)
            {
                MostradorNivel.text = "" + NivelDeMiPersonaje;
                CostoNivel.text = "" + SaveManager.instance.state.CostoDeNivelDePersonajes[NivelDeMiPersonaje - 1];
                
                CostoNivel.GetComponentInParent<Image>().enabled = true;
                CostoNivel.GetComponentInChildren<Image>().enabled = true;
                CostoDeMejora.text = "Costo de Mejora";
                MaximaMejora.text = "";
            }
            else if (NivelDeMiPersonaje == 3)
            {
                MostradorNivel.text = "" + NivelDeMiPersonaje;
                CostoNivel.text = "" + SaveManager.instance.state.CostoDeNivelDePersonajes[NivelDeMiPersonaje - 1];
               
                CostoNivel.GetComponentInParent<Image>().enabled = true;
                CostoNivel.GetComponentInChildren<Image>().enabled = true;
                CostoDeMejora.text = "Costo de Mejora";
                MaximaMejora.text = "";
            }
            else if (NivelDeMiPersonaje == 4)
            {
                MostradorNivel.text = "" + NivelDeMiPersonaje;
                CostoNivel.text = "" + SaveManager.instance.state.CostoDeNivelDePersonajes[NivelDeMiPersonaje - 1];
                
                CostoNivel.GetComponentInParent<Image>().enabled = true;
                CostoNivel.GetComponentInChildren<Image>().enabled = true;
                CostoDeMejora.text = "Costo de Mejora";
                MaximaMejora.text = "";
            }
            else if (NivelDeMiPersonaje == 5)
            {
                MostradorNivel.text = "" + NivelDeMiPersonaje;
                CostoNivel.text = "" + SaveManager.instance.state.CostoDeNivelDePersonajes[NivelDeMiPersonaje - 1];
                
                CostoNivel.GetComponentInParent<Image>().enabled = true;
                CostoNivel.GetComponentInChildren<Image>().enabled = true;
                CostoDeMejora.text = "Costo de Mejora";
                MaximaMejora.text = "";
            }
            else if (NivelDeMiPersonaje == 6)
            {
                MostradorNivel.text = "" + NivelDeMiPersonaje;
                CostoNivel.text = "" + SaveManager.instance.state.CostoDeNivelDePersonajes[NivelDeMiPersonaje - 1];

                CostoNivel.GetComponentInParent<Image>().enabled = true;
                CostoNivel.GetComponentInChildren<Image>().enabled = true;
                CostoDeMejora.text = "Costo de Mejora";
                MaximaMejora.text = "";
            }
            else if (NivelDeMiPersonaje == 7)
            {
                MostradorNivel.text = "" + NivelDeMiPersonaje;
                CostoNivel.GetComponentInParent<Image>().enabled = false;
                CostoNivel.GetComponentInChildren<Image>().enabled = false;
                CostoNivel.text = "";
                CostoDeMejora.text = "";
                MaximaMejora.text = "Maxima Mejora";
            }

        }

    }

    public void FuncionaMostradorCantidadEstrellas()
    {
        // Star total for the skills panel; the shop uses its own label, filled by
        // ActualizadorEstrellaTienda.
        EstrellasDisponibles.text =""+ SaveManager.instance.state.TotalEstrellas;
    }
    public void FuncionActualizadorDeDatos()
    {
        // The range label shows the DuracionPoder entry and the life label shows the Vida entry,
        // both at the selected character's index. An index outside 0 to 3 leaves both labels
        // unchanged.
        if (SaveManager.instance.state.PersonajeElegido == 0)
        {


            MostradorRango.text = ""+SaveManager.instance.state.DuracionPoder[0];
            MostradorVida.text = ""+SaveManager.instance.state.Vida[0];


        }
        else if (SaveManager.instance.state.PersonajeElegido == 1)
        {
            MostradorRango.text =""+ SaveManager.instance.state.DuracionPoder[1];
            MostradorVida.text = ""+SaveManager.instance.state.Vida[1];


        }
        else if (SaveManager.instance.state.PersonajeElegido == 2)
        {


            MostradorRango.text =""+ SaveManager.instance.state.DuracionPoder[2];
            MostradorVida.text = ""+SaveManager.instance.state.Vida[2];


        }
        else if (SaveManager.instance.state.PersonajeElegido == 3)
        {
            

            MostradorRango.text = ""+SaveManager.instance.state.DuracionPoder[3];
            MostradorVida.text = ""+SaveManager.instance.state.Vida[3];
        }
    }

    //FUNCIONES DE PERSONAJE MENU
    public void AnimadorPersonajeMenu()
    {
        // The saved index drives the preview Animator's Seleccion float, the three loadout sprites
        // taken from their arrays at the same index, and the level and name labels. It also passes
        // the index back to SaveManager.SeleccionadorDePersonaje, re-applying the saved choice.
        if (SaveManager.instance.state.PersonajeElegido == 0)
        {

            PioneroMenu.GetComponent<Animator>().SetFloat("Seleccion", 0);
            SaveManager.instance.SeleccionadorDePersonaje(0);

            MostradorBolsoObjeto.GetComponent<Image>().sprite = MostradorBolso[0];
            MostradorLinternaObjeto.GetComponent<Image>().sprite = MostradorLinterna[0];
            MostradorPelotaObjeto.GetComponent<Image>().sprite = MostradorPelota[0];

            MostradorNivelPrincipal.text = "" + SaveManager.instance.state.PersonajesYsuNiveles[SaveManager.instance.state.PersonajeElegido];
            TextoNombrePersonaje.text = "Maxi";
        }
        else if (SaveManager.instance.state.PersonajeElegido == 1)
        {

            PioneroMenu.GetComponent<Animator>().SetFloat("Seleccion", 1);
            SaveManager.instance.SeleccionadorDePersonaje(1);

            MostradorBolsoObjeto.GetComponent<Image>().sprite = MostradorBolso[1];
            MostradorLinternaObjeto.GetComponent<Image>().sprite = MostradorLinterna[1];
            MostradorPelotaObjeto.GetComponent<Image>().sprite = MostradorPelota[1];

            MostradorNivelPrincipal.text = "" + SaveManager.instance.state.PersonajesYsuNiveles[SaveManager.instance.state.PersonajeElegido];
            TextoNombrePersonaje.text = "Daniel";
        }
        else if (SaveManager.instance.state.PersonajeElegido == 2)
        {

            PioneroMenu.GetComponent<Animator>().SetFloat("Seleccion", 2);
            SaveManager.instance.SeleccionadorDePersonaje(2);

            MostradorBolsoObjeto.GetComponent<Image>().sprite = MostradorBolso[2];
            MostradorLinternaObjeto.GetComponent<Image>().sprite = MostradorLinterna[2];
            MostradorPelotaObjeto.GetComponent<Image>().sprite = MostradorPelota[2];

            MostradorNivelPrincipal.text = "" + SaveManager.instance.state.PersonajesYsuNiveles[SaveManager.instance.state.PersonajeElegido];
            TextoNombrePersonaje.text = "Auri";
        }
        else if (SaveManager.instance.state.PersonajeElegido == 3)
        {

            PioneroMenu.GetComponent<Animator>().SetFloat("Seleccion", 3);
            SaveManager.instance.SeleccionadorDePersonaje(3);

            MostradorBolsoObjeto.GetComponent<Image>().sprite = MostradorBolso[3];
            MostradorLinternaObjeto.GetComponent<Image>().sprite = MostradorLinterna[3];
            MostradorPelotaObjeto.GetComponent<Image>().sprite = MostradorPelota[3];

            MostradorNivelPrincipal.text = "" + SaveManager.instance.state.PersonajesYsuNiveles[SaveManager.instance.state.PersonajeElegido];
            TextoNombrePersonaje.text = "Esther";
        }
    }

    public void AnimadorPersonajeHabilidades()
    {
        // Same index mapping as AnimadorPersonajeMenu, applied to the skills preview and its level
        // label. The sprites and the save are not touched.
        if (SaveManager.instance.state.PersonajeElegido == 0)
        {
            PioneroMenu2.GetComponent<Animator>().SetFloat("Seleccion", 0);
            MostradorNivelPrincipal2.text = "" + SaveManager.instance.state.PersonajesYsuNiveles[SaveManager.instance.state.PersonajeElegido];
        }
        else if (SaveManager.instance.state.PersonajeElegido == 1)
        {
            PioneroMenu2.GetComponent<Animator>().SetFloat("Seleccion", 1);
            MostradorNivelPrincipal2.text = "" + SaveManager.instance.state.PersonajesYsuNiveles[SaveManager.instance.state.PersonajeElegido];
        }
        else if (SaveManager.instance.state.PersonajeElegido == 2)
        {
            PioneroMenu2.GetComponent<Animator>().SetFloat("Seleccion", 2);
            MostradorNivelPrincipal2.text = "" + SaveManager.instance.state.PersonajesYsuNiveles[SaveManager.instance.state.PersonajeElegido];
        }
        else if (SaveManager.instance.state.PersonajeElegido == 3)
        {
            PioneroMenu2.GetComponent<Animator>().SetFloat("Seleccion", 3);
            MostradorNivelPrincipal2.text = "" + SaveManager.instance.state.PersonajesYsuNiveles[SaveManager.instance.state.PersonajeElegido];
        }
    }

    //FUNCION DEL SONIDO
    public void SonidoEleccion(int personaje)
    {
        // Passes the character index to AudioManager unchanged.
        AudioManager.instance.SonidoEleccion(personaje);
    }

    public void OpcionesMusica()
    {
        // Music and sound toggles live in AudioManager. The option icons only change when
        // OpcionesImagenes runs, which neither of these two methods calls.
        AudioManager.instance.OpcionesMusica();
    }

    public void OpcionesSonido()
    {
        AudioManager.instance.OpcionesSonido();
    }

    
    public void OpcionesVibracion()
    {
        // Only the saved vibration flag changes here. The vibration icon keeps its state until
        // OpcionesImagenes runs again.
        SaveManager.instance.funcionVibracion();
    }

    public void OpcionesImagenes()
    {
        // The three icons do not follow one rule. The sound and vibration icons are visible while
        // SinSonido and SinVibracion are false, but the music icon is visible while SinMusica is
        // true. Any icon change in the scene needs to keep that mapping.
        if(SaveManager.instance.state.SinSonido==true)
        {
            imagenDeSonido.SetActive(false);
        }
        else if (SaveManager.instance.state.SinSonido == false)
        {
            imagenDeSonido.SetActive(true);
        }

        if (SaveManager.instance.state.SinMusica == true)
        {
            imagenDeMusica.SetActive(true);
        }
        else if (SaveManager.instance.state.SinMusica == false)
        {
            imagenDeMusica.SetActive(false);

        }

        if (SaveManager.instance.state.SinVibracion == true)
        {
            ImagenDeVibracion.SetActive(false);
        }
        else if (SaveManager.instance.state.SinVibracion == false)
        {
            ImagenDeVibracion.SetActive(true);
        }
    }

   
    public void FuncionVerPublicidadPorEstrellas()
    {
        // Reward for a finished ad: 10 stars added through SaveManager, then the shop star label
        // redrawn.
        SaveManager.instance.AumentadorDeEstrellasPorPublicidad(10);
        ActualizadorEstrellaTienda();
       
    }
    //RECOMPENSA POR ESTRELLAS
    public void ShowAd()
    {

        // Plays the rewardedVideo placement and routes its outcome to HandleAdResult, so any
        // reward depends on the callback rather than on this call.
        if (Advertisement.isInitialized || Advertisement.IsReady("rewardedVideo"))
        {
            Advertisement.Show("rewardedVideo", new ShowOptions() { resultCallback = HandleAdResult });
        }
    }

    void HandleAdResult(ShowResult result)
    {
        // Only Finished pays out. Skipped and Failed leave the save untouched and show nothing.
        switch (result)
        {
            case ShowResult.Finished:

                FuncionVerPublicidadPorEstrellas();
           
                break;
            case ShowResult.Skipped:
               
                break;
            case ShowResult.Failed:
               
                break;
        }
    }

    //RECOMPENSA PUBLICIDAD POR BIBLIAS
    public void FuncionVerPublicidadPorBiblias()
    {
        // Adds 1000 through AumentadorDeBiblias. No label is refreshed in this method.
        SaveManager.instance.AumentadorDeBiblias(1000);

    }

    public void ShowAd2()
    {

        // Same placement as ShowAd, but the outcome goes to HandleAdResult2, so the two buttons
        // grant different rewards.
        if (Advertisement.isInitialized || Advertisement.IsReady("rewardedVideo"))
        {
            Advertisement.Show("rewardedVideo", new ShowOptions() { resultCallback = HandleAdResult2 });
        }
    }

    void HandleAdResult2(ShowResult result)
    {
        // As in HandleAdResult, only a Finished result calls the reward method.
        switch (result)
        {
            case ShowResult.Finished:

                FuncionVerPublicidadPorBiblias();

                break;
            case ShowResult.Skipped:

                break;
            case ShowResult.Failed:

                break;
        }
    }

    //ENLACES DE REDES SOCIALES
    public void AbrirEnlaceFacebookFenriNo()
    {
        // Each link method plays the click sound and then opens its field with
        // Application.OpenURL. The six social link methods differ only in the field they pass.
        MovimientodeFlechas();
        Application.OpenURL(EnlaceFacebookFenriNo);
    }

    public void AbrirEnlaceInstagramFenriNo()
    {
        MovimientodeFlechas();
        Application.OpenURL(EnlaceInstagramFenriNo);
    }

    //PANELERO
    public void AbrirEnlaceFacebookMibeRa()
    {
        MovimientodeFlechas();
        Application.OpenURL(EnlaceFacebookMibeRa);
    }

    public void AbrirEnlaceInstagramMibeRa()
    {
        MovimientodeFlechas();
        Application.OpenURL(EnlaceInstagramMibeRa);
    }

    //EXPLORADORES
    public void AbrirEnlaceFacebookExploradores()
    {
        MovimientodeFlechas();
        Application.OpenURL(EnlaceFacebookExploradores);
    }

    public void AbrirEnlaceInstagramExploradores()
    {
        MovimientodeFlechas();
        Application.OpenURL(EnlaceInstagramExploradores);
    }

    public void MostrarIntersticial()
    {
        
        // Shows an interstitial only when the saved IntentoIntercencial counter equals 20, after
        // which SaveManager resets it. Every other call goes to FuncionIntentosIntercencial
        // instead.
        if (SaveManager.instance.state.IntentoIntercencial==20)

        {
            EasyGoogleMobileAds.GetInterstitialManager().ShowInterstitial();
            SaveManager.instance.FuncionResetearIntentosIntercencial();
        }
        else
        {
            SaveManager.instance.FuncionIntentosIntercencial();

        }
    }

    public void AbrirEnlaceOpinionSuperPionero()
    {
        // Same pattern as the social links, with the rating field.
        MovimientodeFlechas();
        Application.OpenURL(EnlaceValoracionDelJuego);
    }
}
