// Stand-in for Unity's engine (UnityEngine): plain objects, components and hierarchy, with only the
// members that src/ calls and the few that the example program needs to play Unity's part.
// It renders nothing; the Animator keeps and prints what it is told.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        static readonly List<Object> porDestruir = new List<Object>();

        public virtual string name { get; set; }
        /// <summary>
        /// This stub has no == overload, so a destroyed object stays non-null here, whereas in
        /// Unity a destroyed object compares equal to null.
        /// </summary>
        public bool destruido { get; private set; }

        public static T Instantiate<T>(T original, Transform parent) where T : Object
        {
            var componente = (Component)(Object)original;
            var objeto = componente.gameObject;
            var copia = Copiar(objeto, parent);
            copia.name = objeto.name + "(Clone)";
            return (T)(Object)copia.componentes[objeto.componentes.IndexOf(componente)];
        }

        static GameObject Copiar(GameObject objeto, Transform parent)
        {
            var copia = new GameObject(objeto.name);
            copia.transform.parent = parent;
            foreach (var c in objeto.componentes.Where(c => !(c is Transform)))
            {
                // MemberwiseClone copies every field shallowly, so lists and other references are
                // shared with the original; Unity copies only serialized fields.
                var k = (Component)c.MemberwiseClone();
                k.gameObject = copia;
                copia.componentes.Add(k);
            }
            foreach (Transform hijo in objeto.transform) Copiar(hijo.gameObject, copia.transform);
            return copia;
        }

        // Unity destroys at the end of the frame; the example program calls this then.
        public static void Destroy(Object obj)
        {
            porDestruir.Add(obj);
        }

        public static void DestruirPendientes()
        {
            foreach (var obj in porDestruir)
            {
                obj.destruido = true;
                ((GameObject)obj).transform.parent = null;
            }
            porDestruir.Clear();
        }

        public override string ToString()
        {
            return name + " (" + GetType().FullName + ")";
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform { get { return gameObject.transform; } }

        public override string name
        {
            get { return gameObject.name; }
            set { gameObject.name = value; }
        }

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }
    }

    public class MonoBehaviour : Component
    {
    }

    public class GameObject : Object
    {
        internal readonly List<Component> componentes = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            AddComponent<Transform>();
        }

        public Transform transform { get { return (Transform)componentes[0]; } }

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        public Component AddComponent(Type tipo)
        {
            // Here AddComponent only creates the instance. Unity would call Awake at once on an
            // active object.
            var componente = (Component)Activator.CreateInstance(tipo);
            componente.gameObject = this;
            componentes.Add(componente);
            return componente;
        }

        public T GetComponent<T>()
        {
            return componentes.OfType<T>().FirstOrDefault();
        }

        public T[] GetComponents<T>()
        {
            return componentes.OfType<T>().ToArray();
        }
    }

    public class Transform : Component, IEnumerable
    {
        readonly List<Transform> hijos = new List<Transform>();
        Transform padre;

        public Transform parent
        {
            get { return padre; }
            set
            {
                if (padre != null) padre.hijos.Remove(this);
                padre = value;
                if (padre != null) padre.hijos.Add(this);
            }
        }

        public int childCount { get { return hijos.Count; } }

        public IEnumerator GetEnumerator()
        {
            return hijos.ToArray().GetEnumerator();
        }
    }

    public class Animator : Component
    {
        public float speed = 1;
        public readonly List<string> triggers = new List<string>();
        public string estado;
        public float tiempo;

        public void SetTrigger(string name)
        {
            triggers.Add(name);
            Console.WriteLine(this.name + ": trigger " + name);
        }

        public void Play(string stateName, int layer, float normalizedTime)
        {
            estado = stateName;
            tiempo = normalizedTime;
            Console.WriteLine(name + ": Play " + stateName + " tiempo " + normalizedTime + " speed " + speed);
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }
    }

    public static class Input
    {
        // The example program sets it for a frame in which the user taps.
        public static bool toque;

        public static bool GetMouseButtonDown(int button)
        {
            // Only button 0 ever reports a press here; Unity also reports the other mouse buttons.
            return button == 0 && toque;
        }
    }

    public enum KeyCode
    {
        None
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class SerializeField : Attribute
    {
    }
}
