using System.IO;
using UnityEngine;
using Xunit;

// The scripts share static state, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Places objects as a scene holds them and steps frames, for the tests. Each test starts on an
/// empty scene, with no saved values and play on at level 1.
/// </summary>
public abstract class GameTest
{
    protected GameTest()
    {
        PlayerPrefs.FilePath = Path.Combine(Path.GetTempPath(), "game-tests-PlayerPrefs.txt");
        PlayerPrefs.DeleteAll();
        Host.Reset();
        Random.source = new System.Random(7);
        Controller.can_play = true;
        Controller.paused = false;
        Controller.level = 1;
        Controller.money = 0;
        Shop.player_object = 1;
    }

    /// <summary>A scene object with the named component, and the others given.</summary>
    protected static T Add<T>(string name, params System.Type[] others) where T : Component, new()
    {
        var obj = new GameObject(name);
        foreach (var type in others) typeof(GameObject).GetMethod("AddComponent").MakeGenericMethod(type).Invoke(obj, null);
        return obj.AddComponent<T>();
    }

    /// <summary>Steps frames of dt for that many seconds; nothing the scripts do may throw.</summary>
    protected static void Run(float seconds, float dt = 0.02f)
    {
        for (var t = 0f; t < seconds - dt / 2; t += dt) Host.Step(dt);
        Assert.Empty(Host.errors);
    }

    /// <summary>Asserts that an object of that name is in the scene and renames it, so that a second one shows.</summary>
    protected static GameObject Once(string name)
    {
        var obj = GameObject.Find(name);
        Assert.NotNull(obj);
        obj.name = "seen " + name;
        return obj;
    }

    protected static GameObject Child(GameObject parent, string name, string tag = "Untagged")
    {
        var child = new GameObject(name) { tag = tag };
        child.transform.parent = parent.transform;
        return child;
    }

    /// <summary>A new run of the game: the scene and the engine start anew, saved values stay.</summary>
    protected static void NewRun()
    {
        Host.Reset();
        Controller.level = 0;
        Controller.money = 0;
        Controller.music = 0;
        new GameObject("Controller").AddComponent<Controller>();
    }
}
