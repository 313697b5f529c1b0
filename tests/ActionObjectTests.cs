/*
 * Tests how an ActionObject treats arriving actors on a short line: a road spot at x 0 with a
 * CornerHandler, a desk at x 1, and a spot called away at x -1. Each test makes one actor walking
 * from road to desk and drives it with Run frames.
 */
using UnityEngine;
using Xunit;

//Aktionsobjekte: passende Figur wartet und bekommt eine neue Aktion, falsche kostet ein Leben
public class ActionObjectTests : LevelTest
{
    private readonly SpriteManager sprites;
    private readonly GameController game;
    private readonly CornerHandler road;
    private readonly ActionObject desk;

    public ActionObjectTests()
    {
        sprites = Levels.MakeSprites();
        game = Levels.MakeGame();
        // The road's coder flag starts false, so the tests can see whether the desk's handling
        // sets it again.
        road = Spot("road", 0f).gameObject.AddComponent<CornerHandler>();
        desk = Spot("desk", 1f).gameObject.AddComponent<ActionObject>();
        desk.target = road.transform;
        desk.gameController = game;
        road.target1 = desk.transform;
        road.target2 = Spot("away", -1f);
        road.trigger4Coder = false;
    }

    [Theory]
    [InlineData(Action.code, 10)]
    [InlineData(Action.coffee, 0)]
    public void MatchingActorWaitsThenGoesOnWithTheOtherKindOfAction(Action action, int score)
    {
        desk.actionType = action;
        NavigationController coder = Levels.MakeActor(Actor.coder, road.transform, desk.transform, game, sprites);
        coder.action = action;

        // At the NavMeshAgent's default speed of 1, the coder reaches the desk after 1 s. Half a
        // second later it still stands there with its target unchanged, which shows that a
        // matching actor waits.
        Run(1.5f);
        Assert.Equal(1f, coder.transform.position.x);
        Assert.Same(desk.transform, coder.target);
        Assert.True(road.trigger4Coder);

        // One second later the coder is heading back to the road. Only the code desk scores 10 and
        // switches the action to food or later. A coffee desk scores 0 and leaves the action below
        // food.
        Run(1f);
        Assert.Same(road.transform, coder.target);
        Assert.Same(desk.transform, coder.source);
        Assert.Equal(score, game.score);
        Assert.Equal(score > 0, coder.action >= Action.food);
        Assert.Equal(3, game.life);
        Assert.True(coder.transform.position.x < 1f);
    }

    [Fact]
    public void OtherActorGoesOnAtOnceAndCostsALifeOnce()
    {
        desk.actionType = Action.code;
        NavigationController designer = Levels.MakeActor(Actor.designer, road.transform, desk.transform, game, sprites);

        // A designer arriving at a code desk turns back at once and costs one life. The hand-sent
        // second trigger checks that the same actor costs no further life.
        Run(1f);

        Assert.Same(road.transform, designer.target);
        Assert.Equal(2, game.life);
        Assert.False(game.life3.enabled);
        desk.gameObject.SendMessage("OnTriggerEnter", designer.GetComponent<Collider>());
        Assert.Equal(2, game.life);
    }
}
