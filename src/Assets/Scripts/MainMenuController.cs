using UnityEngine;

//Diese Klasse ist für das Hintergrundmenu (Funktionalität der Buttons) zuständig
public class MainMenuController : MonoBehaviour
{
    // Use this for initialization
	void Start ()
    {
	
	}
	
	// Update is called once per frame
	void Update ()
    {
	
	}
    //Spiel starten
    public void StartGame()
    {
        // Scene names must match scenes added to the build, or loading fails.
        Application.LoadLevel("Game");
    }
    public void StartTutorial()
    {
        Application.LoadLevel("Tutorial1");
    }
}
