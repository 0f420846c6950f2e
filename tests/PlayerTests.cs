/*
 * Checks player movement, crashes and speed readouts. Each fact sets positions and velocities
 * directly, steps frames, and reads the results from transforms, from the Player_Collision fields
 * and from the active flags of the objects it holds. Crashable builds the player that the crash
 * facts need, with its Rigidbody speed in metres per second.
 */
using UnityEngine;
using Xunit;

public class PlayerTests : GameTest
{
    [Fact]
    public void player_is_named_held_low_eased_to_its_lane_blocked_pushed_and_followed()
    {
        var player = Add<Collider>("Bike", typeof(Player)).gameObject;
        player.tag = "Player";
        // Adding Player names its object Player_Object, the name by which it is then found.
        Assert.Equal(player, GameObject.Find("Player_Object"));
        var lanes = player.AddComponent<Player_Position>();
        (lanes.position_01, lanes.position_02, lanes.position_03, lanes.position_04) = (-3, -1, 1, 3);
        // Lane 4 goes with position_04, so x eases to 3.
        Player_Position.position = 4;
        player.transform.position = new Vector3(0, 12, 0);
        var camera = Add<Follow>("Camera");
        var copy = Add<Follow_Target>("Copy");
        copy.target = player;
        Run(3);
        Assert.Equal(3, player.transform.position.x, 0.05);
        // A start height of 12 is brought down to 8.
        Assert.Equal(8, player.transform.position.y);
        Assert.Equal(-4, camera.transform.position.z, 0.05);
        Assert.Equal(player.transform.position.ToString(), copy.transform.position.ToString());

        var blocker = Add<Player_Blocker>("Blocker");
        blocker.transform.position = new Vector3(0, 0, -50);
        blocker.player = player;
        Run(0.15f);
        // Within 0.15 s the blocker moves from z -50 to z -10.
        Assert.Equal(-10, blocker.transform.position.z, 0.01);
        player.transform.position = new Vector3(3, 8, -12);
        Run(0.02f);
        // A player placed behind the blocker is moved up to z -5 in one frame.
        Assert.Equal(-5, player.transform.position.z, 0.01);

        var side = Add<Side_Right>("Side");
        // One frame of contact with the right side pushes x from 3 to about -17.
        Touch(side, "OnTriggerStay", player.GetComponent<Collider>(), 0.02f);
        Assert.InRange(player.transform.position.x, -18, -16);
    }

    [Fact]
    public void slow_contacts_take_four_lives_then_crash_once()
    {
        // 20 m/s is 72 km/h, below the 100 km/h at which a single contact crashes.
        var player = Crashable(20);
        var vehicle = Tagged("vehicle");
        Run(0.02f);
        for (var i = 0; i < 4; i++) Send(player, "OnTriggerStay", vehicle);
        // Four slow contacts use up the four lives without a crash; the fifth one crashes.
        Assert.Equal((0, false), (player.player_life, player.crashed));
        Send(player, "OnTriggerStay", vehicle);
        Assert.True(player.crashed);
        Assert.True(player.GetComponent<AudioSource>().isPlaying);
        Assert.Equal((false, false, true), (player.canvas_buttons.activeSelf, player.handle.activeSelf, player.cracked_screen.activeSelf));
        Run(0.9f);
        Assert.Null(GameObject.Find("Restart(Clone)"));
        // The restart table appears between 0.9 and 1.05 s after the crash.
        Run(0.15f);
        Once("Restart(Clone)");
        // A contact after the crash must not bring up a second table.
        Send(player, "OnTriggerStay", vehicle);
        Run(1.1f);
        Assert.Null(GameObject.Find("Restart(Clone)"));
    }

    [Fact]
    public void a_contact_above_100_kmh_crashes_at_once()
    {
        // 30 m/s is 108 km/h, over 100, so one contact crashes with all four lives left.
        var player = Crashable(30);
        Run(0.02f);
        Send(player, "OnTriggerStay", Tagged("vehicle"));
        Assert.Equal((4, true), (player.player_life, player.crashed));
    }

    static Player_Collision Crashable(float speed)
    {
        var player = Add<Player_Collision>("Player_Object", typeof(Rigidbody), typeof(AudioSource));
        player.GetComponent<Rigidbody>().velocity = new Vector3(0, 0, speed);
        (player.canvas_buttons, player.handle, player.cracked_screen) = (new GameObject("Buttons"), new GameObject("Handle"), new GameObject("Cracked"));
        player.cracked_screen.SetActive(false);
        player.scoretable_restart = Host.Prefab("Restart");
        return player;
    }

    [Fact]
    public void speed_shows_in_kmh_sets_the_engine_pitch_and_starts_dust_and_wheels()
    {
        var body = Add<Rigidbody>("Player_Object");
        var meter = Add<Velocimeter>("Meter", typeof(TextMesh));
        var engine = Add<Car_Sound_Engine>("Engine", typeof(AudioSource)).GetComponent<AudioSource>();
        var dust = Child(body.gameObject, "Dust").AddComponent<Dust>();
        (dust.dust_01, dust.dust_02) = (new GameObject("Dust 1"), new GameObject("Dust 2"));
        var rival = Add<Dust>("Rival Dust");
        (rival.challenger, rival.dust_01, rival.dust_02) = (true, new GameObject("Rival 1"), new GameObject("Rival 2"));
        var wheels = Add<Wheels>("Wheels");
        Run(0.2f);
        Assert.Equal((0.1f, false), (engine.pitch, dust.dust_01.activeSelf));
        body.velocity = new Vector3(0, 0, 30);
        Run(0.2f);
        // 30 m/s times 3.6 gives 108 km/h.
        Assert.Equal("108", meter.GetComponent<TextMesh>().text);
        Assert.Equal(0.9, engine.pitch, 0.001);
        Assert.True(dust.dust_01.activeSelf && dust.dust_02.activeSelf);
        body.velocity = new Vector3(0, 0, 60);
        Run(4.5f);
        // At 60 m/s the pitch reaches 1.4 within 4.5 s.
        Assert.Equal(1.4f, engine.pitch);
        // The rival dust and the wheels have not started 4.9 s in, and have by 5.1 s.
        Assert.Equal((false, Quaternion.identity), (rival.dust_01.activeSelf, wheels.transform.rotation));
        Run(0.2f);
        Assert.True(rival.dust_01.activeSelf);
        Assert.NotEqual(Quaternion.identity, wheels.transform.rotation);
    }
}
