//Steht für die Unity-Engine ein: GameObject, Komponenten und MonoBehaviour
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    //Ein Objekt im geladenen Level mit seinen Komponenten
    public class GameObject
    {
        public string name;
        public readonly Transform transform;
        internal readonly List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            Engine.objects.Add(this);
        }

        public T AddComponent<T>() where T : Component, new()
        {
            // Unlike Unity, no Awake runs here.
            T component = new T();
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        public T GetComponent<T>()
        {
            foreach (Component component in components)
            {
                if (component is T found) return found;
            }
            return default(T);
        }

        //Ruft die Methode dieses Namens an jedem Skript des Objekts auf, auch private
        public void SendMessage(string methodName, object value = null)
        {
            // An unknown method name passes silently, unlike Unity, which logs an error by
            // default.
            foreach (Component component in components.ToArray())
            {
                MonoBehaviour behaviour = component as MonoBehaviour;
                if (behaviour != null) behaviour.Receive(methodName, value);
            }
        }
    }

    //Teil eines Objekts
    public class Component
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform { get { return gameObject.transform; } }

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }

        //Sucht die Komponente an diesem Objekt und dann an seinen Eltern
        public T GetComponentInParent<T>()
        {
            for (Transform t = transform; t != null; t = t.parent)
            {
                T found = t.gameObject.GetComponent<T>();
                if (found != null) return found;
            }
            return default(T);
        }
    }

    //Lage eines Objekts und sein Elternobjekt
    public class Transform : Component
    {
        public Vector3 position;
        public Quaternion rotation;
        public Transform parent;
    }

    //Eine Komponente, die sich ein- und ausschalten lässt
    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    //Basis der Skripte: Start, Update und Coroutinen ruft der Frame-Schritt auf
    public class MonoBehaviour : Behaviour
    {
        internal bool started;
        private readonly List<IEnumerator> coroutines = new List<IEnumerator>();
        private readonly List<float> waitUntil = new List<float>();

        //Führt die Coroutine bis zum ersten yield aus, den Rest übernehmen die Frames
        public void StartCoroutine(IEnumerator routine)
        {
            coroutines.Add(routine);
            waitUntil.Add(0f);
            Resume(coroutines.Count - 1);
        }

        /// <summary>
        /// Step calls this only for enabled scripts, whereas Unity keeps the coroutines of disabled
        /// scripts running.
        /// </summary>
        internal void RunCoroutines()
        {
            for (int i = coroutines.Count - 1; i >= 0; i--)
            {
                if (Time.time >= waitUntil[i]) Resume(i);
            }
        }

        private void Resume(int i)
        {
            IEnumerator routine = coroutines[i];
            if (!routine.MoveNext())
            {
                coroutines.RemoveAt(i);
                waitUntil.RemoveAt(i);
                return;
            }
            WaitForSeconds wait = routine.Current as WaitForSeconds;
            waitUntil[i] = wait == null ? 0f : Time.time + wait.seconds;
        }

        internal void Receive(string methodName, object value)
        {
            MethodInfo method = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (method == null) return;
            method.Invoke(this, method.GetParameters().Length == 1 ? new object[] { value } : null);
        }
    }
}
