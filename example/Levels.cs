using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

//Baut die Objekte jedes Levels mit ihren Feldern, wie die Szenen sie halten
public static class Levels
{
    //Die Spielszene: Name, x, y und bei Straßenstücken die Anfangsform; die Straße liegt bei y = 0
    private static readonly string[] map =
    {
        "r1 0 0 northSouth", "r2 1 0 westEast", "r3 2 0 westEast", "r4 3 0 westEast",
        "r5 4 0 westEast", "r6 5 0 westEast", "r7 6 0 westEast", "corner 7 0",
        "code 0 1", "design 0 -1", "sound 1 1", "food 2 -1", "coffee 3 1",
        "wc 4 -1", "sleep 5 1", "fun 6 1", "elif 7 -1"
    };

    /// <summary>
    /// Unknown level names build nothing and leave the level empty.
    /// </summary>
    public static void Build(string level)
    {
        if (level == "MainScreen")
        {
            MainMenuController menu = new GameObject("MainMenu").AddComponent<MainMenuController>();
            MakeButton("Start", menu, "StartGame");
            MakeButton("Tutorial", menu, "StartTutorial");
        }
        else if (level.StartsWith("Tutorial"))
        {
            TutorialManager tutorial = new GameObject("Tutorial").AddComponent<TutorialManager>();
            // Tutorial3 gets no Next button. Tutorial1 leads to the second tutorial, and any other
            // Tutorial name leads to the third.
            if (level != "Tutorial3") MakeButton("Next", tutorial, level == "Tutorial1" ? "SecondTutorial" : "ThirdTutorial");
            MakeButton("Quit", tutorial, "QuitTutorial");
        }
        else if (level == "Game")
        {
            BuildGame();
        }
    }

    //Die Spielszene: GameController, Sprites, das Straßennetz nach der Karte und die drei Figuren
    private static void BuildGame()
    {
        GameController game = MakeGame();
        SpriteManager sprites = MakeSprites();
        Dictionary<string, Transform> cells = new Dictionary<string, Transform>();
        // Cells are keyed by "x y", so a later entry at the same position would replace the
        // earlier one in the lookup.
        foreach (string entry in map)
        {
            string[] parts = entry.Split(' ');
            GameObject cell = new GameObject(parts[0]);
            cell.transform.position = new Vector3(int.Parse(parts[1]), int.Parse(parts[2]), 0f);
            cell.AddComponent<Collider>();
            cells[parts[1] + " " + parts[2]] = cell.transform;
        }
        // Second pass: every cell exists now, so neighbour lookups work regardless of map order.
        foreach (string entry in map)
        {
            string[] parts = entry.Split(' ');
            int x = int.Parse(parts[1]);
            int y = int.Parse(parts[2]);
            GameObject cell = Cell(cells, x, y).gameObject;
            if (parts.Length > 3)
            {
                RouteHandler route = cell.AddComponent<RouteHandler>();
                // Missing neighbours stay null; r1 at (0, 0) gets no west, and r2 at (1, 0) gets
                // no south.
                route.north = Cell(cells, x, y + 1);
                route.east = Cell(cells, x + 1, y);
                route.south = Cell(cells, x, y - 1);
                route.west = Cell(cells, x - 1, y);
                route.spriteManager = sprites;
                // The fourth map word must name a RouteHandler.Direction value exactly, or
                // Enum.Parse throws.
                route.currentDirection = (RouteHandler.Direction)System.Enum.Parse(typeof(RouteHandler.Direction), parts[3]);
                cell.AddComponent<SpriteRenderer>();
            }
            else if (parts[0] == "corner")
            {
                //Das Eckstück verbindet r7 im Westen mit elif im Süden
                CornerHandler corner = cell.AddComponent<CornerHandler>();
                corner.target1 = Cell(cells, x - 1, y);
                corner.target2 = Cell(cells, x, y - 1);
            }
            else
            {
                ActionObject actionObject = cell.AddComponent<ActionObject>();
                // The cell name must name an Action value exactly, or Enum.Parse throws.
                actionObject.actionType = (Action)System.Enum.Parse(typeof(Action), parts[0]);
                // This is the road cell in the same column, so coffee at (3, 1) leads to r4.
                actionObject.target = Cell(cells, x, 0);
                actionObject.gameController = game;
            }
        }

        //Die drei Figuren starten auf r5, r6 und r7, unterwegs nach Westen
        for (int i = 0; i < 3; i++)
        {
            // Actor 0 walks from r5 to r4, and actor 2 walks from r7 to r6.
            MakeActor((Actor)i, Cell(cells, 4 + i, 0), Cell(cells, 3 + i, 0), game, sprites);
        }
    }

    //Der GameController mit seinen Bildern und Texten; Replay und Exit sind Knöpfe
    public static GameController MakeGame()
    {
        GameController game = new GameObject("GameController").AddComponent<GameController>();
        game.life = 3;
        game.score = 0;
        game.life1 = new GameObject("life1").AddComponent<Image>();
        game.life2 = new GameObject("life2").AddComponent<Image>();
        game.life3 = new GameObject("life3").AddComponent<Image>();
        game.gameEnd = new GameObject("gameEnd").AddComponent<Image>();
        game.smoke = new GameObject("smoke").AddComponent<Image>();
        game.boss = new GameObject("boss").AddComponent<Image>();
        // The Image sits on the button object, so hiding it also disables the button.
        game.replay = MakeButton("Replay", game, "ResetLevel").gameObject.AddComponent<Image>();
        game.exit = MakeButton("Exit", game, "ResetGame").gameObject.AddComponent<Image>();
        game.gameOver = new GameObject("gameOver").AddComponent<Text>();
        game.scoreText = new GameObject("scoreText").AddComponent<Text>();
        return game;
    }

    //Ein leeres Platzhalter-Sprite für jedes Feld, nach dem Feld benannt
    public static SpriteManager MakeSprites()
    {
        SpriteManager sprites = new GameObject("SpriteManager").AddComponent<SpriteManager>();
        foreach (FieldInfo field in typeof(SpriteManager).GetFields())
        {
            // Each Sprite field gets a sprite named like the field, so tests can compare names;
            // other fields stay unset.
            if (field.FieldType == typeof(Sprite)) field.SetValue(sprites, new Sprite(field.Name));
        }
        return sprites;
    }

    //Eine Figur an der Quelle, unterwegs zum Ziel, mit ihrem Beruf als erster Aktion und dem Aktions-Sprite als Kind
    public static NavigationController MakeActor(Actor actor, Transform source, Transform target, GameController game, SpriteManager sprites)
    {
        GameObject body = new GameObject(actor.ToString());
        body.transform.position = source.position;
        NavigationController navigation = body.AddComponent<NavigationController>();
        navigation.actor = actor;
        // Actor number n gets the Action with value n + 1.
        navigation.action = (Action)(actor + 1);
        navigation.source = source;
        navigation.target = target;
        navigation.gameController = game;
        navigation.spriteManager = sprites;
        body.AddComponent<NavMeshAgent>();
        body.AddComponent<Collider>();
        // Named actor + "Icon", such as "soundIcon", which the tests look up by name.
        GameObject icon = new GameObject(body.name + "Icon");
        icon.transform.parent = body.transform;
        icon.AddComponent<SpriteRenderer>();
        icon.AddComponent<ActionSpriteHandler>();
        return navigation;
    }

    private static Transform Cell(Dictionary<string, Transform> cells, int x, int y)
    {
        Transform cell;
        // Returns null when no cell lies there, as at the map edges.
        return cells.TryGetValue(x + " " + y, out cell) ? cell : null;
    }

    //Ein Knopf der Oberfläche, der beim Klick die Methode am Empfänger aufruft
    private static Button MakeButton(string name, MonoBehaviour receiver, string method)
    {
        Button button = new GameObject(name).AddComponent<Button>();
        button.receiver = receiver;
        button.method = method;
        return button;
    }
}

//Ein Knopf: ein Klick ruft die Methode am Empfänger auf, solange sein Bild gezeigt wird
public class Button : MonoBehaviour
{
    public MonoBehaviour receiver;
    public string method;

    void OnMouseDown()
    {
        Image image = GetComponent<Image>();
        // Clicks while the Image is hidden do nothing, and a button without an Image always
        // reacts.
        if (image == null || image.enabled) receiver.gameObject.SendMessage(method);
    }
}
