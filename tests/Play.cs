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

    // Calls a public method on an object's scripts as a UI button does: an exception is printed.
    protected static void Click(string name, string method)
    {
        Assert.True(Engine.Click(Find(name), method));
    }
}
