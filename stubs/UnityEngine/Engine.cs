//Steht für die Unity-Engine ein: der geladene Level, der Frame-Schritt, Zeit, Level-Wechsel, Ton und Log
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    //Der Teil der Engine, den die Skripte nicht aufrufen, auf den sie sich aber verlassen
    public static class Engine
    {
        public static readonly List<GameObject> objects = new List<GameObject>();

        //Ein Frame: Zeit, Start, Update, Coroutinen, Bewegung der Agenten und ihre Trigger
        public static void Step(float deltaTime)
        {
            Time.time += deltaTime;
            GameObject[] level = objects.ToArray();
            List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
            foreach (GameObject gameObject in level)
            {
                foreach (Component component in gameObject.components)
                {
                    MonoBehaviour behaviour = component as MonoBehaviour;
                    if (behaviour != null && behaviour.enabled) behaviours.Add(behaviour);
                }
            }
            foreach (MonoBehaviour behaviour in behaviours)
            {
                if (behaviour.started) continue;
                behaviour.started = true;
                behaviour.Receive("Start", null);
            }
            foreach (MonoBehaviour behaviour in behaviours) behaviour.Receive("Update", null);
            foreach (MonoBehaviour behaviour in behaviours) behaviour.RunCoroutines();
            foreach (GameObject gameObject in level)
            {
                NavMeshAgent agent = gameObject.GetComponent<NavMeshAgent>();
                if (agent != null && agent.Move(deltaTime)) SendTriggers(gameObject, agent.destination);
            }
        }

        //Ankunft: OnTriggerEnter an jedes Objekt mit Collider an dieser Stelle
        private static void SendTriggers(GameObject arrived, Vector3 spot)
        {
            foreach (GameObject other in objects.ToArray())
            {
                // Unlike Unity, overlap counts only on arrival, and the arriving object itself
                // gets no OnTriggerEnter.
                if (other != arrived && other.GetComponent<Collider>() != null && Vector3.Distance(other.transform.position, spot) < 0.001f)
                {
                    other.SendMessage("OnTriggerEnter", arrived.GetComponent<Collider>());
                }
            }
        }
    }

    //Spielzeit in Sekunden, vom Frame-Schritt weitergezählt
    public static class Time
    {
        public static float time { get; internal set; }
    }

    //Level-Wechsel
    public static class Application
    {
        public static string loadedLevelName { get; private set; }

        //Die Objekte des alten Levels verschwinden; die des neuen baut der Host nach diesem Namen
        public static void LoadLevel(string name)
        {
            // This only empties the level and loads no scene, unlike Unity, so Host builds the
            // objects afterwards.
            Engine.objects.Clear();
            loadedLevelName = name;
        }
    }

    //Schaltet den Ton an und aus
    public static class AudioListener
    {
        public static bool pause;
    }

    //Log auf die Fehlerausgabe
    public static class Debug
    {
        public static void Log(object message)
        {
            Console.Error.WriteLine(message);
        }
    }

    //Hält eine Coroutine so viele Sekunden an
    public class WaitForSeconds
    {
        public readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }
}
