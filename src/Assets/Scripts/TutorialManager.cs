using UnityEngine;

//Diese Klasse ist für das Hintergrundmenu (Funktionalität der Buttons im Tutorial) zuständig
public class TutorialManager : MonoBehaviour
{
    // Use this for initialization
	void Start ()
    {
	
	}
	
	// Update is called once per frame
	void Update ()
    {
	
	}
    //starten des 2. Tutorials
    public void SecondTutorial()
    {
        // Scene names must match scenes added to the build, or loading fails.
        Application.LoadLevel("Tutorial2");
    }
    //starten des 3. Tutorials
    public void ThirdTutorial()
    {
        Application.LoadLevel("Tutorial3");
    }
    //zurückkehren zum Hauptmenu
    public void QuitTutorial()
    {
        // Returns to the same menu scene that GameController.ResetGame loads.
        Application.LoadLevel("MainScreen");
    }
}
