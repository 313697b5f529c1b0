/*
 * Checks that each menu method loads its level, by putting one controller on an empty object and
 * sending it the method name.
 */
using UnityEngine;
using Xunit;

//Die Knöpfe der Menüs laden ihre Level
public class MenuTests : LevelTest
{
    [Theory]
    [InlineData(typeof(MainMenuController), "StartGame", "Game")]
    [InlineData(typeof(MainMenuController), "StartTutorial", "Tutorial1")]
    [InlineData(typeof(TutorialManager), "SecondTutorial", "Tutorial2")]
    [InlineData(typeof(TutorialManager), "ThirdTutorial", "Tutorial3")]
    [InlineData(typeof(TutorialManager), "QuitTutorial", "MainScreen")]
    [InlineData(typeof(GameController), "ResetLevel", "Game")]
    [InlineData(typeof(GameController), "ResetGame", "MainScreen")]
    public void ButtonLoadsLevel(System.Type controller, string method, string level)
    {
        GameObject menu = new GameObject("Menu");
        // The controller type is only known at run time, so AddComponent<T> is closed over it by
        // reflection.
        typeof(GameObject).GetMethod("AddComponent").MakeGenericMethod(controller).Invoke(menu, null);

        // SendMessage reaches the method through Receive even when it is private.
        menu.SendMessage(method);

        // LoadLevel only clears the objects and records the name; nothing here builds the new
        // level.
        Assert.Equal(level, Application.loadedLevelName);
    }
}
