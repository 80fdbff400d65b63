// The engine's part, not the game's code: there are no scene or prefab files here, so this builds
// each scene the scripts expect, by build index, as the engine would load it: the objects with their
// components, the fields set in the editor filled with blank placeholders (no art), then Awake and
// OnEnable. The example and the tests start the game through it.
using System;
using System.Reflection;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Escenas
{
    public const int Logo = 0;
    public const int Carga = 1;
    public const int Menu = 2;
    public const int Cinematica = 3;
    public const int Instrucciones = 4;
    public const int Niveles = 5;
    public const int PrimerNivel = 6;

    /// <summary>
    /// A fresh start on the given scene; every scene asked for afterwards is built here.
    /// </summary>
    public static void Iniciar(int indice)
    {
        Motor.Reiniciar();
        SceneManager.sceneLoaded -= AlCargar;
        SceneManager.sceneLoaded += AlCargar;
        SceneManager.LoadScene(indice);
        Motor.Cuadro();
    }

    /// <summary>
    /// Asks for a scene and plays the frame that loads it.
    /// </summary>
    public static void Ir(int indice)
    {
        SceneManager.LoadScene(indice);
        Motor.Cuadro();
    }

    static void AlCargar(Scene escena, LoadSceneMode modo)
    {
        Motor.ConstruirEscena(() => Construir(escena.buildIndex));
    }

    static void Construir(int indice)
    {
        if (indice == Logo)
        {
            Objeto<LogoIntro>("Logo").gameObject.AddComponent<AudioSource>();
        }
        else if (indice == Carga)
        {
            Cargador().SetActive(true);
        }
        else if (indice == Menu)
        {
            GameObject gestor = new GameObject("GameManager");
            gestor.tag = "GameManager";
            gestor.AddComponent<SaveManager>();
            Rellenar(gestor.AddComponent<AudioManager>());
            gestor.AddComponent<GameManager>();
            gestor.AddComponent<Manager>();
            Objeto<CanvasMenu>("CanvasMenu").Cargador = Cargador();
            new GameObject("Fundido").AddComponent<CanvasGroup>();
        }
        else if (indice == Cinematica)
        {
            CanvasCinematografia cinematica = Objeto<CanvasCinematografia>("CanvasCinematografia");
            cinematica.Cargador = Cargador();
            Objeto<ConectorCinematografia>("Cinematica");
        }
        else if (indice == Instrucciones)
        {
            Objeto<CanvasInstrucciones>("CanvasInstrucciones").Cargador = Cargador();
            Objeto<ControladorDeIntrucciones>("Instrucciones");
            new GameObject("Fundido").AddComponent<CanvasGroup>();
        }
        else if (indice == Niveles)
        {
            Objeto<CanvasNiveles>("CanvasNiveles").Cargador = Cargador();
            new GameObject("Fundido").AddComponent<CanvasGroup>();
            for (int nivel = 0; nivel < 3; nivel++)
            {
                LevelManagerUnlocked boton = Objeto<LevelManagerUnlocked>("Nivel" + nivel);
                boton.Level = nivel;
                boton.gameObject.AddComponent<Button>();
            }
        }
        else
        {
            ConstruirNivel();
        }
    }

    /// <summary>
    /// A level: the camera, the prefabs InstanciadorNiveles loads, a Bible and a star to pick up and
    /// the exit.
    /// </summary>
    static void ConstruirNivel()
    {
        GameObject camara = new GameObject("Main Camera");
        camara.tag = "MainCamera";
        camara.AddComponent<Camera>();
        camara.AddComponent<CamaraPionero>();
        foreach (string heroe in new[] { "Jugador", "JugadorMoreno", "JugadorCatira", "JugadorMorena" })
        {
            Resources.Registrar(heroe, Heroe(heroe));
        }
        Resources.Registrar("Canvas", Hud());
        GameObject eventos = Motor.NuevoPrefab("EventSystem");
        eventos.AddComponent<EventSystem>();
        Resources.Registrar("EventSystem", eventos);
        new GameObject("Instanciador").AddComponent<InstanciadorNiveles>();

        Recogible<BibliaController>("Biblia", new Vector3(5, 0, 0));
        Recogible<EstrellaPuntoController>("Estrella", new Vector3(7, 0, 0));
        Objeto<PasadordeNiveles>("Salida").transform.position = new Vector3(10, 0, 0);
    }

    /// <summary>
    /// A hero prefab: PlayerController on a body with its colliders, and the foot sensor below it.
    /// </summary>
    static GameObject Heroe(string nombre)
    {
        GameObject heroe = Motor.NuevoPrefab(nombre);
        heroe.tag = "Player";
        heroe.AddComponent<Rigidbody2D>();
        heroe.AddComponent<Animator>();
        heroe.AddComponent<SpriteRenderer>();
        PlayerController jugador = heroe.AddComponent<PlayerController>();
        jugador.circleColliderMuerto = heroe.AddComponent<CircleCollider2D>();
        jugador.CapsuleColliderMuerto = heroe.AddComponent<CapsuleCollider2D>();
        Rellenar(jugador);
        GameObject pies = new GameObject("CheckGround");
        pies.transform.parent = heroe.transform;
        Rellenar(pies.AddComponent<CheckGround>());
        return heroe;
    }

    /// <summary>
    /// The level's HUD prefab: Canvas with the inventory beside it.
    /// </summary>
    static GameObject Hud()
    {
        GameObject hud = Motor.NuevoPrefab("Canvas");
        Canvas canvas = hud.AddComponent<Canvas>();
        canvas.Cargador = Cargador();
        canvas.Cargador.transform.parent = hud.transform;
        Rellenar(canvas);
        // Panels and offers that the HUD opens start hidden.
        foreach (GameObject oculto in new[] { canvas.PanelMisiones, canvas.PanelVictoria, canvas.PanelDerrota, canvas.BotonDeReanimacion, canvas.BotonDeRevivirPorBiblia })
        {
            oculto.SetActive(false);
        }
        InventarioManager inventario = hud.AddComponent<InventarioManager>();
        inventario.baseDatos = ScriptableObject.CreateInstance<InventarioBaseDeDatos>();
        inventario.baseDatos.baseDatos = new ObjetoInventario[]
        {
            new ObjetoInventario { name = "Cuerda", sprite = new Sprite() },
            new ObjetoInventario { name = "Leña", sprite = new Sprite() },
            new ObjetoInventario { name = "Agua", sprite = new Sprite() }
        };
        // The Inventario panel holds a slot for each of the (at most three) items carried.
        inventario.casillas = new InventarioObjetoInterface[3];
        for (int i = 0; i < inventario.casillas.Length; i++)
        {
            inventario.casillas[i] = Objeto<InventarioObjetoInterface>("Casilla" + i);
            inventario.casillas[i].transform.parent = canvas.Inventario.transform;
        }
        return hud;
    }

    /// <summary>
    /// A pickup as the levels hold them: the trigger script on a child of the object it destroys.
    /// </summary>
    public static T Recogible<T>(string nombre, Vector3 posicion) where T : Component
    {
        GameObject recogible = new GameObject(nombre);
        recogible.transform.position = posicion;
        T script = Objeto<T>(nombre + "Trigger");
        script.transform.parent = recogible.transform;
        return script;
    }

    /// <summary>
    /// The in-scene loader: LevelLoander on an inactive object that the screens switch on.
    /// </summary>
    static GameObject Cargador()
    {
        LevelLoander cargador = Objeto<LevelLoander>("Cargador");
        cargador.gameObject.SetActive(false);
        return cargador.gameObject;
    }

    /// <summary>
    /// A new object with the script T, its editor fields filled with blank placeholders.
    /// </summary>
    public static T Objeto<T>(string nombre) where T : Component
    {
        return Rellenar(new GameObject(nombre).AddComponent<T>());
    }

    /// <summary>
    /// Fills each empty public field of the game's scripts that holds an engine object with a blank
    /// placeholder below the script's object: GameObjects and UI parts, sprites and clips.
    /// </summary>
    public static T Rellenar<T>(T script) where T : Component
    {
        foreach (FieldInfo campo in script.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
        {
            if (campo.GetValue(script) == null)
            {
                campo.SetValue(script, EnBlanco(campo.FieldType, campo.Name, script.transform));
            }
        }
        return script;
    }

    static object EnBlanco(Type tipo, string nombre, Transform padre)
    {
        if (tipo.IsArray)
        {
            Array arreglo = Array.CreateInstance(tipo.GetElementType(), 16);
            for (int i = 0; i < arreglo.Length; i++)
            {
                arreglo.SetValue(EnBlanco(tipo.GetElementType(), nombre + i, padre), i);
            }
            return arreglo;
        }
        if (tipo == typeof(Sprite) || tipo == typeof(AudioClip))
        {
            UnityEngine.Object recurso = (UnityEngine.Object)Activator.CreateInstance(tipo);
            recurso.name = nombre;
            return recurso;
        }
        if (tipo != typeof(GameObject) && !(typeof(Component).IsAssignableFrom(tipo) && tipo.Assembly == typeof(GameObject).Assembly))
        {
            return null;
        }
        GameObject blanco = new GameObject(nombre);
        blanco.transform.parent = padre;
        blanco.AddComponent<Image>();
        blanco.AddComponent<Text>();
        blanco.AddComponent<Button>();
        blanco.AddComponent<Animator>();
        blanco.AddComponent<SpriteRenderer>();
        if (tipo == typeof(GameObject))
        {
            return blanco;
        }
        return blanco.GetComponent(tipo) ?? blanco.AddComponent(tipo);
    }
}
