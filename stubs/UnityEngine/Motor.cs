// Stand-in for the Unity engine's player loop: the engine's part, which whoever hosts the scripts
// (the example and the tests) drives one frame at a time. Not part of Unity's API.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    /// <summary>
    /// The host drives Unity's player loop by hand: ConstruirEscena builds objects and then wakes
    /// them, and Cuadro and Segundos advance frames. Messages such as Start and Update are found by
    /// reflection and cached by type and name. All state is static and lasts until Reiniciar.
    /// </summary>
    public static class Motor
    {
        internal static readonly List<GameObject> objetos = new List<GameObject>();
        static readonly List<Invocacion> invocaciones = new List<Invocacion>();
        static readonly List<Rutina> rutinas = new List<Rutina>();
        static readonly List<KeyValuePair<Object, float>> destrucciones = new List<KeyValuePair<Object, float>>();
        static readonly Dictionary<string, MethodInfo> metodos = new Dictionary<string, MethodInfo>();
        static int construyendo;
        internal static int escenaPedida = -1;

        class Invocacion
        {
            public MonoBehaviour dueño;
            public string metodo;
            public float cuando;
        }

        class Rutina
        {
            public MonoBehaviour dueño;
            public IEnumerator pasos;
            public float cuando;
            public int cuadro = -1;

            public bool Lista
            {
                get { return cuadro >= 0 ? Time.frameCount > cuadro : cuando <= Time.time; }
            }
        }

        /// <summary>
        /// A GameObject that is an asset (a prefab): it never runs and is only copied by Instantiate.
        /// </summary>
        public static GameObject NuevoPrefab(string nombre)
        {
            GameObject prefab = new GameObject(nombre);
            prefab.esPrefab = true;
            return prefab;
        }

        /// <summary>
        /// Builds a scene as the engine loads one: the objects and their fields first, then Awake and
        /// OnEnable for all of them.
        /// </summary>
        public static void ConstruirEscena(Action construir)
        {
            construyendo++;
            try
            {
                construir();
            }
            finally
            {
                construyendo--;
            }
            foreach (GameObject o in Vivos().ToList())
            {
                foreach (Component c in o.componentes.ToList())
                {
                    Despertar(c);
                }
            }
        }

        /// <summary>
        /// Plays one frame of dt seconds: Start, FixedUpdate, Update, due Invokes and coroutines, then
        /// the destroys and the scene load asked for during the frame.
        /// </summary>
        public static void Cuadro(float dt = 0.02f)
        {
            Time.deltaTime = dt * Time.timeScale;
            Time.time += Time.deltaTime;
            Time.timeSinceLevelLoad += Time.deltaTime;
            Time.frameCount++;

            foreach (MonoBehaviour mb in Activos().Where(m => !m.iniciado).ToList())
            {
                mb.iniciado = true;
                Llamar(mb, "Start", null);
            }
            // FixedUpdate runs once per frame with that frame's time, not on Unity's fixed
            // timestep, which can run it zero or several times in one frame.
            if (Time.deltaTime > 0)
            {
                Time.fixedTime += Time.deltaTime;
                foreach (MonoBehaviour mb in Activos().ToList())
                {
                    Llamar(mb, "FixedUpdate", null);
                }
            }
            foreach (MonoBehaviour mb in Activos().ToList())
            {
                Llamar(mb, "Update", null);
            }
            foreach (Invocacion inv in invocaciones.Where(i => i.cuando <= Time.time).ToList())
            {
                invocaciones.Remove(inv);
                if (inv.dueño != null)
                {
                    Llamar(inv.dueño, inv.metodo, null);
                }
            }
            // Coroutines keep stepping on deactivated objects, while Unity stops them when the
            // owner's GameObject is deactivated.
            foreach (Rutina r in rutinas.Where(r => r.Lista).ToList())
            {
                Avanzar(r);
            }
            CnControls.CnInputManager.FinDeCuadro();
            Input.FinDeCuadro();
            foreach (KeyValuePair<Object, float> d in destrucciones.Where(d => d.Value <= Time.time).ToList())
            {
                destrucciones.Remove(d);
                Destruir(d.Key);
            }
            if (escenaPedida >= 0)
            {
                CambiarEscena();
            }
        }

        /// <summary>
        /// Plays frames of dt seconds until the given seconds have passed.
        /// </summary>
        public static void Segundos(float segundos, float dt = 0.02f)
        {
            for (float t = 0; t < segundos - dt / 2; t += dt)
            {
                Cuadro(dt);
            }
        }

        /// <summary>
        /// Ends every object, schedule and clock, for a fresh start. PlayerPrefs stay.
        /// </summary>
        public static void Reiniciar()
        {
            foreach (GameObject o in objetos.ToList())
            {
                o.destruido = true;
                o.componentes.ForEach(c => c.destruido = true);
            }
            objetos.Clear();
            invocaciones.Clear();
            rutinas.Clear();
            destrucciones.Clear();
            escenaPedida = -1;
            Time.Reiniciar();
            SceneManager.escenaActiva = 0;
            Resources.prefabs.Clear();
            CnControls.CnInputManager.Reiniciar();
        }

        internal static IEnumerable<GameObject> Vivos()
        {
            return objetos.Where(o => o.activeInHierarchy);
        }

        static IEnumerable<MonoBehaviour> Activos()
        {
            return Vivos().SelectMany(o => o.componentes).OfType<MonoBehaviour>().Where(m => m.enabled && m.despierto);
        }

        internal static void Despertar(Component c)
        {
            MonoBehaviour mb = c as MonoBehaviour;
            if (mb == null || construyendo > 0 || !c.gameObject.activeInHierarchy)
            {
                return;
            }
            if (!mb.despierto)
            {
                mb.despierto = true;
                Llamar(mb, "Awake", null);
            }
            if (mb.enabled && !mb.destruido && mb.gameObject.activeInHierarchy)
            {
                Llamar(mb, "OnEnable", null);
            }
        }

        /// <summary>
        /// SendMessage: the method of that name on every script of the object, private ones too.
        /// </summary>
        internal static void Enviar(GameObject objeto, string metodo, object valor)
        {
            if (!objeto.activeInHierarchy)
            {
                return;
            }
            foreach (MonoBehaviour mb in objeto.componentes.OfType<MonoBehaviour>().ToList())
            {
                // A script without the method is skipped silently, whereas Unity's SendMessage by
                // default logs an error when no receiver is found.
                Llamar(mb, metodo, valor);
            }
        }

        internal static void Llamar(MonoBehaviour mb, string metodo, object valor)
        {
            if (mb.destruido)
            {
                return;
            }
            MethodInfo m = Buscar(mb.GetType(), metodo);
            if (m == null)
            {
                return;
            }
            object[] argumentos = m.GetParameters().Length == 1 ? new[] { valor } : null;
            // An exception from a script reaches the host and ends the frame, whereas Unity logs
            // it and goes on with the other scripts.
            object resultado = m.Invoke(mb, BindingFlags.DoNotWrapExceptions, null, argumentos, null);
            if (resultado is IEnumerator rutina)
            {
                IniciarRutina(mb, rutina);
            }
        }

        static MethodInfo Buscar(Type tipo, string metodo)
        {
            string clave = tipo.FullName + "." + metodo;
            if (!metodos.TryGetValue(clave, out MethodInfo m))
            {
                for (Type t = tipo; m == null && t != typeof(MonoBehaviour); t = t.BaseType)
                {
                    m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                        .FirstOrDefault(x => x.Name == metodo && x.GetParameters().Length <= 1);
                }
                metodos[clave] = m;
            }
            return m;
        }

        internal static void ProgramarInvocacion(MonoBehaviour mb, string metodo, float t)
        {
            invocaciones.Add(new Invocacion { dueño = mb, metodo = metodo, cuando = Time.time + t });
        }

        internal static Coroutine IniciarRutina(MonoBehaviour mb, IEnumerator pasos)
        {
            Rutina r = new Rutina { dueño = mb, pasos = pasos };
            rutinas.Add(r);
            Avanzar(r);
            return new Coroutine();
        }

        static void Avanzar(Rutina r)
        {
            if (r.dueño == null || !rutinas.Contains(r))
            {
                rutinas.Remove(r);
                return;
            }
            if (!r.pasos.MoveNext())
            {
                rutinas.Remove(r);
                return;
            }
            // `yield return null` waits for the next frame; WaitForSeconds for game time.
            WaitForSeconds espera = r.pasos.Current as WaitForSeconds;
            // Any other yielded value waits one frame, a started coroutine included, while Unity
            // waits for a yielded coroutine to finish.
            r.cuadro = espera == null ? Time.frameCount : -1;
            r.cuando = espera == null ? 0 : Time.time + espera.segundos;
        }

        internal static void DetenerRutina(IEnumerator pasos)
        {
            rutinas.RemoveAll(r => r.pasos == pasos);
        }

        internal static void DetenerRutinas(MonoBehaviour mb)
        {
            rutinas.RemoveAll(r => r.dueño == mb);
        }

        internal static void ProgramarDestruccion(Object obj, float t)
        {
            destrucciones.Add(new KeyValuePair<Object, float>(obj, Time.time + t));
        }

        static void Destruir(Object obj)
        {
            // Neither a GameObject nor a component gets OnDisable or OnDestroy here, unlike Unity;
            // they are only flagged destroyed and unlisted.
            if (obj == null)
            {
                return;
            }
            if (obj is GameObject objeto)
            {
                foreach (Transform t in objeto.transform.Arbol().ToList())
                {
                    t.gameObject.destruido = true;
                    t.gameObject.componentes.ForEach(c => c.destruido = true);
                    objetos.Remove(t.gameObject);
                }
                objeto.transform.parent?.hijos.Remove(objeto.transform);
            }
            else
            {
                Component c = (Component)obj;
                c.destruido = true;
                c.gameObject.componentes.Remove(c);
            }
            invocaciones.RemoveAll(i => i.dueño == null);
            rutinas.RemoveAll(r => r.dueño == null);
        }

        /// <summary>
        /// The scene left ends, but for what DontDestroyOnLoad kept; then whoever plays the engine's
        /// part builds the new one on SceneManager.sceneLoaded.
        /// </summary>
        static void CambiarEscena()
        {
            int indice = escenaPedida;
            escenaPedida = -1;
            foreach (GameObject o in objetos.Where(o => o.transform.parent == null && !o.persistente && !o.esPrefab).ToList())
            {
                Destruir(o);
            }
            SceneManager.escenaActiva = indice;
            Time.timeSinceLevelLoad = 0;
            SceneManager.AlCargar(indice);
        }

        /// <summary>
        /// Instantiate: a copy of the object and its children, with the components' fields copied and
        /// the references inside the copy pointed at the copy, as in Unity.
        /// </summary>
        internal static GameObject Clonar(GameObject original, Vector3 posicion, Quaternion rotacion)
        {
            Dictionary<Object, Object> copias = new Dictionary<Object, Object>();
            GameObject copia;
            construyendo++;
            try
            {
                copia = CopiarArbol(original, null, copias);
                foreach (KeyValuePair<Object, Object> par in copias.Where(p => p.Key is Component).ToList())
                {
                    CopiarCampos((Component)par.Key, (Component)par.Value, copias);
                }
            }
            finally
            {
                construyendo--;
            }
            copia.name = original.name + "(Clone)";
            copia.transform.position = posicion;
            copia.transform.localRotation = rotacion;
            foreach (Transform t in copia.transform.Arbol().ToList())
            {
                foreach (Component c in t.gameObject.componentes.ToList())
                {
                    Despertar(c);
                }
            }
            return copia;
        }

        static GameObject CopiarArbol(GameObject original, Transform padre, Dictionary<Object, Object> copias)
        {
            GameObject copia = new GameObject(original.name);
            copia.activo = original.activo;
            copia.tag = original.tag;
            copia.transform.padre = padre;
            padre?.hijos.Add(copia.transform);
            copia.transform.localPosition = original.transform.localPosition;
            copia.transform.localScale = original.transform.localScale;
            copia.transform.localRotation = original.transform.localRotation;
            copias[original] = copia;
            copias[original.transform] = copia.transform;
            foreach (Component c in original.componentes.Skip(1))
            {
                Component nuevo = (Component)Activator.CreateInstance(c.GetType());
                nuevo.objeto = copia;
                nuevo.name = copia.name;
                copia.componentes.Add(nuevo);
                copias[c] = nuevo;
            }
            foreach (Transform hijo in original.transform.hijos)
            {
                CopiarArbol(hijo.gameObject, copia.transform, copias);
            }
            return copia;
        }

        static void CopiarCampos(Component original, Component copia, Dictionary<Object, Object> copias)
        {
            if (original is Transform)
            {
                return;
            }
            for (Type t = original.GetType(); t != typeof(Component); t = t.BaseType)
            {
                // Every field is copied, private and unserialised ones too, while Unity's
                // Instantiate copies only serialised fields and leaves the others at their initial
                // values.
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (t == typeof(MonoBehaviour))
                    {
                        continue;
                    }
                    f.SetValue(copia, Reubicar(f.GetValue(original), copias));
                }
            }
        }

        static object Reubicar(object valor, Dictionary<Object, Object> copias)
        {
            if (valor is Object o && copias.TryGetValue(o, out Object copia))
            {
                return copia;
            }
            if (valor is Array arreglo)
            {
                Array nuevo = (Array)arreglo.Clone();
                for (int i = 0; i < nuevo.Length; i++)
                {
                    nuevo.SetValue(Reubicar(nuevo.GetValue(i), copias), i);
                }
                return nuevo;
            }
            // Dictionary entries are copied as they are, without Reubicar. Unity does not
            // serialise dictionaries, so its clone gets none of them.
            if (valor is IDictionary tabla)
            {
                IDictionary nueva = (IDictionary)Activator.CreateInstance(valor.GetType());
                foreach (DictionaryEntry par in tabla)
                {
                    nueva[par.Key] = par.Value;
                }
                return nueva;
            }
            if (valor is IList lista && valor.GetType().IsGenericType)
            {
                IList nuevaLista = (IList)Activator.CreateInstance(valor.GetType());
                foreach (object elemento in lista)
                {
                    nuevaLista.Add(Reubicar(elemento, copias));
                }
                return nuevaLista;
            }
            return valor;
        }
    }
}
