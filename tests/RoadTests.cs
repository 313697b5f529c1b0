/*
 * Tests road pieces and corners. Pieces change shape when clicked and pass arriving actors on, and
 * both kinds of road act only once per arrival. Each test builds a piece or corner with Spot
 * neighbours and either runs frames or sends OnTriggerEnter by hand.
 */
using UnityEngine;
using Xunit;

//Straßenstücke und Eckstücke drehen und leiten die Figuren
public class RoadTests : LevelTest
{
    private readonly SpriteManager sprites;
    private readonly GameController game;

    public RoadTests()
    {
        sprites = Levels.MakeSprites();
        game = Levels.MakeGame();
    }

    //Ein Straßenstück bei (1, 0) mit Nachbarn an allen Seiten außer der leeren
    private RouteHandler Piece(string emptySide, RouteHandler.Direction shape)
    {
        // The piece stands at (1, 0). Its neighbours are at (1, 1), (2, 0), (1, -1) and (0, 0),
        // and each is a Spot with a Collider.
        GameObject piece = Spot("piece", 1f).gameObject;
        piece.AddComponent<SpriteRenderer>();
        RouteHandler route = piece.AddComponent<RouteHandler>();
        route.spriteManager = sprites;
        route.currentDirection = shape;
        // The one side left null is the side the tests expect the piece to treat as blocked.
        if (emptySide != "north") route.north = Spot("north", 1f, 1f);
        if (emptySide != "east") route.east = Spot("east", 2f);
        if (emptySide != "south") route.south = Spot("south", 1f, -1f);
        if (emptySide != "west") route.west = Spot("west", 0f);
        return route;
    }

    [Theory]
    [InlineData("north", "westEast", "westSouth", "eastSouth")]
    [InlineData("south", "westEast", "westNorth", "eastNorth")]
    [InlineData("west", "northSouth", "eastNorth", "eastSouth")]
    [InlineData("east", "northSouth", "westSouth", "westNorth")]
    public void ClickTurnsToTheNextShapeAwayFromTheEmptySide(string emptySide, string first, string second, string third)
    {
        RouteHandler route = Piece(emptySide, (RouteHandler.Direction)System.Enum.Parse(typeof(RouteHandler.Direction), first));
        SpriteRenderer renderer = route.GetComponent<SpriteRenderer>();
        // After one frame, Start should have found the empty side and drawn the first shape.
        Run(0.1f);
        Assert.Equal(emptySide, route.blockedDirection.ToString());
        Assert.Equal(first, renderer.sprite.name);

        // Three clicks cycle through the two other shapes that avoid the empty side and come back
        // to the first. With north empty, westEast becomes westSouth, then eastSouth, then
        // westEast again.
        foreach (string shape in new[] { second, third, first })
        {
            route.gameObject.SendMessage("OnMouseDown");
            Assert.Equal(shape, route.currentDirection.ToString());
            Assert.Equal(shape, renderer.sprite.name);
        }
    }

    [Theory]
    [InlineData(RouteHandler.Direction.westEast, "east")]
    [InlineData(RouteHandler.Direction.westNorth, "north")]
    [InlineData(RouteHandler.Direction.eastNorth, "west")]
    public void ArrivalSendsTheActorOnAlongTheShapeOrBack(RouteHandler.Direction shape, string next)
    {
        // The coder walks from the west neighbour at x 0 to the piece at x 1 and arrives after 1
        // s. westEast sends it east and westNorth sends it north. eastNorth has no west opening,
        // so the coder is sent back west.
        RouteHandler route = Piece("south", shape);
        NavigationController coder = Levels.MakeActor(Actor.coder, route.west, route.transform, game, sprites);

        Run(1f);

        Assert.Equal(next, coder.target.gameObject.name);
        Assert.Same(route.transform, coder.source);
    }

    [Fact]
    public void PieceActsOncePerActorAndRearmsItsNeighbours()
    {
        RouteHandler route = Piece("south", RouteHandler.Direction.westEast);
        ActionObject north = route.north.gameObject.AddComponent<ActionObject>();
        RouteHandler east = route.east.gameObject.AddComponent<RouteHandler>();
        CornerHandler west = route.west.gameObject.AddComponent<CornerHandler>();
        // The neighbours' flags start cleared so the assertions can see which ones the piece sets
        // again.
        north.trigger4Coder = east.trigger4Coder = west.trigger4Coder = east.trigger4Designer = false;
        NavigationController coder = Levels.MakeActor(Actor.coder, route.west, route.transform, game, sprites);

        // The trigger is sent by hand with no frame run, so only the piece's own handling changes
        // state.
        route.gameObject.SendMessage("OnTriggerEnter", coder.GetComponent<Collider>());

        Assert.True(north.trigger4Coder && east.trigger4Coder && west.trigger4Coder);
        // Only the arriving actor's flag is set; the designer flag stays false.
        Assert.False(east.trigger4Designer);
        // The source is reset by hand. The piece must not act on a second arrival of the same
        // actor, so the source stays as it was set.
        coder.source = route.west;
        route.gameObject.SendMessage("OnTriggerEnter", coder.GetComponent<Collider>());
        Assert.Same(route.west, coder.source);
    }

    [Fact]
    public void CornerSendsTheActorToItsOtherEndOnce()
    {
        CornerHandler corner = Spot("corner", 1f).gameObject.AddComponent<CornerHandler>();
        corner.target1 = Spot("start", 0f);
        corner.target2 = Spot("end", 1f, 1f);
        NavigationController designer = Levels.MakeActor(Actor.designer, corner.target1, corner.transform, game, sprites);

        // The corner at x 1 sends the designer on to its other end, at (1, 1).
        Run(1f);

        Assert.Same(corner.target2, designer.target);
        Assert.Same(corner.transform, designer.source);
        // The second trigger, sent after the source has been changed, leaves the target as it is,
        // so the corner acts only once.
        designer.source = corner.target2;
        corner.gameObject.SendMessage("OnTriggerEnter", designer.GetComponent<Collider>());
        Assert.Same(corner.target2, designer.target);
    }
}
