// Stand-in for the Unity engine (UnityEngine): objects, GameObjects, components, Transform and the
// engine's messages. It is not the engine: nothing is drawn, heard or simulated. Motor.cs plays the
// frames that call these scripts as the engine would.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        internal bool destruido;
        public string name { get; set; }

        /// <summary>
        /// As in Unity, a destroyed object equals null.
        /// </summary>
        public static bool operator ==(Object a, Object b)
        {
            bool aNulo = a is null || a.destruido;
            bool bNulo = b is null || b.destruido;
            if (aNulo || bNulo)
            {
                return aNulo && bNulo;
            }
            return ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b)
        {
            return !(a == b);
        }

        /// <summary>
        /// Unlike Unity, whose Equals also treats a destroyed object as equal to null, this stub
        /// compares references only, so only == gives the destroyed-equals-null result.
        /// </summary>
        public override bool Equals(object otro)
        {
            return ReferenceEquals(this, otro);
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        public override string ToString()
        {
            // Returns the name alone; Unity's ToString also appends the object's type in
            // parentheses.
            return name;
        }

        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
        {
            return (T)Instantiate((Object)original, position, rotation);
        }

        /// <summary>
        /// The scripts instantiate GameObjects only.
        /// </summary>
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            // Any original that is not a GameObject fails this cast with InvalidCastException
            // here, while Unity also clones a Component's whole GameObject and returns the
            // matching component of the copy.
            return Motor.Clonar((GameObject)original, position, rotation);
        }

        public static void Destroy(Object obj)
        {
            Destroy(obj, 0f);
        }

        public static void Destroy(Object obj, float t)
        {
            Motor.ProgramarDestruccion(obj, t);
        }

        public static void DontDestroyOnLoad(Object obj)
        {
            GameObject objeto = obj is Component c ? c.gameObject : (GameObject)obj;
            objeto.transform.root.gameObject.persistente = true;
        }

        public static T FindObjectOfType<T>() where T : Object
        {
            // Searches components only, so T as GameObject never finds anything here, unlike
            // Unity.
            return Motor.Vivos().SelectMany(o => o.componentes).OfType<T>().FirstOrDefault();
        }
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> componentes = new List<Component>();
        internal bool activo = true;
        internal bool esPrefab;
        internal bool persistente;

        public string tag { get; set; } = "Untagged";

        public GameObject() : this("New Game Object")
        {
        }

        public GameObject(string name)
        {
            this.name = name;
            Transform t = new Transform();
            t.objeto = this;
            componentes.Add(t);
            Motor.objetos.Add(this);
        }

        public Transform transform
        {
            get { return (Transform)componentes[0]; }
        }

        public GameObject gameObject
        {
            get { return this; }
        }

        public bool activeSelf
        {
            get { return activo; }
        }

        public bool activeInHierarchy
        {
            get
            {
                Transform padre = transform.parent;
                return activo && !esPrefab && !destruido && (padre == null || padre.gameObject.activeInHierarchy);
            }
        }

        public T GetComponent<T>()
        {
            return componentes.OfType<T>().FirstOrDefault();
        }

        public Component GetComponent(Type type)
        {
            return componentes.FirstOrDefault(type.IsInstanceOfType);
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        public Component AddComponent(Type tipo)
        {
            Component c = (Component)Activator.CreateInstance(tipo);
            c.objeto = this;
            // Copied once: in Unity a component's name is its GameObject's name, so renaming
            // either renames both, which does not happen here.
            c.name = name;
            componentes.Add(c);
            if (activeInHierarchy)
            {
                Motor.Despertar(c);
            }
            return c;
        }

        /// <summary>
        /// Awake and OnEnable run for what becomes active, OnDisable and the end of coroutines for what
        /// stops being active, as in Unity.
        /// </summary>
        public void SetActive(bool value)
        {
            if (activo == value)
            {
                return;
            }
            List<GameObject> arbol = transform.Arbol().Select(t => t.gameObject).ToList();
            List<bool> antes = arbol.Select(o => o.activeInHierarchy).ToList();
            activo = value;
            for (int i = 0; i < arbol.Count; i++)
            {
                if (arbol[i].activeInHierarchy == antes[i])
                {
                    continue;
                }
                foreach (Component c in arbol[i].componentes.ToList())
                {
                    if (value)
                    {
                        Motor.Despertar(c);
                    }
                    else if (c is MonoBehaviour mb)
                    {
                        Motor.DetenerRutinas(mb);
                        if (mb.enabled)
                        {
                            Motor.Llamar(mb, "OnDisable", null);
                        }
                    }
                }
            }
        }

        public void SendMessage(string methodName)
        {
            Motor.Enviar(this, methodName, null);
        }

        public void SendMessage(string methodName, object value)
        {
            Motor.Enviar(this, methodName, value);
        }

        public static GameObject FindWithTag(string tag)
        {
            return Motor.Vivos().FirstOrDefault(o => o.tag == tag);
        }
    }

    public class Component : Object
    {
        internal GameObject objeto;

        public GameObject gameObject
        {
            get { return objeto; }
        }

        public Transform transform
        {
            get { return objeto.transform; }
        }

        public string tag
        {
            get { return objeto.tag; }
            set { objeto.tag = value; }
        }

        public T GetComponent<T>()
        {
            return objeto.GetComponent<T>();
        }

        public T GetComponentInChildren<T>()
        {
            // Unlike Unity's default, inactive children are searched too, since the whole tree is
            // walked whatever its active state.
            return transform.Arbol().Select(t => t.GetComponent<T>()).FirstOrDefault(c => c != null);
        }

        public T GetComponentInParent<T>()
        {
            for (Transform t = transform; t != null; t = t.parent)
            {
                T c = t.GetComponent<T>();
                if (c != null)
                {
                    return c;
                }
            }
            return default(T);
        }

        public void SendMessage(string methodName)
        {
            objeto.SendMessage(methodName);
        }

        public void SendMessage(string methodName, object value)
        {
            objeto.SendMessage(methodName, value);
        }
    }

    public class Behaviour : Component
    {
        internal bool habilitado = true;

        public bool enabled
        {
            get { return habilitado; }
            set
            {
                if (habilitado == value)
                {
                    return;
                }
                habilitado = value;
                if (this is MonoBehaviour mb && gameObject.activeInHierarchy && mb.despierto)
                {
                    Motor.Llamar(mb, value ? "OnEnable" : "OnDisable", null);
                }
            }
        }
    }

    public partial class MonoBehaviour : Behaviour
    {
        internal bool despierto;
        internal bool iniciado;

        public void Invoke(string methodName, float time)
        {
            Motor.ProgramarInvocacion(this, methodName, time);
        }

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            return Motor.IniciarRutina(this, routine);
        }

        public void StopCoroutine(IEnumerator routine)
        {
            Motor.DetenerRutina(routine);
        }

        public static void print(object message)
        {
            Debug.Log(message);
        }
    }

    public class Transform : Component
    {
        internal Transform padre;
        internal readonly List<Transform> hijos = new List<Transform>();

        public Vector3 localPosition { get; set; }
        public Vector3 localScale { get; set; } = new Vector3(1, 1, 1);
        public Quaternion localRotation { get; set; } = Quaternion.identity;

        public Quaternion rotation
        {
            get { return localRotation; }
        }

        /// <summary>
        /// World position: the parent's position plus the local offset (parents don't rotate or scale
        /// their children here).
        /// </summary>
        public Vector3 position
        {
            get { return padre == null ? localPosition : padre.position + localPosition; }
            set { localPosition = padre == null ? value : value - padre.position; }
        }

        /// <summary>
        /// Keeps the world position, as setting parent does in Unity.
        /// </summary>
        public Transform parent
        {
            get { return padre; }
            set
            {
                Vector3 mundo = position;
                if (padre != null)
                {
                    padre.hijos.Remove(this);
                }
                padre = value;
                if (padre != null)
                {
                    padre.hijos.Add(this);
                }
                position = mundo;
            }
        }

        public Transform root
        {
            get { return padre == null ? this : padre.root; }
        }

        /// <summary>
        /// This transform and all below it, parents first.
        /// </summary>
        internal IEnumerable<Transform> Arbol()
        {
            yield return this;
            foreach (Transform hijo in hijos.ToList())
            {
                foreach (Transform t in hijo.Arbol())
                {
                    yield return t;
                }
            }
        }
    }

    public class ScriptableObject : Object
    {
        public static T CreateInstance<T>() where T : ScriptableObject, new()
        {
            return new T();
        }
    }

    public class YieldInstruction
    {
    }

    public sealed class Coroutine : YieldInstruction
    {
    }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal float segundos;

        public WaitForSeconds(float seconds)
        {
            segundos = seconds;
        }
    }

    [AttributeUsage(AttributeTargets.Field, AllowMultiple = true)]
    public class HeaderAttribute : Attribute
    {
        public HeaderAttribute(string header)
        {
        }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class CreateAssetMenuAttribute : Attribute
    {
        public string fileName { get; set; }
        public string menuName { get; set; }
        public int order { get; set; }
    }
}
