using UnityEngine;

//Diese Klasse handhabt die Navigation der Spielfigur
public class NavigationController : MonoBehaviour
{
    public GameController gameController;
    //Die Quelle
    public Transform source;
    //Das Ziel, welches die Navgation zu diesem Punkt leitet
    public Transform target;
    //Eine Auflistung der Aktionen der Akteure
    public Action action;
    public Actor actor;
    public Sprite actionImage;
    public SpriteManager spriteManager;
    private NavMeshAgent agent;

    private Quaternion initialRotation;
    // Use this for initialization
	void Start ()
    {
        agent = this.GetComponent<NavMeshAgent>();
        initialRotation = transform.rotation;
        // Rotation is not left to the agent; it is reset to the start value every frame so the
        // figure keeps its starting orientation.
        agent.updateRotation = false;
    }
	
	// Update is called once per frame
	void Update ()
    {
        // The destination is set every frame so a target changed by a road piece takes effect at
        // once; target must not be null here.
        agent.SetDestination(target.position);
        transform.rotation = initialRotation;
        // Refreshed every frame because ActionSpriteHandler reads actionImage.
        actionImage = spriteManager.GetSpriteByAction(action);
	}

    public void GetRandomAction()
    {

        // An actor is first returned to its own work action; only when already on it is a random
        // action drawn.
        if(actor == Actor.coder)
        {
            if(action != Action.code)
            {
                action = Action.code;
                return;
            }
        }else if(actor == Actor.designer)
        {
            if(action != Action.design)
            {
                action = Action.design;
                return;
            }
        }else if(actor == Actor.sound)
        {
            if(action != Action.sound)
            {
                action = Action.sound;
                return;
            }
        }
        // Flooring a value in 4.00 to 9.99 gives 4 to 9, e.g. 9.5 becomes 9 (elif), so the draw
        // never yields a work action.
        int v = (int)Mathf.Floor(Random.Range(4.00f, 9.99f));
        action = (Action)v;
    }
}
