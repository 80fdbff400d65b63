// Stand-in for the Unity engine's services (UnityEngine, .SceneManagement, .UI, .Audio,
// .EventSystems): time, input, PlayerPrefs, Resources, scene loading, logging, the phone's calls and
// the UI components. What the phone would do (open a link, vibrate, quit) is recorded so a run can show
// it.
using System;
using System.Collections.Generic;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public static class Time
    {
        public static float timeScale { get; set; } = 1f;
        public static float deltaTime { get; internal set; }
        public static float time { get; internal set; }
        public static float timeSinceLevelLoad { get; internal set; }
        public static float fixedTime { get; internal set; }
        public static float fixedDeltaTime { get; } = 0.02f;
        public static int frameCount { get; internal set; }

        internal static void Reiniciar()
        {
            timeScale = 1f;
            deltaTime = time = timeSinceLevelLoad = fixedTime = 0f;
            frameCount = 0;
        }
    }

    public static class Debug
    {
        public static readonly List<string> mensajes = new List<string>();

        public static void Log(object message)
        {
            mensajes.Add(message?.ToString());
        }

        public static void DrawLine(Vector3 start, Vector3 end, Color color)
        {
        }
    }

    public static class Gizmos
    {
        public static Color color { get; set; }

        public static void DrawLine(Vector3 from, Vector3 to) { }
        public static void DrawSphere(Vector3 center, float radius) { }
        public static void DrawWireSphere(Vector3 center, float radius) { }
    }

    public static class Application
    {
        public static readonly List<string> enlacesAbiertos = new List<string>();
        public static bool cerrada;

        public static void OpenURL(string url)
        {
            enlacesAbiertos.Add(url);
        }

        public static void Quit()
        {
            cerrada = true;
        }
    }

    public static class Handheld
    {
        public static int vibraciones;

        public static void Vibrate()
        {
            vibraciones++;
        }
    }

    /// <summary>
    /// A string store kept in memory for the run.
    /// </summary>
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, string> valores = new Dictionary<string, string>();

        public static string GetString(string key, string defaultValue = "")
        {
            return valores.TryGetValue(key, out string v) ? v : defaultValue;
        }

        public static void SetString(string key, string value) { valores[key] = value; }
        public static void DeleteAll() { valores.Clear(); }
    }

    /// <summary>
    /// Load gives the prefab that whoever plays the engine's part registered under that path.
    /// </summary>
    public static class Resources
    {
        internal static readonly Dictionary<string, GameObject> prefabs = new Dictionary<string, GameObject>();

        public static void Registrar(string ruta, GameObject prefab)
        {
            prefab.esPrefab = true;
            prefabs[ruta] = prefab;
        }

        public static Object Load(string path)
        {
            return prefabs.TryGetValue(path, out GameObject prefab) ? prefab : null;
        }
    }

    public enum KeyCode
    {
        P
    }

    /// <summary>
    /// GetKeyUp is true in the frame a key is let go (Input.SoltarTecla, the engine's part).
    /// </summary>
    public static class Input
    {
        static readonly HashSet<KeyCode> soltadas = new HashSet<KeyCode>();

        public static bool GetKeyUp(KeyCode key) { return soltadas.Contains(key); }
        public static void SoltarTecla(KeyCode key) { soltadas.Add(key); }
        internal static void FinDeCuadro() { soltadas.Clear(); }
    }

    public class AsyncOperation : YieldInstruction
    {
        public bool isDone { get; internal set; }
        public float progress { get; internal set; }
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public int buildIndex { get; internal set; }
    }

    public enum LoadSceneMode
    {
        Single
    }

    /// <summary>
    /// Records the scene asked for; at the end of the frame the scene left ends (but for what
    /// DontDestroyOnLoad kept) and sceneLoaded lets whoever plays the engine's part build the new one.
    /// </summary>
    public static class SceneManager
    {
        internal static int escenaActiva;
        static AsyncOperation carga;

        public static event Action<Scene, LoadSceneMode> sceneLoaded;

        public static Scene GetActiveScene()
        {
            return new Scene { buildIndex = escenaActiva };
        }

        public static void LoadScene(int sceneBuildIndex)
        {
            Motor.escenaPedida = sceneBuildIndex;
        }

        /// <summary>
        /// Scenes are known here by index only; a name is read as one.
        /// </summary>
        public static void LoadScene(string sceneName)
        {
            LoadScene(int.Parse(sceneName));
        }

        public static AsyncOperation LoadSceneAsync(int sceneBuildIndex)
        {
            LoadScene(sceneBuildIndex);
            carga = new AsyncOperation { progress = 0.9f };
            return carga;
        }

        internal static void AlCargar(int indice)
        {
            if (carga != null)
            {
                carga.isDone = true;
                carga.progress = 1f;
                carga = null;
            }
            sceneLoaded?.Invoke(GetActiveScene(), LoadSceneMode.Single);
        }
    }
}

namespace UnityEngine.UI
{
    public class Graphic : Behaviour
    {
        public Color color { get; set; } = Color.white;
    }

    public class Image : Graphic
    {
        public Sprite sprite { get; set; }
    }

    public class Text : Graphic
    {
        public string text { get; set; }
    }

    public class Button : Behaviour
    {
        public bool interactable { get; set; } = true;
    }

    public class Slider : Behaviour
    {
        public float value { get; set; }
    }
}

namespace UnityEngine.EventSystems
{
    public class EventSystem : Behaviour
    {
    }
}

namespace UnityEngine.Audio
{
    public class AudioMixer : Object
    {
    }
}
