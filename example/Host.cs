/*
 * Runs the game as a text console. Main loads the main screen, prints it, then reads one command
 * per line, runs it through Execute and prints the screen again until input ends. Load and Execute
 * both finish in Follow, which builds a level's objects through Levels.Build and runs a
 * zero-length first frame only when the object list is empty, as it is right after
 * Application.LoadLevel has cleared it. Screen walks Engine.objects in creation order and renders
 * them as lines of text.
 */
using System;
using System.Globalization;
using System.Text;
using UnityEngine;
using UnityEngine.UI;

//Übernimmt den Teil der Engine: lädt die Level, führt die Befehle aus und zeigt den Bildschirm als Text
public static class Host
{
    /// <summary>
    /// Every wait is cut into frames of this length: "wait 6.5" gives Math.Round(65) = 65 frames,
    /// while "wait 0.04" rounds to 0 frames and does nothing.
    /// </summary>
    private const float FrameTime = 0.1f;

    public static void Main()
    {
        Load("MainScreen");
        Console.Write(Screen());
        string line;
        // ReadLine returns null at the end of input, which ends the loop.
        while ((line = Console.ReadLine()) != null)
        {
            Execute(line);
            Console.Write(Screen());
        }
    }

    public static void Load(string level)
    {
        Application.LoadLevel(level);
        Follow();
    }

    //Nach Application.LoadLevel ist der Level leer: dann seine Objekte bauen und den ersten Frame laufen lassen
    private static void Follow()
    {
        // A non-empty list means the level is already built. A click whose handler loads a new
        // level empties the list, so the Follow call after Execute builds that level. Step(0f)
        // runs the Start of the new behaviours without advancing Time.time.
        if (Engine.objects.Count > 0) return;
        Levels.Build(Application.loadedLevelName);
        Engine.Step(0f);
    }

    //Führt einen Befehl aus: "click NAME" oder "wait SECONDS"
    public static void Execute(string line)
    {
        // Empty entries are dropped, so "click  r1" with two spaces still gives the two words
        // "click" and "r1".
        string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        float seconds;
        if (words.Length == 2 && words[0] == "click")
        {
            // Find takes the first object created with that name, and SendMessage reaches every
            // script on it.
            GameObject clicked = Engine.objects.Find(o => o.name == words[1]);
            if (clicked == null) Console.WriteLine("There is no " + words[1] + " in " + Application.loadedLevelName + ".");
            else clicked.SendMessage("OnMouseDown");
        }
        else if (words.Length == 2 && words[0] == "wait" && float.TryParse(words[1], NumberStyles.Float, CultureInfo.InvariantCulture, out seconds))
        {
            // The invariant culture makes "6.5" parse with a dot in any locale. A negative time
            // gives no frames.
            for (int frame = (int)Math.Round(seconds / FrameTime); frame > 0; frame--) Engine.Step(FrameTime);
        }
        else
        {
            Console.WriteLine("Commands: click NAME, wait SECONDS");
        }
        // Runs after unknown or failed commands too; it only builds something when the command
        // changed the level.
        Follow();
    }

    //Der Bildschirm als Text
    public static string Screen()
    {
        StringBuilder screen = new StringBuilder("== " + Application.loadedLevelName + " ==\n");
        foreach (GameObject o in Engine.objects)
        {
            GameController game = o.GetComponent<GameController>();
            Button button = o.GetComponent<Button>();
            RouteHandler route = o.GetComponent<RouteHandler>();
            NavigationController navigation = o.GetComponent<NavigationController>();
            if (game != null)
            {
                if (game.scoreText.enabled) screen.Append("score: " + game.scoreText.text + "\n");
                screen.Append("lives:");
                // Lives are listed by the names of their enabled Images, for example " life1
                // life2" once life3 has been hidden.
                foreach (Image life in new[] { game.life1, game.life2, game.life3 })
                {
                    if (life.enabled) screen.Append(" " + life.gameObject.name);
                }
                screen.Append("\n");
                if (game.gameOver.enabled) screen.Append(game.gameOver.text + "\n");
            }
            // A button with no Image is always listed. One with a disabled Image is hidden, which
            // matches Button.OnMouseDown ignoring clicks while its Image is off.
            if (button != null && (o.GetComponent<Image>() == null || o.GetComponent<Image>().enabled)) screen.Append("button " + o.name + "\n");
            if (route != null) screen.Append("road " + o.name + ": " + o.GetComponent<SpriteRenderer>().sprite.name + "\n");
            if (navigation != null)
            {
                // The icon is the first object parented to the actor, which is the "<name>Icon"
                // child made by Levels.MakeActor. When it has no sprite, "-" is printed.
                Sprite icon = Engine.objects.Find(i => i.transform.parent == o.transform).GetComponent<SpriteRenderer>().sprite;
                screen.Append(o.name + ": " + (icon == null ? "-" : icon.name) + ", from " + navigation.source.gameObject.name + " to " + navigation.target.gameObject.name + "\n");
            }
        }
        return screen.ToString();
    }
}
