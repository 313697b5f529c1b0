//Steht für die Unity-Engine ein: Sprites, Collider und der NavMeshAgent
namespace UnityEngine
{
    //Ein Bild, hier nur sein Name
    public class Sprite
    {
        public string name;

        public Sprite(string name)
        {
            this.name = name;
        }
    }

    //Zeigt ein Sprite an
    public class SpriteRenderer : Component
    {
        public Sprite sprite;
    }

    //Macht ein Objekt für Trigger und Klicks greifbar
    public class Collider : Component
    {
    }

    //Geht geradewegs mit seiner Geschwindigkeit auf das Ziel zu, solange er nicht gestoppt ist
    public class NavMeshAgent : Behaviour
    {
        public float speed = 1f;
        public bool updateRotation = true;
        public Vector3 destination;
        private bool stopped;

        public void SetDestination(Vector3 target)
        {
            destination = target;
        }

        public void Stop(bool stopUpdates)
        {
            stopped = true;
        }

        public void Resume()
        {
            stopped = false;
        }

        //Ein Frame Bewegung; true bei Ankunft am Ziel
        internal bool Move(float deltaTime)
        {
            // Moves in a straight line, with no NavMesh path or acceleration, unlike Unity's
            // agent.
            Vector3 from = transform.position;
            float distance = Vector3.Distance(from, destination);
            if (stopped || distance == 0f) return false;
            float step = speed * deltaTime;
            if (step >= distance - 0.0001f)
            {
                transform.position = destination;
                return true;
            }
            float part = step / distance;
            transform.position = new Vector3(from.x + (destination.x - from.x) * part, from.y + (destination.y - from.y) * part, from.z + (destination.z - from.z) * part);
            return false;
        }
    }
}
