/*
 * Tests GameController on its own, built by Levels.MakeGame. Run frames drive its Start and
 * Update, and the public score and life methods are called directly.
 */
using UnityEngine;
using Xunit;

//Punkte, Leben und Endbildschirm
public class GameControllerTests : LevelTest
{
    private readonly GameController game;

    public GameControllerTests()
    {
        game = Levels.MakeGame();
    }

    [Fact]
    public void StartHidesEndScreenAndUpdateShowsScore()
    {
        // The first frame runs Start and then Update, so the end screen is hidden and the score
        // already reads "0%".
        Run(0.1f);
        Assert.False(game.gameEnd.enabled || game.gameOver.enabled || game.boss.enabled || game.replay.enabled || game.exit.enabled || game.smoke.enabled);
        Assert.Equal("0%", game.scoreText.text);

        game.score = 30;
        Run(0.1f);
        Assert.Equal("30%", game.scoreText.text);
    }

    [Fact]
    public void TenJobsWinWithDevelopmentTime()
    {
        // Twenty frames run here. Time.time is never reset between tests, so the expected "1
        // seconds" cannot be the absolute time. It fits a count from the first frame, which is 1.9
        // s, rounded down.
        Run(2f);
        // Nine jobs at 10 points each give 90 with no end screen. The tenth job reaches 100 and
        // wins.
        for (int job = 0; job < 9; job++) game.increaseScore();
        Assert.Equal(90, game.score);
        Assert.False(game.gameOver.enabled);

        game.increaseScore();

        Assert.Equal(100, game.score);
        Assert.True(game.gameEnd.enabled && game.gameOver.enabled && game.replay.enabled);
        Assert.False(game.scoreText.enabled);
        Assert.Equal("Game Completed!\nDevelopment Time:\n1 seconds", game.gameOver.text);
        // The LevelTest constructor sets pause to false, so true here shows that the end of the
        // game silenced the sound.
        Assert.True(AudioListener.pause);
    }

    [Fact]
    public void EachLossHidesOneLifeAndTheLastEndsTheGame()
    {
        Run(3f);
        // Lives disappear from the last to the first: life3, then life2, then life1 together with
        // the Game Over screen.
        game.LoseLife();
        Assert.False(game.life3.enabled);
        Assert.True(game.life2.enabled && game.life1.enabled);
        game.LoseLife();
        Assert.False(game.life2.enabled);
        Assert.True(game.life1.enabled);
        Assert.False(game.gameOver.enabled);

        game.LoseLife();

        Assert.False(game.life1.enabled);
        Assert.True(game.gameEnd.enabled && game.gameOver.enabled && game.replay.enabled && game.exit.enabled);
        Assert.Equal("Game Over\nSurvival Time:\n2 seconds", game.gameOver.text);
        Assert.True(AudioListener.pause);
    }
}
