/*
 * Tests actor movement and the icon sprite that follows an actor's current action.
 */
using UnityEngine;
using Xunit;

//Figuren laufen zum Ziel und zeigen ihre Aktion
public class NavigationTests : LevelTest
{
    [Fact]
    public void ActorWalksToItsTargetShowingItsAction()
    {
        SpriteManager sprites = Levels.MakeSprites();
        NavigationController sound = Levels.MakeActor(Actor.sound, Spot("start", 0f), Spot("goal", 2f), Levels.MakeGame(), sprites);
        SpriteRenderer icon = Engine.objects.Find(o => o.name == "soundIcon").GetComponent<SpriteRenderer>();

        Run(1f);
        // Ten frames at speed 1 bring the actor halfway, to x 1, within three decimal places.
        Assert.Equal(1f, sound.transform.position.x, 3);
        Assert.Equal("sound", icon.sprite.name);

        sound.action = Action.fun;
        // Two frames after the action changes, the icon shows the new sprite.
        Run(0.2f);
        Assert.Equal("fun", icon.sprite.name);
        Run(1f);
        Assert.Equal(2f, sound.transform.position.x);
    }

    [Fact]
    public void EachActionHasItsOwnSprite()
    {
        SpriteManager sprites = Levels.MakeSprites();
        foreach (Action action in System.Enum.GetValues(typeof(Action)))
        {
            // MakeSprites names each Sprite after its field, so this shows that GetSpriteByAction
            // picks the field named after the action.
            Assert.Equal(action.ToString(), sprites.GetSpriteByAction(action).name);
        }
    }
}
