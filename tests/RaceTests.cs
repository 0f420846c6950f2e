/*
 * Drives the race-phase components through a simulated clock with Run and checks shared static
 * state such as Controller.can_play, Timer_Controller.time and Challengers_Controller.challengers,
 * along with texts, sprites and spawned clones. Each test sets the statics it relies on before
 * adding components, because the components read them from their first frames on. Roll supplies
 * the upcoming random results, and Send and Touch deliver Unity messages directly. Once finds a
 * named clone and renames it, so a later Find of that name proves that no second copy was made.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class RaceTests : GameTest
{
    [Fact]
    public void race_opens_with_the_traffic_light_and_play_after_five_seconds()
    {
        // The HeyZap receiver records each message it gets in got, so the banner call can be
        // checked by order.
        var heyzap = Add<Receiver>("HeyZap");
        Add<GamePlay_Controller>("GamePlay");
        var light = Add<Traffic_Light>("Light", typeof(Image), typeof(AudioSource));
        (light.image_01, light.image_02, light.image_03, light.image_04) = (new Sprite("1"), new Sprite("2"), new Sprite("3"), new Sprite("4"));
        (light.audio_beep_01, light.audio_beep_02) = (new AudioClip("beep 1"), new AudioClip("beep 2"));
        // Non-zero leftovers and a paused flag are seeded so that the race start has something to
        // reset; the assertion after 0.12 s expects all four back to zero and unpaused.
        Score_Controller.score = 5;
        Distance_Controller.distance = 5;
        Turbo_Score_Controller.turbo_score = 5;
        Controller.paused = true;
        Run(0.02f);
        Assert.False(Controller.can_play);
        Run(0.1f);
        Assert.Equal((0, 0, 0f, false), (Score_Controller.score, Distance_Controller.distance, Turbo_Score_Controller.turbo_score, Controller.paused));
        Assert.Equal("Banner_Hide", heyzap.got[0]);
        // At about 2.1 s the first sprite is shown and the first beep is actually playing, not
        // just assigned.
        Run(2);
        Assert.Equal(("1", "beep 1", true), (light.GetComponent<Image>().sprite.name, light.GetComponent<AudioSource>().clip.name, light.GetComponent<AudioSource>().isPlaying));
        Run(2);
        Assert.Equal("3", light.GetComponent<Image>().sprite.name);
        // The 4.92 s and 5.07 s checks bracket the five-second mark at which play opens, together
        // with the fourth sprite and the second beep.
        Run(0.8f);
        Assert.False(Controller.can_play);
        Run(0.15f);
        Assert.True(Controller.can_play);
        Assert.Equal(("4", "beep 2"), (light.GetComponent<Image>().sprite.name, light.GetComponent<AudioSource>().clip.name));
        // Two seconds after the green light, the light object is expected to be gone.
        Run(2);
        Assert.False(light);

        // After a reset, a controller flagged as main menu must not open play, even past the
        // five-second mark.
        Host.Reset();
        Controller.can_play = false;
        Add<GamePlay_Controller>("Menu").mainmenu = true;
        Run(5.2f);
        Assert.False(Controller.can_play);
    }

    [Fact]
    public void race_clock_falls_only_while_playing_and_ends_the_race_once()
    {
        // Two rivals are left, so the clock reaching zero is the only thing that ends this race.
        Challengers_Controller.challengers = 2;
        Controller.can_play = false;
        var timer = Add<Timer_Controller>("Timer", typeof(Text));
        timer.scoretable = Host.Prefab("ScoreTable");
        var shade = Add<Timer_Controller>("Shade", typeof(Text));
        shade.shade = true;
        // While play is blocked the clock holds at its starting 120 seconds.
        Run(1);
        Assert.Equal(120, Timer_Controller.time);

        Controller.can_play = true;
        // One second of play takes about one second off, and the text shows whole seconds, 119.
        Run(1);
        Assert.Equal(119, Timer_Controller.time, 0.05);
        Assert.Equal("119", timer.GetComponent<Text>().text);

        // With 0.25 s left, a one-second step drives the clock past zero; the shade copy still
        // reads "0" and play stops.
        Timer_Controller.time = 0.25f;
        Run(1);
        Assert.False(Controller.can_play);
        Assert.Equal("0", shade.GetComponent<Text>().text);
        // Exactly one score table is expected; turning play back on for another second must not
        // spawn a second one.
        Once("ScoreTable(Clone)");
        Controller.can_play = true;
        Run(1);
        Assert.Null(GameObject.Find("ScoreTable(Clone)"));
    }

    [Fact]
    public void warning_blinks_only_under_ten_seconds_and_time_left_is_scaled()
    {
        Timer_Controller.time = 25;
        var left = Add<Time_Left_Controller>("Left", typeof(Text));
        var warning = Add<Timer_Warning>("Warning", typeof(RawImage)).GetComponent<RawImage>();
        // At 25 seconds the warning stays off, and the time-left text is the time times 100, so 25
        // gives "2500".
        Run(0.7f);
        Assert.False(warning.enabled);
        Assert.Equal("2500", left.GetComponent<Text>().text);
        // Below ten seconds the warning flips on every 0.3 s step: on, off, on.
        Timer_Controller.time = 9;
        Run(0.3f);
        Assert.True(warning.enabled);
        Run(0.3f);
        Assert.False(warning.enabled);
        Run(0.3f);
        Assert.True(warning.enabled);
        // Once the clock is back above ten, the warning ends up off.
        Timer_Controller.time = 12;
        Run(0.3f);
        Assert.False(warning.enabled);
    }

    [Fact]
    public void rivals_left_follow_the_level_and_the_last_one_ends_the_race_once()
    {
        // At level 0 the rival count shows 1, and at level 20 it shows 20.
        Controller.level = 0;
        var shade = Add<Challengers_Controller>("Shade", typeof(Text));
        shade.shade = true;
        Run(0.1f);
        Assert.Equal("1", shade.GetComponent<Text>().text);
        // The shade copy does not end the race when the count hits zero.
        Challengers_Controller.challengers = 0;
        Run(0.1f);
        Assert.True(Controller.can_play);

        Controller.level = 20;
        var rivals = Add<Challengers_Controller>("Rivals", typeof(Text));
        rivals.scoretable_next = Host.Prefab("Next");
        Run(0.1f);
        Assert.Equal("20", rivals.GetComponent<Text>().text);
        // The main counter stops play within 0.9 s but spawns the Next table only between 1.0 and
        // 1.2 s, and only once.
        Challengers_Controller.challengers = 0;
        Run(0.9f);
        Assert.False(Controller.can_play);
        Assert.Null(GameObject.Find("Next(Clone)"));
        Run(0.2f);
        Once("Next(Clone)");
        Run(2);
        Assert.Null(GameObject.Find("Next(Clone)"));

        // Create_Challenger is called directly while play is blocked; it places the rival at the
        // creator's z and flags a challenger as active.
        Controller.can_play = false;
        var creator = Add<Vehicle_Creator>("Creator");
        creator.challenger_obj = new[] { Host.Prefab("Rival") };
        creator.transform.position = new Vector3(1, 0, 50);
        creator.Create_Challenger();
        Assert.True(Challengers_Controller.challenger_active);
        Assert.Equal(50, GameObject.Find("Rival(Clone)").transform.position.z);
    }

    [Fact]
    public void rival_rider_takes_a_lane_loses_life_per_hit_and_crashes_once()
    {
        // The root receiver records the "Crash" message that the rider sends up to its parent.
        var root = Add<Receiver>("Rival");
        var rider = Child(root.gameObject, "Rider").AddComponent<Challenger>();
        rider.challenger = true;
        (rider.position_01, rider.position_03) = (-2, 2);
        (rider.challenger_01, rider.challenger_02, rider.challenger_03) = (new GameObject("Model 1"), new GameObject("Model 2"), new GameObject("Model 3"));
        rider.challenger_02.SetActive(false);
        rider.effect_explosion = Host.Prefab("Explosion");
        rider.transform.localPosition = new Vector3(9, 4, 7);
        var bar = Add<Life_Bar>("Life");
        Challenger.life = 3;
        Challengers_Controller.challengers = 2;
        Challengers_Controller.challenger_active = true;
        // Roll(1, 2) puts the rider on position_01, so x is -2 with y and z zeroed, and it shows
        // the second model; life is reset from 3 to 10.
        Roll(1, 2);
        Run(0.1f);
        Assert.Equal(10, Challenger.life);
        Assert.True(rider.challenger_02.activeSelf);
        Assert.Equal((-2f, 0f, 0f), (rider.transform.localPosition.x, rider.transform.localPosition.y, rider.transform.localPosition.z));

        // With player_object 4 each hit costs 3 life, so 10 becomes 7 and the bar scales to 0.7;
        // three more hits give 7 - 9 = -2.
        Shop.player_object = 4;
        var hit = new Collision(Tagged("player_collider").gameObject);
        Send(rider, "OnCollisionEnter", hit);
        Run(0.02f);
        Assert.Equal(0.7f, bar.transform.localScale.x, 0.001);
        for (var i = 0; i < 3; i++) Send(rider, "OnCollisionEnter", hit);
        // Life below zero does not lower the count within the same frame; the crash is handled on
        // a later update.
        Assert.Equal(-2, Challenger.life, 0.001);
        Assert.Equal(2, Challengers_Controller.challengers);
        // Extra hits while life is already below zero still count as one crash, one explosion and
        // one "Crash" message.
        Send(rider, "OnCollisionEnter", hit);
        Send(rider, "OnCollisionEnter", hit);
        Run(0.02f);
        Assert.Equal(1, Challengers_Controller.challengers);
        Assert.False(Challengers_Controller.challenger_active);
        Assert.Equal(new[] { "Crash" }, root.got);
        Assert.Equal(rider.transform, GameObject.Find("Explosion(Clone)").transform.parent);
        // The life bar stops at zero scale rather than going negative.
        Assert.Equal(0, bar.transform.localScale.x);
    }

    [Fact]
    public void selector_and_animation_show_a_model_and_play_the_mount()
    {
        var selector = Add<Challenger_Selector>("Selector");
        (selector.challenger_01, selector.challenger_02, selector.challenger_03) = (new GameObject("Model 1"), new GameObject("Model 2"), new GameObject("Model 3"));
        selector.challenger_03.SetActive(false);
        var animation = Add<Challenger_Animation>("Rider", typeof(Animation)).GetComponent<Animation>();
        // Roll(3) shows the third model by 1.1 s, while no animation has played yet; the mount
        // plays by 1.3 s and the drive loop follows by 3.3 s.
        Roll(3);
        Run(1.1f);
        Assert.Equal((false, true), (selector.challenger_01.activeSelf, selector.challenger_03.activeSelf));
        Assert.Null(animation.played);
        Run(0.2f);
        Assert.Equal("mount-bike", animation.played);
        Run(2);
        Assert.Equal("drive-loop", animation.played);
    }

    [Fact]
    public void rival_drives_from_five_seconds_up_to_its_level_speed_and_slows_after_a_crash()
    {
        Controller.level = 5;
        var player = new GameObject("Player_Object");
        var rival = Add<Challenger_AI>("Challenger_01", typeof(Rigidbody));
        rival.center = true;
        var turning = Child(new GameObject("Rival_Root"), "Sensor").AddComponent<Challenger_AI>();
        turning.FR = true;
        // A front-right sensor touching the road for one second turns its root to a yaw of 280.
        Touch(turning, "OnTriggerStay", Tagged("road"), 1);
        Assert.Equal(280, turning.transform.root.eulerAngles.y, 0.5);
        // The rival holds at speed 10 without moving until five seconds; at level 5 its top speed
        // is 56, and about one second later it is near 14 and has covered roughly 12 units.
        Run(4);
        Assert.Equal((10f, 0f), (rival.speed, rival.transform.position.z));
        Run(1);
        Assert.Equal(56, rival.speed_max, 0.001);
        Assert.InRange(rival.speed, 13.7f, 14.1f);
        Assert.InRange(rival.transform.position.z, 11.5f, 12.5f);

        // With the player 300 units behind, the rival stops advancing.
        player.transform.position = new Vector3(0, 0, -300);
        Run(1);
        Assert.InRange(rival.transform.position.z, 11.5f, 12.5f);
        player.transform.position = new Vector3(0, 0, 0);
        // Speed is capped at speed_max even from just 0.1 below it.
        rival.speed = 55.9f;
        Run(1);
        Assert.InRange(rival.speed, 56f, 56.1f);
        // After a crash, speed falls to about 40 within one second and to zero by four.
        Send(rival, "Crash");
        Run(1);
        Assert.InRange(rival.speed, 39, 41);
        Run(3);
        Assert.Equal(0, rival.speed);
    }

    [Fact]
    public void place_counts_rivals_ahead_and_the_finish_gives_the_table_of_that_place_once()
    {
        var player = new GameObject("Player_Object");
        var place = Add<Position_Controller>("Place", typeof(Image));
        (place.position_01, place.position_02, place.position_03) = (new Sprite("1st"), new Sprite("2nd"), new Sprite("3rd"));
        (place.player, place.challenger_01, place.challenger_02) = (player, new GameObject("Challenger_01"), new GameObject("Challenger_02"));
        var third = new GameObject("Challenger_03");
        // The first rival ahead at z 10 makes the player 2nd.
        place.challenger_01.transform.position = new Vector3(0, 0, 10);
        // At level 2 only the second checkpoint's finish line is shown, and crossing the first one
        // leaves play running.
        Controller.level = 2;
        var finals = new CheckPoint_Final[2];
        for (var i = 0; i < 2; i++)
        {
            var checkpoint = new GameObject("Checkpoint " + i);
            checkpoint.transform.position = new Vector3(0, 0, 4000 * (i + 1));
            finals[i] = Child(checkpoint, "Final").AddComponent<CheckPoint_Final>();
            (finals[i].obj, finals[i].scoretable_next, finals[i].scoretable_restart) = (new GameObject("Line"), Host.Prefab("Next"), Host.Prefab("Restart"));
        }
        Run(0.2f);
        Assert.Equal("2nd", place.GetComponent<Image>().sprite.name);
        Assert.Equal((false, true), (finals[0].obj.activeSelf, finals[1].obj.activeSelf));
        var collider = Tagged("player_collider");
        Send(finals[0], "OnTriggerEnter", collider);
        Assert.True(Controller.can_play);
        // Crossing the final line twice while 2nd stops play and gives exactly one Restart table.
        Send(finals[1], "OnTriggerEnter", collider);
        Send(finals[1], "OnTriggerEnter", collider);
        Assert.False(Controller.can_play);
        Once("Restart(Clone)");
        Assert.Null(GameObject.Find("Restart(Clone)"));

        // In first place the finish gives the Next table instead.
        place.challenger_01.transform.position = new Vector3(0, 0, -10);
        Run(0.02f);
        Assert.Equal("1st", place.GetComponent<Image>().sprite.name);
        Controller.can_play = true;
        Send(finals[1], "OnTriggerEnter", collider);
        Once("Next(Clone)");
        // Challenger_03 is counted even though it is never assigned to a field, so moving it ahead
        // drops the player back to 2nd.
        third.transform.position = new Vector3(0, 0, 10);
        Run(0.02f);
        Assert.Equal("2nd", place.GetComponent<Image>().sprite.name);
    }

    [Fact]
    public void distance_to_the_checkpoint_and_the_progress_bar_follow_the_player()
    {
        var player = new GameObject("Player_Object");
        new GameObject("CheckPoint").transform.position = new Vector3(0, 0, 219);
        var distance = Add<Distance_To_CheckPoint>("Distance", typeof(Text));
        var bar = Add<Progress_Bar_Player>("Bar", typeof(RectTransform));
        Run(1.1f);
        // The text is the checkpoint z minus the player z with an "m" suffix, so 219 - 10 gives
        // "209m".
        Assert.Equal("219m", distance.GetComponent<Text>().text);
        player.transform.position = new Vector3(0, 0, 10);
        Run(0.3f);
        Assert.Equal("209m", distance.GetComponent<Text>().text);
        // The player at z 10 puts the bar at x 20, and the bar stays there once play stops, even
        // when the player moves to z 100.
        Assert.Equal(20, bar.transform.localPosition.x, 0.01);
        Controller.can_play = false;
        player.transform.position = new Vector3(0, 0, 100);
        Run(0.3f);
        Assert.Equal(20, bar.transform.localPosition.x, 0.01);
    }
}
