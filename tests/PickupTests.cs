/*
 * Checks pickups and the bars they feed: coins, fuel, time checkpoints, turbo and the passengers
 * of a boarding scene. Each fact sends trigger messages as contacts with a Tagged collider and
 * steps frames with Run. It then reads back static values such as Score_Controller.score and
 * Timer_Controller.time, bar scales and spawned clones, with Once proving a single effect clone.
 * Between runs, bar scales are set by hand to push a bar to an edge: overfull, nearly empty or
 * half.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class PickupTests : GameTest
{
    [Fact]
    public void coins_are_placed_and_count_once_while_playing()
    {
        var creator = Add<Coins_Creator>("Creator");
        creator.coins_set = Host.Prefab("Coins");
        creator.transform.position = new Vector3(1, 2, 3);
        var coin = Add<Coins_Trigger>("Coin");
        coin.effect_score = Host.Prefab("Sparkle");
        var score = Add<Score_Controller>("Score", typeof(Text));
        // The score is static and the GameTest constructor does not reset it, so it is cleared
        // here.
        Score_Controller.score = 0;
        Run(0.02f);
        Assert.Equal(3, GameObject.Find("Coins(Clone)").transform.position.z);
        Controller.can_play = false;
        // A contact while play is off must not count; the contact after it does, which gives a
        // score of 100.
        Send(coin, "OnTriggerEnter", Tagged("Player"));
        Controller.can_play = true;
        Send(coin, "OnTriggerEnter", Tagged("Player"));
        Run(0.02f);
        Assert.Equal("100", score.GetComponent<Text>().text);
        Once("Sparkle(Clone)");
        Assert.False(coin);
    }

    [Fact]
    public void fuel_drains_while_playing_ends_the_race_when_empty_and_refills_from_pickups()
    {
        var player = new GameObject("Player_Object");
        var fuel = Add<Fuel_Controller>("Fuel_Bar", typeof(RectTransform));
        fuel.scoretable_restart = Host.Prefab("Restart");
        var pickup = Child(new GameObject("Pickup"), "Can").AddComponent<Fuel_Trigger>();
        pickup.effect_fuel = Host.Prefab("Glow");
        Run(1);
        // One second from a full bar leaves 0.97, a drain of 0.03 a second.
        Assert.Equal(0.97, fuel.transform.localScale.y, 0.001);
        Assert.Equal(40, pickup.transform.position.z, 0.01);
        fuel.transform.localScale = new Vector3(0.5f, 0.5f, 1);
        Send(pickup, "OnTriggerEnter", Tagged("Player"));
        Run(0.02f);
        Assert.False(pickup.transform.root);
        Once("Glow(Clone)");
        Run(0.5f);
        // 0.885 fits the half bar plus 0.4 from the can, less 0.52 s of drain at 0.03 a second:
        // 0.5 + 0.4 - 0.0156 = 0.8844, within the 0.001 tolerance.
        Assert.Equal(0.885, fuel.transform.localScale.y, 0.001);
        fuel.transform.localScale = new Vector3(1.3f, 1.3f, 1);
        Run(0.02f);
        // An overfull bar of 1.3 is brought back to 1 in one frame.
        Assert.Equal(1, fuel.transform.localScale.y, 0.001);
        fuel.transform.localScale = new Vector3(0.001f, 0.001f, 1);
        // A bar near zero ends the race within 0.1 s and spawns the restart table.
        Run(0.1f);
        Assert.False(Controller.can_play);
        Once("Restart(Clone)");
        Controller.can_play = true;
        // With play on again, the restart table is removed.
        Run(0.1f);
        Assert.Null(GameObject.Find("Restart(Clone)"));

        var behind = Add<Fuel_Trigger>("Behind");
        // A fuel can 45 units behind the origin is removed in one frame.
        behind.transform.position = new Vector3(0, 0, -45);
        Run(0.02f);
        Assert.False(behind);
    }

    [Fact]
    public void time_pickups_appear_under_thirty_seconds_and_add_twenty()
    {
        // With 40 s left the creator makes no time pickups; at 25 s it does.
        Timer_Controller.time = 40;
        var early = Add<CheckPoint_Time_Creator>("Early");
        early.checkpoint_time_set = Host.Prefab("Early Set");
        Run(0.02f);
        Timer_Controller.time = 25;
        var creator = Add<CheckPoint_Time_Creator>("Creator");
        creator.checkpoint_time_set = Host.Prefab("Set");
        creator.transform.position = new Vector3(0, 0, 70);
        var pickup = Add<bp>("Pickup");
        pickup.effect = Host.Prefab("Flash");
        pickup.transform.position = new Vector3(0, 0, 90);
        Run(0.02f);
        Assert.Null(GameObject.Find("Early Set(Clone)"));
        Assert.Equal(70, GameObject.Find("Set(Clone)").transform.position.z);
        // bp renames its object to CheckPoint_Time, the name it is found by here.
        Assert.Equal(pickup.gameObject, GameObject.Find("CheckPoint_Time"));
        Send(pickup, "OnTriggerStay", Tagged("Player"));
        Run(0.02f);
        // 25 s, plus the 20 s the pickup adds, gives 45.
        Assert.Equal(45, Timer_Controller.time);
        Assert.Equal(90, GameObject.Find("Flash(Clone)").transform.position.z);
        Assert.False(pickup);
    }

    [Fact]
    public void turbo_pickup_makes_its_effect_and_the_shield_bar_runs_down()
    {
        var turbo = Add<Turbo_Trigger>("Turbo");
        turbo.effect_turbo = Host.Prefab("Effect");
        turbo.effect_turbo.AddComponent<Effect_Turbo>().turbo_add = Host.Prefab("Boost");
        var shield = Child(new GameObject("Shield"), "Bar").AddComponent<Shield_Controller>();
        shield.gameObject.AddComponent<RectTransform>();
        Send(turbo, "OnTriggerEnter", Tagged("player_collider"));
        Run(0.5f);
        Assert.False(turbo);
        // The boost is not there at 0.5 s but is by 0.65 s, when the turbo effect itself is
        // already gone.
        Assert.Null(GameObject.Find("Boost(Clone)"));
        Run(0.15f);
        Assert.Null(GameObject.Find("Effect(Clone)"));
        Once("Boost(Clone)");
        // That is 0.65 s of drain at 0.07 a second from a full bar.
        Assert.Equal(1 - 0.07 * 0.65, shield.transform.localScale.y, 0.005);
        shield.transform.localScale = new Vector3(1, 0.01f, 1);
        Run(1);
        // A bar at 0.01 stops at 0 rather than going below it.
        Assert.Equal(0, shield.transform.localScale.y);
        Run(10.5f);
        // About 12 s in, the Shield parent of the bar has been destroyed.
        Assert.False(shield.transform.parent);
    }

    [Fact]
    public void boarding_switches_camera_brings_passengers_who_walk_to_the_door()
    {
        var cut = Add<Camera_Controller>("Cameras");
        (cut.camera_01, cut.camera_02, cut.controls) = (new GameObject("Main"), new GameObject("Second"), new GameObject("Controls"));
        cut.passenger = new[] { Host.Prefab("Passenger").transform };
        cut.passenger[0].gameObject.AddComponent<Passenger>();
        new GameObject("Passenger_Creator").transform.position = new Vector3(5, 0, 20);
        new GameObject("Door").transform.position = new Vector3(15, 0, 20);
        Run(0.02f);
        // Random.Range gives 0 first and 9 after; one passenger prefab is the only one there is to
        // pick.
        Roll(0, 9);
        Camera_Controller.change_camera = true;
        Run(0.02f);
        Assert.Equal((false, true, false), (cut.camera_01.activeSelf, cut.camera_02.activeSelf, cut.controls.activeSelf));
        var passenger = Once("Passenger(Clone)");
        Run(1);
        // Once renamed the first passenger, so only one was spawned.
        Assert.Null(GameObject.Find("Passenger(Clone)"));
        // The passenger walks from the creator at x 5 toward the door at x 15. After one second it
        // is halfway there and faces +x.
        Assert.Equal(10, passenger.transform.position.x, 0.15);
        Assert.Equal(90, passenger.transform.eulerAngles.y, 0.5);
        Run(1.5f);
        // Two and a half seconds after boarding starts, the cameras and controls switch back.
        Assert.Equal((true, false, true), (cut.camera_01.activeSelf, cut.camera_02.activeSelf, cut.controls.activeSelf));
        Send(passenger.transform, "OnTriggerStay", Tagged("Player"));
        Run(0.02f);
        Assert.False(passenger);
    }
}
