/*
 * Tracks the round's score, lives and start time, and switches between the running display and an
 * end screen. Start hides every end-screen element and records the start time, and Update redraws
 * the score as a percentage each frame. Other scripts call increaseScore and LoseLife, which lead
 * to the win or game-over screen, and the two reset methods reload scenes by name.
 */
using UnityEngine;
using UnityEngine.UI;

//Diese Klasse konntrolliert das Spiel
public class GameController : MonoBehaviour
{
    //Die Variablen die angezeigt werden sollen
    public float timestamp;
    public int life;
    public int score;
    public Image life1;
    public Image life2;
    public Image life3;
    public Image gameEnd;
    public Image smoke;
    public Image boss;
    public Image replay;
    public Image exit;
    public Text gameOver;
    public Text scoreText;
    // Use this for initialization
	void Start ()
    {
        // Both end screens measure their time from this moment.
        timestamp = Time.time;
        gameEnd.enabled = false;
        gameOver.enabled = false;
        boss.enabled = false;
        replay.enabled = false;
        exit.enabled = false;
        smoke.enabled = false;
    }
	
	// Update is called once per frame
	void Update ()
    {
        scoreText.text = score + "%";
        
	}
    //GameOver Bildschirm
    void GameOver()
    {
        // Pauses all audio while the end screen is up.
        AudioListener.pause = true;
        gameEnd.enabled = true;
        gameOver.enabled = true;
        boss.enabled = true;
        replay.enabled = true;
        exit.enabled = true;
        smoke.enabled = true;
        float current = Time.time;
        float time = current - timestamp;
        int iTime = (int)time;
        // Seconds are truncated, so 47.8 s shows as 47, and the text is appended to whatever the
        // label already holds.
        gameOver.text += "Game Over\nSurvival Time:\n" + iTime + " seconds";
        scoreText.enabled = false;
    }
    //Win Bildschirm
    void WinGameOver()
    {
        AudioListener.pause = true;
        gameEnd.enabled = true;
        gameOver.enabled = true;
        boss.enabled = true;
        // Unlike GameOver, this screen leaves the exit image hidden.
        replay.enabled = true;
        smoke.enabled = true;
        float current = Time.time;
        float time = current - timestamp;
        int iTime = (int)time;
        gameOver.text += "Game Completed!\nDevelopment Time:\n" + iTime + " seconds";
        scoreText.enabled = false;
    }
    //Spiel zurücksetzen
    public void ResetGame()
    {
        Application.LoadLevel("MainScreen");
    }
    //Level neu starten
    public void ResetLevel()
    {
        Application.LoadLevel("Game");
    }
    //Score vergrößern und verfsuchen den Level zu beenden
    public void increaseScore()
    {
        // Adds 10 only while the score is at most 90, so from 0 it climbs 10, 20 … 100 and stops.
        // From 90 the next call reaches 100 and opens the win screen, and any later call skips the
        // addition but still reaches the win check.
        if (score <= 90)
        {
            score += 10;
        }

        if(score == 100)
        {
            WinGameOver();
        }
    }

    //Leben verlieren und die entsprechende Lebensanzeige ausblenden
    public void LoseLife()
    {
        life--;
        if (life == 0)
        {
            // The game-over screen is shown first, and then one icon is still hidden below.
            GameOver();
        }
        // Going from 3 to 2 hides life3 and from 2 to 1 hides life2, while 0 or any other value
        // falls through to the else branch and hides life1.
        if(life == 2)
        {
            life3.enabled = false;
        }else if(life == 1)
        {
            life2.enabled = false;
        }
        else
        {
            life1.enabled = false;
        }
    }
}
