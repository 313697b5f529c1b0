using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

//Basis der Tests: jeder beginnt in einem leeren Level und baut nur die Objekte, die er braucht
public abstract class LevelTest
{
    protected LevelTest()
    {
        // Clears the objects left by the previous test; Time.time is not reset.
        Application.LoadLevel("Test");
        AudioListener.pause = false;
    }

    //Lässt die Frames so viele Sekunden laufen
    protected static void Run(float seconds)
    {
        // Uses the same 0.1 s frames and rounding as Host's wait command.
        for (int frame = (int)System.Math.Round(seconds / 0.1f); frame > 0; frame--) Engine.Step(0.1f);
    }

    //Ein Ort mit Collider auf der Ebene
    protected static Transform Spot(string name, float x, float y = 0f)
    {
        GameObject spot = new GameObject(name);
        spot.transform.position = new Vector3(x, y, 0f);
        spot.AddComponent<Collider>();
        return spot.transform;
    }
}
