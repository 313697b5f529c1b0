using UnityEngine;

//Diese Klasse überprüft die Aktion des Spielers und zeigt das entsprechende Sprite an
public class ActionSpriteHandler : MonoBehaviour
{
    // Use this for initialization
	void Start ()
    {
	
	}
	
	// Update is called once per frame
	void Update ()
    {
        // Copies the agent's current action sprite every frame, so a NavigationController must sit
        // on this object or a parent.
        GetComponent<SpriteRenderer>().sprite = GetComponentInParent<NavigationController>().actionImage;
	}
}
