using UnityEngine;
using System.Collections;

//Diese Klasse ermöglicht es die Aktionen, die die Spielfigur ausführen soll einzustellen und sich dann im Spiel als Ziel zu verändern
public class ActionObject : MonoBehaviour
{
    public GameController gameController;
    public Transform target;
    public Action actionType;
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
    //Mit hilfe der Coroutine wird die Spielfigur kurze Zeit verlangsamt, sodass der Spieler noch eingreifen kann
    IEnumerator MyCoroutine(Collider other)
    {
        // Target and source change only after this wait, so the stopped agent keeps its old target
        // meanwhile.
        yield return new WaitForSeconds(1f);
        other.GetComponent<NavigationController>().target = target;
        other.GetComponent<NavigationController>().source = this.transform;
        // This is reached only when the agent's action matches this object, so only code, design
        // and sound objects raise the score.
        if(actionType == Action.code)
        {
            gameController.increaseScore();
        }
        else if(actionType == Action.design)
        {
            gameController.increaseScore();
        }
        else if (actionType == Action.sound)
        {
            gameController.increaseScore();
        }
        // The next action is chosen only after scoring, so a completed work action is followed by
        // a random one.
        NavigationController nc = other.GetComponent<NavigationController>();
        nc.GetRandomAction();

        // Resume undoes the Stop(true) issued on arrival.
        other.GetComponent<NavMeshAgent>().Resume();
    }

    void OnTriggerEnter(Collider other)
    {
        // Every collider entering here must carry a NavigationController.
        Actor tmpActor = other.GetComponent<NavigationController>().actor;

        //Die Funktion wird je Aktor nur einmal aufgerufen. Bei der zweiten Ankunft an diesem Aktionsobjekt, soll sich dieser weiterbewegen
        if(tmpActor == Actor.coder)
        {
            if (!trigger4Coder) return;
        }
        else if (tmpActor == Actor.designer)
        {
            if (!trigger4Designer) return;
        } else if(tmpActor == Actor.sound)
        {
            if (!trigger4Sound) return;
        }

        // The flag is cleared so later enters by this actor are ignored until a neighbouring piece
        // sets it again.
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


        NavigationController nc = other.GetComponent<NavigationController>();
        // A matching action stops the agent and hands over after the delay; otherwise the agent is
        // redirected at once and keeps moving.
        if(nc.action == actionType)
        { 
            other.GetComponent<NavMeshAgent>().Stop(true);

            Debug.Log(nc.transform);
            //Hier wird die MyCoroutine, also die Funktion wieder zeitverzögert aufgerufen
            StartCoroutine(MyCoroutine(other));
        }
        else
        {
            other.GetComponent<NavigationController>().target = target;
            other.GetComponent<NavigationController>().source = this.transform;
        }  
        
        //Hier soll immer die nächste Kreuzung bzw. das nächste Straßenstück verändert werden
        RouteHandler rh = target.gameObject.GetComponent<RouteHandler>();
        CornerHandler ch = target.gameObject.GetComponent<CornerHandler>();
        if (rh != null)
        {
            if (tmpActor == Actor.coder)
            {
                rh.trigger4Coder = true;
            }
            else if (tmpActor == Actor.designer)
            {
                rh.trigger4Designer = true;
            }
            else if (tmpActor == Actor.sound)
            {
                rh.trigger4Sound = true;
            }
        }
        else if (ch != null)
        {
            if (tmpActor == Actor.coder)
            {
                ch.trigger4Coder = true;
            }
            else if (tmpActor == Actor.designer)
            {
                ch.trigger4Designer = true;
            }
            else if (tmpActor == Actor.sound)
            {
                ch.trigger4Sound = true;
            }
        }

        // A mismatched action costs a life even though the agent is still sent on to the target.
        if (nc.action != actionType)
        {
            gameController.LoseLife();
        }
    }
}
