using System.Collections.Generic;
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

    /// <summary>Random.Range gives these values in turn, each held within its range, the last one from then on.</summary>
    protected static void Roll(params int[] values) => Random.source = new Rolls(new Queue<int>(values));

    class Rolls(Queue<int> values) : System.Random
    {
        public override int Next(int min, int max) => System.Math.Clamp(values.Count > 1 ? values.Dequeue() : values.Peek(), min, max - 1);
    }

    /// <summary>A collider on an object of its own, tagged as the other object of a contact.</summary>
    protected static Collider Tagged(string tag) => new GameObject(tag) { tag = tag }.AddComponent<Collider>();

    /// <summary>Steps frames for that many seconds, sending the message at the end of each, as the physics engine sends OnTriggerStay.</summary>
    protected static void Touch(Component target, string message, object value, float seconds, float dt = 0.02f)
    {
        for (var t = 0f; t < seconds - dt / 2; t += dt) { Host.Step(dt); target.gameObject.SendMessage(message, value); }
        Assert.Empty(Host.errors);
    }

    protected static void Send(Component target, string message, object value = null) => target.gameObject.SendMessage(message, value);

    /// <summary>What the action prints.</summary>
    protected static string Printed(System.Action action)
    {
        var console = System.Console.Out;
        var output = new StringWriter();
        System.Console.SetOut(output);
        try { action(); } finally { System.Console.SetOut(console); }
        return output.ToString();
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

/// <summary>Keeps the names of the messages that the scripts send to an object such as "HeyZap" or "GPGS".</summary>
public class Receiver : MonoBehaviour
{
    public List<string> got = new List<string>();
    void Show() => got.Add("Show");
    void Banner_Show() => got.Add("Banner_Show");
    void Banner_Hide() => got.Add("Banner_Hide");
    void Login() => got.Add("Login");
    void ShowLeaderBoard() => got.Add("ShowLeaderBoard");
    void Audio_Click() => got.Add("Audio_Click");
    void Crash() => got.Add("Crash");
}
