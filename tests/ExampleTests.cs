using UnityEngine;
using Xunit;

//Das Spiel-Level des Beispiels, gespielt mit seinen eigenen Befehlen
public class ExampleTests : LevelTest
{
    [Fact]
    public void TurningTheFirstPieceBringsTheCoderToHisDesk()
    {
        Host.Load("Game");
        GameController game = Engine.objects.Find(o => o.name == "GameController").GetComponent<GameController>();

        Host.Execute("click r1");
        // 65 frames of 0.1 s are enough for the coder to reach a desk and score.
        Host.Execute("wait 6.5");

        Assert.Equal("10%", game.scoreText.text);
    }
}
