/*
 * Exercises traffic, roadside objects, road segments and clean-up components on the same simulated
 * clock, with a Player_Object at a set position. Each test moves the player or steps time and then
 * checks positions, speeds, and which objects still exist. Roll supplies the random picks that the
 * spawners use, and Once checks that exactly one clone of a name exists by renaming it.
 */
using UnityEngine;
using Xunit;

public class TrafficTests : GameTest
{
    [Fact]
    public void traffic_is_made_while_playing_drives_to_its_speed_and_goes_behind_the_player()
    {
        var player = new GameObject("Player_Object");
        // A creator added while play is blocked spawns nothing within 0.15 s.
        Controller.can_play = false;
        var idle = Add<Vehicle_Creator>("Idle");
        idle.@object = new[] { Host.Prefab("Van") };
        Run(0.15f);
        Assert.Null(GameObject.Find("Van(Clone)"));
        Controller.can_play = true;
        var creator = Add<Vehicle_Creator>("Creator");
        creator.@object = new[] { Host.Prefab("Car") };
        // With play on, the car appears at the creator's z of 50.
        creator.transform.position = new Vector3(2, 0, 50);
        Run(0.15f);
        Assert.Equal(50, Once("Car(Clone)").transform.position.z);

        var car = Add<Vehicles_AI>("Car", typeof(Rigidbody));
        car.center = true;
        car.speed = 2;
        var lane = car.gameObject.AddComponent<Vehicle>();
        (lane.position_01, lane.position_02, lane.position_03) = (-3, 0, 3);
        var sensor = Child(new GameObject("Car_Root"), "Sensor").AddComponent<Vehicles_AI>();
        sensor.FL = true;
        // Roll(3) puts the car in position_03 at x 3; the front-left sensor turns its root to a
        // yaw of 40, and over that second the car speeds from 2 to about 6 and covers roughly 4
        // units.
        Roll(3);
        Touch(sensor, "OnTriggerStay", Tagged("road"), 1);
        Assert.Equal(40, sensor.transform.root.eulerAngles.y, 0.5);
        Assert.Equal(3, car.transform.position.x);
        Assert.InRange(car.speed, 5.9f, 6.1f);
        Assert.InRange(car.transform.position.z, 3.9f, 4.2f);
        Run(1);
        Assert.Equal(10, car.speed, 0.1);
        // A crash brings the car to zero within a second, and a player at z 40 gets it removed.
        Send(car, "Crash");
        Run(1);
        Assert.Equal(0, car.speed);
        player.transform.position = new Vector3(0, 0, 40);
        Run(0.02f);
        Assert.False(car);
    }

    [Fact]
    public void side_sensors_overtakes_and_road_blocks()
    {
        var player = new GameObject("Player_Object");
        var bike = new GameObject("Bike");
        var right = Child(bike, "Right").AddComponent<Vehicle_Detector>();
        right.right = true;
        // A right sensor touching a vehicle for 0.4 s pushes the bike left to x -5.6.
        Touch(right, "OnTriggerStay", Tagged("vehicle"), 0.4f);
        Assert.Equal(-5.6, bike.transform.position.x, 0.01);

        var surpass = Add<Vehicle_Surpass_Detector>("Surpass");
        surpass.effect = Host.Prefab("Effect");
        // The player passing spawns one effect and destroys the detector.
        Send(surpass, "OnTriggerEnter", Tagged("player_collider"));
        Run(0.02f);
        Once("Effect(Clone)");
        Assert.False(surpass);

        var block = Add<RoadBlock_01>("Block", typeof(AudioSource));
        block.transform.position = new Vector3(-2, 0, 100);
        block.roadblock = Add<Animation>("Barrier").gameObject;
        var center = Add<RoadBlock_01>("Center");
        (center.center, center.move) = (true, false);
        center.transform.position = new Vector3(3, 0, 30);
        // The centered block snaps to x 0, while the moving block faces 180 and travels from z 100
        // to about 118.8 in 1.1 s.
        Run(1.1f);
        Assert.Equal(0, center.transform.position.x);
        Assert.Equal(180, block.transform.eulerAngles.y, 0.01);
        Assert.Equal(118.8, block.transform.position.z, 0.1);
        Send(block, "OnTriggerEnter", Tagged("Player"));
        Assert.Equal("default", block.roadblock.GetComponent<Animation>().played);
        Assert.True(block.GetComponent<AudioSource>().isPlaying);
        // The triggered block survives 0.55 s and is gone by 0.65 s.
        Run(0.55f);
        Assert.True(block);
        Run(0.1f);
        Assert.False(block);
        // The centered block at z 30 is removed once the player reaches z 71.
        player.transform.position = new Vector3(0, 0, 71);
        Run(0.02f);
        Assert.False(center);
    }

    [Fact]
    public void objects_are_made_ahead_of_the_player_each_time_it_moves_far_enough()
    {
        var player = new GameObject("Player_Object");
        var creator = Add<Objects_Creator>("Creator");
        creator.@object = new[] { Host.Prefab("Box") };
        (creator.position_01, creator.position_02, creator.position_03, creator.position_04, creator.position_05, creator.position_06) = (1, 2, 3, 4, 5, 6);
        // Roll(0, 3) spawns a box at x 0 and z 180 and leaves the creator at z 200 and x 3.
        Roll(0, 3);
        Run(0.02f);
        Assert.Equal(200, creator.transform.position.z);
        Assert.Equal((0f, 180f), (Once("Box(Clone)").transform.position.x, GameObject.Find("seen Box(Clone)").transform.position.z));
        Assert.Equal(3, creator.transform.position.x);
        // Moving 10 units spawns nothing, while 11 spawns the next box at z 180 + 11 = 191 and x
        // 3.
        player.transform.position = new Vector3(0, 0, 10);
        Run(0.02f);
        Assert.Null(GameObject.Find("Box(Clone)"));
        player.transform.position = new Vector3(0, 0, 11);
        Run(0.02f);
        Assert.Equal(new Vector3(3, 0, 191).ToString(), GameObject.Find("Box(Clone)").transform.position.ToString());
    }

    [Fact]
    public void road_segments_are_made_ahead_once_and_overlaps_and_random_parts_go()
    {
        var segment = new GameObject("city_01");
        segment.transform.position = new Vector3(0, 0, 200);
        var trigger = Child(segment, "Trigger").AddComponent<Level_Trigger>();
        (trigger.level, trigger.distance) = (new[] { Host.Prefab("city_02") }, 100);
        Run(0.02f);
        // The segment's root is renamed "lev", and its clone name differs from the prefab name.
        Assert.Equal("lev", segment.name);
        var collider = Tagged("player_collider");
        // Two enters spawn one segment at 200 + 100 = 300 along z; with left set, it goes to x
        // -100 instead.
        Send(trigger, "OnTriggerEnter", collider);
        Send(trigger, "OnTriggerEnter", collider);
        Assert.Equal(300, Once("cityclone_02(Clone)").transform.position.z);
        Assert.Null(GameObject.Find("cityclone_02(Clone)"));
        trigger.left = true;
        Send(trigger, "OnTriggerEnter", collider);
        Assert.Equal(-100, Once("cityclone_02(Clone)").transform.position.x);
        Send(trigger, "OnTriggerEnter", collider);
        Once("cityclone_02(Clone)");

        var older = Child(new GameObject("Older"), "Check", "level_check").AddComponent<Collider>();
        older.gameObject.AddComponent<Level_Check>();
        Run(1);
        var younger = Child(new GameObject("Younger"), "Check", "level_check").AddComponent<Collider>();
        younger.gameObject.AddComponent<Level_Check>();
        Run(0.1f);
        // When two checks overlap, the one added later is destroyed and the older one keeps its
        // parent.
        Send(older, "OnTriggerStay", younger);
        Send(younger, "OnTriggerStay", older);
        Run(0.02f);
        Assert.True(older.transform.parent);
        Assert.False(younger);

        var bridges = new[] { Add<Bridge>("Bridge 3"), Add<Bridge>("Bridge 4") };
        var randoms = new[] { Add<Destroy_Random>("Random 4"), Add<Destroy_Random>("Random 5") };
        var flips = new[] { Add<Flip>("Flip 5"), Add<Flip>("Flip 6") };
        // Each component draws one value in order: Bridge and Random are removed on their lower
        // draw and kept on the higher one, and Flip mirrors x on 5 but not on 6.
        Roll(3, 4, 4, 5, 5, 6);
        Run(0.02f);
        Assert.Equal((false, true), (bridges[0], bridges[1]));
        Assert.Equal((false, true), (randoms[0], randoms[1]));
        Assert.Equal((-1f, 1f), (flips[0].transform.localScale.x, flips[1].transform.localScale.x));
    }

    [Fact]
    public void clean_up_after_time_after_distance_and_after_being_passed()
    {
        new GameObject("Player_Object").transform.position = new Vector3(0, 0, 1000);
        var timed = Add<Destroy_AfterTime>("Timed");
        timed.time = 0.5f;
        var far = Add<Destroy_After_Distance>("Far");
        var near = Add<Destroy_After_Distance>("Near");
        near.transform.position = new Vector3(0, 0, 250);
        var passed = Add<Destroy_After_Surpass>("Passed");
        passed.transform.position = new Vector3(0, 0, 919);
        var ahead = Add<Destroy_After_Surpass>("Ahead");
        ahead.transform.position = new Vector3(0, 0, 921);
        // With the player at z 1000, the object 81 units behind goes while the one 79 behind
        // stays; the object at the origin goes by 0.45 s, the one at z 250 stays, and the 0.5 s
        // timer removes its object between 0.45 and 0.55 s.
        Run(0.1f);
        Assert.Equal((true, true, false, true), (timed, far, passed, ahead));
        Run(0.35f);
        Assert.Equal((true, false, true), (timed, far, near));
        Run(0.1f);
        Assert.False(timed);
    }
}
