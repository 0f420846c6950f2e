// The host's part, which Unity plays in the game: it registers the race scene built from the scripts of
// src/, starts from the loading object, steps frames of simulated time, moves the player as the rider
// and the physics engine would, and prints the HUD once a simulated second until a score table appears.
// Usage: dotnet run --project example [speed in m/s, 80 by default]
using System;
using System.Globalization;
using UnityEngine;
using UnityEngine.UI;

// Parsed with the invariant culture, so "80.5" reads the same under any locale; the default 80 m/s
// moves the player 1.6 m a frame at dt 0.02.
var speed = args.Length > 0 ? float.Parse(args[0], CultureInfo.InvariantCulture) : 80f;
// Fifty frames make a simulated second, so frame % 50 prints once a second and the 30000-frame
// loop caps the run at ten simulated minutes.
const float dt = 0.02f;

// Both names build the same race; Host runs Race.Build at the end of a frame that asked for either
// level.
Host.RegisterScene("Levels_A", Race.Build);
Host.RegisterScene("Levels_B", Race.Build);
// Awake has already run inside AddComponent before start is set, but Start waits for the first
// Host.Step and so sees start as true.
new GameObject("Loading").AddComponent<Loading_Start>().start = true;

var crossed = false;
for (var frame = 1; frame <= 10 * 60 * 50; frame++)
{
    // Looked up every frame, because a scene load can replace objects and a destroyed object tests
    // false.
    var player = GameObject.Find("Player_Object");
    var checkpoint = GameObject.Find("CheckPoint");
    if (player && Controller.can_play)
    {
        // Scaled by Time.timeScale like deltaTime, so a time scale of 0 leaves the player
        // standing; the Rigidbody velocity is set unscaled.
        player.transform.position += new Vector3(0, 0, speed * dt * Time.timeScale);
        player.GetComponent<Rigidbody>().velocity = new Vector3(0, 0, speed);
        // At level 1 the checkpoint is at z = 4000, which 80 m/s reaches after 2500 moving frames,
        // or 50 simulated seconds.
        if (!crossed && player.transform.position.z >= checkpoint.transform.position.z)
        {
            crossed = true;
            // Stands in for the physics engine's trigger; SendMessage throws if no script on
            // Finish has OnTriggerEnter.
            GameObject.Find("Finish").SendMessage("OnTriggerEnter", GameObject.Find("player_collider").GetComponent<Collider>());
        }
    }
    // Stepped after the move so that this frame's Update calls see the new position.
    Host.Step(dt);

    if (frame % 50 == 0 && player)
        Console.WriteLine($"{frame * dt,4:F0} s  level {Controller.level}  light {Race.Sprite("Traffic_Light") ?? "off"}  time {Race.Text("Time")}  " +
            $"rivals {Race.Text("Rivals")}  place {Race.Sprite("Place")}  to checkpoint {Race.Text("Distance")}  " +
            $"speed {GameObject.Find("Speed").GetComponent<TextMesh>().text} km/h  score {Race.Text("Score")}");
    // Only clones match, because the table prefabs keep their plain names and stay out of the
    // scene.
    foreach (var table in new[] { "ScoreTable_Next(Clone)", "ScoreTable_Restart(Clone)" })
        if (GameObject.Find(table))
        {
            Console.WriteLine(table == "ScoreTable_Next(Clone)" ? "Race won: the next-level table." : "Race lost: the restart table.");
            return;
        }
}

/// <summary>The level scene as Unity's Inspector would set it up, from the scripts of src/.</summary>
static class Race
{
    public static void Build()
    {
        // Made first because AddComponent runs Controller's Awake at once, and that Awake sets
        // Controller.level from PlayerPrefs before the checkpoint is placed with it.
        new GameObject("Controller").AddComponent<AudioSource>().gameObject.AddComponent<Controller>();
        var audio = new GameObject("Audio_Controller").AddComponent<AudioSource>().gameObject.AddComponent<Audio_Controller>();
        audio.click = new AudioClip("click");
        new GameObject("HeyZap");
        new GameObject("GPGS");

        // The prefab stays out of the scene, so its Loading_Start does not wake here; each
        // Instantiate copy gets restart set to true before its Awake runs.
        var loading = Host.Prefab("Loading");
        loading.AddComponent<Loading_Start>().restart = true;
        var next = Table("ScoreTable_Next", loading);
        var restart = Table("ScoreTable_Restart", loading);

        var player = new GameObject("Player") { tag = "Player" };
        player.AddComponent<Rigidbody>();
        player.AddComponent<AudioSource>();
        player.AddComponent<Player>();
        var collision = player.AddComponent<Player_Collision>();
        collision.scoretable_restart = restart;
        collision.canvas_buttons = new GameObject("Canvas_Buttons");
        collision.handle = new GameObject("Handle");
        collision.cracked_screen = new GameObject("Cracked_Screen");
        collision.cracked_screen.SetActive(false);
        var hit = new GameObject("player_collider") { tag = "player_collider" };
        hit.transform.parent = player.transform;
        hit.AddComponent<Collider>();

        new GameObject("GamePlay_Controller").AddComponent<GamePlay_Controller>();
        var light = new GameObject("Traffic_Light").AddComponent<Image>().gameObject.AddComponent<AudioSource>().gameObject.AddComponent<Traffic_Light>();
        (light.image_01, light.image_02, light.image_03, light.image_04) = (new Sprite("1"), new Sprite("2"), new Sprite("3"), new Sprite("go"));
        (light.audio_beep_01, light.audio_beep_02) = (new AudioClip("beep 1"), new AudioClip("beep 2"));

        Hud<Timer_Controller>("Time").scoretable = restart;
        Hud<Challengers_Controller>("Rivals").scoretable_next = next;
        Hud<Distance_To_CheckPoint>("Distance");
        Hud<Score_Controller>("Score");
        new GameObject("Speed").AddComponent<TextMesh>().gameObject.AddComponent<Velocimeter>();

        var place = new GameObject("Place").AddComponent<Image>().gameObject.AddComponent<Position_Controller>();
        (place.position_01, place.position_02, place.position_03) = (new Sprite("1st"), new Sprite("2nd"), new Sprite("3rd"));
        place.player = player;
        place.challenger_01 = Rival("Challenger_01", -2);
        place.challenger_02 = Rival("Challenger_02", 2);

        var checkpoint = new GameObject("CheckPoint");
        checkpoint.transform.position = new Vector3(0, 0, Controller.level * 4000);
        var finish = new GameObject("Finish");
        finish.transform.parent = checkpoint.transform;
        finish.AddComponent<Collider>();
        var final = finish.AddComponent<CheckPoint_Final>();
        final.obj = new GameObject("Finish_Line");
        final.scoretable_next = next;
        final.scoretable_restart = restart;
    }

    /// <summary>
    /// Both links point at the loading prefab, which lies outside the table's tree, so an
    /// Instantiate copy of the table still points at that prefab.
    /// </summary>
    static GameObject Table(string name, GameObject loading)
    {
        var table = Host.Prefab(name).AddComponent<Canvas_ScoreTable>();
        table.loading_mainmenu = loading;
        table.next = loading;
        return table.gameObject;
    }

    /// <summary>
    /// The Text is added before T so that it exists when T's Awake runs; Race.Text reads it back.
    /// </summary>
    static T Hud<T>(string name) where T : Component, new() => new GameObject(name).AddComponent<Text>().gameObject.AddComponent<T>();

    static GameObject Rival(string name, float x)
    {
        var rival = new GameObject(name);
        rival.transform.position = new Vector3(x, 0, 5);
        rival.AddComponent<Rigidbody>();
        rival.AddComponent<Challenger_AI>().center = true;
        return rival;
    }

    public static string Text(string name) => GameObject.Find(name)?.GetComponent<Text>().text;

    public static string Sprite(string name) => GameObject.Find(name)?.GetComponent<Image>().sprite?.name;
}
