using UnityEngine;

//Diese Klasse ist für die Eckstücke der Straße zuständig
public class CornerHandler : MonoBehaviour
{
    /// <summary>
    /// The two ends of the corner; an agent entering from one is sent to the other.
    /// </summary>
    public Transform target1;
    public Transform target2;
    public bool trigger4Coder = true;
    public bool trigger4Designer = true;
    public bool trigger4Sound = true;
	// Use this for initialization
	void Start ()
    {
	
	}
	
	// Update is called once per frame
	void Update ()
    {
	
	}

    //Die ForceFields der an dieses Eckstück angrenzenden Straßenstücke und AktionObjekte sollen die Figur nach Ankunft bzw. Verlassen auch wieder weiterbewegen, normalerweise reicht es nicht aus das ForceField nur am passierten Element zu verändern
    private void ActivateTrigger(Transform t, Actor actor)
    {
        // Only the first of RouteHandler, CornerHandler or ActionObject found on t is re-armed; a
        // missing neighbour is skipped.
        if (t != null)
        {
            RouteHandler rh = t.gameObject.GetComponent<RouteHandler>();
            CornerHandler ch = t.gameObject.GetComponent<CornerHandler>();
            ActionObject ao = t.gameObject.GetComponent<ActionObject>();
            if (rh != null)
            {
                if (actor == Actor.coder)
                {
                    rh.trigger4Coder = true;
                }
                else if (actor == Actor.designer)
                {
                    rh.trigger4Designer = true;
                }
                else if (actor == Actor.sound)
                {
                    rh.trigger4Sound = true;
                }
            }
            else if (ch != null)
            {
                if (actor == Actor.coder)
                {
                    ch.trigger4Coder = true;
                }
                else if (actor == Actor.designer)
                {
                    ch.trigger4Designer = true;
                }
                else if (actor == Actor.sound)
                {
                    ch.trigger4Sound = true;
                }
            }
            else if (ao != null)
            {
                if (actor == Actor.coder)
                {
                    ao.trigger4Coder = true;
                }
                else if (actor == Actor.designer)
                {
                    ao.trigger4Designer = true;
                }
                else if (actor == Actor.sound)
                {
                    ao.trigger4Sound = true;
                }
            }
        }
    }

    void OnTriggerEnter(Collider other)
    {
        // Every collider entering here must carry a NavigationController.
        Actor tmpActor = other.GetComponent<NavigationController>().actor;
        
        //Die Funktion wird je Aktor nur einmal aufgerufen. Bei der zweiten Ankunft mir dem aktuellen Namen, soll sich dieser weiterbewegen
        if (tmpActor == Actor.coder)
        {
            if (!trigger4Coder) return;
        }else if(tmpActor == Actor.designer)
        {
            if (!trigger4Designer) return;
        } else if(tmpActor == Actor.sound)
        {
            if (!trigger4Sound) return;
        }

        // The old source must be read before the next line overwrites it. An agent coming from
        // neither end gets a null target.
        other.GetComponent<NavigationController>().target = findTargetFromSource(other.GetComponent<NavigationController>().source);
        other.GetComponent<NavigationController>().source = this.transform;

        // Cleared so repeated enters by the same actor are ignored until a neighbour re-arms it.
        if (tmpActor == Actor.coder)
        {
            trigger4Coder = false;
        }
        else if (tmpActor == Actor.designer)
        {
            trigger4Designer = false;
        }
        else if (tmpActor == Actor.sound)
        {
            trigger4Sound = false;
        }

        // Both ends are re-armed, including the one the agent came from, so it is handled again
        // whichever way it goes next.
        ActivateTrigger(target1, tmpActor);
        ActivateTrigger(target2, tmpActor);
    }

    //Die Hilfsfunktion sucht das Ziel, welches nicht die Quelle ist
    private Transform findTargetFromSource(Transform source)
    {
        if (source == target1) return target2;
        if (source == target2) return target1;
        return null;
    }
}
