using System;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The engine stand-in is global, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Starts the game as the player does, from build index 0 with empty prefs, and keeps what it prints.
public abstract class Play : IDisposable
{
    readonly TextWriter console = Console.Out;
    readonly StringWriter printed = new StringWriter();

    protected Play()
    {
        Console.SetOut(printed);
        PlayerPrefs.DeleteAll();
        Scenes.Start();
    }

    public void Dispose() { Console.SetOut(console); }

    protected string Printed { get { return printed.ToString(); } }

    protected static GameObject Find(string name) { return GameObject.Find(name) ?? GameObject.FindWithTag(name); }
    protected static T Get<T>(string name) where T : class { return Find(name).GetComponent<T>(); }
    protected static string Text(string name) { return Get<Text>(name).text; }
    protected static bool Shown(string name) { return GameObject.Find(name) != null; }
    protected static GameManager Game { get { return Get<GameManager>("Game_Manager"); } }
    protected static RCC_CarControllerV3 Car { get { return Get<RCC_CarControllerV3>("Player"); } }
    protected static void Wait(float seconds) { Engine.Run(seconds); }

    // Runs the game's first frame, then loads the scene and runs its first frame.
    protected static void Open(string scene)
    {
        Wait(0.02f);
        Engine.Load(Engine.SceneIndexOf(scene));
        Wait(0.02f);
    }

    // A collision, then the No_Drifting_Area's trigger entered and stayed in: each resets the drift.
    protected static void AssertEachResetsTheDrift(System.Func<float> score, System.Action set)
    {
        foreach (string message in new[] { "OnCollisionEnter", "OnTriggerEnter", "OnTriggerStay" })
        {
            set();
            Engine.Send(Find("Player"), message, message == "OnCollisionEnter" ? new Collision() : (object)Get<BoxCollider>("No_Drifting_Area"));
            Assert.Equal(0, score());
        }
    }

    // Calls a public method on an object's scripts as a UI button does: an exception is printed.
    protected static void Click(string name, string method)
    {
        Assert.True(Engine.Click(Find(name), method));
    }
}
