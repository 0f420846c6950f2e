/*
 * Drives the menu, pause, rating, offer, ad and readout scripts through the GameTest helpers and
 * checks only what they leave behind: loaded level names, messages a Receiver records, spawned
 * clones, console output and Text values. Each fact builds its own scene and sets Random rolls
 * with Roll before a script first asks for one. It then steps frames with Run and asserts between
 * steps, so the lengths chosen decide what has happened yet. Once is used wherever a script must
 * spawn something a single time: it renames the first clone, so a null Find afterwards proves no
 * second one appeared.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests : GameTest
{
    [Fact]
    public void loading_loads_a_level_at_once_or_after_the_ad()
    {
        Add<Loading_Start>("Loading").start = true;
        // A roll of 5 takes the path that loads Levels_A within 0.25 s with no ad; the loop below
        // uses 6 for the Levels_B path.
        Roll(5);
        Run(0.25f);
        Assert.Equal("Levels_A", Application.loadedLevelName);
        foreach (var (restart, wait) in new[] { (true, 2f), (false, 4f) })
        {
            // Reset starts the scene anew and leaves no loaded level name, so each pass of the
            // loop starts from the same state.
            Host.Reset();
            var heyzap = Add<Receiver>("HeyZap");
            var loading = Add<Loading_Start>("Loading");
            (loading.restart, loading.mainmenu) = (restart, !restart);
            Roll(6);
            Run(0.35f);
            Assert.Empty(heyzap.got);
            // The ad message arrives between 0.35 and 0.45 s. The level then loads between wait +
            // 0.35 and wait + 0.45 s: 2.35 to 2.45 s for a restart and 4.35 to 4.45 s from the
            // main menu.
            Run(0.1f);
            Assert.Equal("Show", heyzap.got[0]);
            Run(wait - 0.1f);
            Assert.Null(Application.loadedLevelName);
            Run(0.1f);
            Assert.Equal("Levels_B", Application.loadedLevelName);
        }
    }

    [Fact]
    public void pause_stops_time_once_and_the_pause_menu_resumes_restarts_or_leaves()
    {
        var audio = Add<Receiver>("Audio_Controller");
        var sound = Add<AudioSource>("Player_Object");
        sound.Play();
        var canvas = Add<Canvas_GamePlay>("Canvas");
        canvas.pause = Host.Prefab("Pause");
        Run(0.02f);
        Host.Press(KeyCode.Escape);
        Run(0.02f);
        // Escape and then the Pause message both ask to pause; the asserts show that the second
        // adds no click and no menu.
        Send(canvas, "Pause");
        Assert.Equal((0f, false, true, false), (Time.timeScale, sound.isPlaying, Controller.paused, Controller.can_play));
        Assert.Single(audio.got);
        Once("Pause(Clone)");
        // Once renamed the first clone, so a null here means the second request made none.
        Assert.Null(GameObject.Find("Pause(Clone)"));

        var menu = Add<Canvas_Pause>("Menu");
        (menu.loading, menu.settings) = (Host.Prefab("Loading"), Host.Prefab("Settings"));
        Send(menu, "Settings");
        Send(menu, "Restart");
        Assert.Equal((1f, false), (Time.timeScale, Controller.paused));
        Assert.True(GameObject.Find("Settings(Clone)") && GameObject.Find("Loading(Clone)"));
        (Time.timeScale, Controller.paused) = (0, true);
        Send(menu, "Play");
        Run(0.02f);
        // The bool cast is the engine's object test, false once the menu's object has been
        // destroyed.
        Assert.Equal((1f, true, false, false), (Time.timeScale, Controller.can_play, Controller.paused, (bool)menu));
        Send(Add<Canvas_Pause>("Menu"), "MainMenu");
        Run(0.02f);
        Assert.Equal("MainMenu", Application.loadedLevelName);

        Add<Canvas_Pause_GamePlay>("Canvas").pause = Host.Prefab("Pause");
        Host.Press(KeyCode.Escape);
        Run(0.02f);
        // Two Escapes in a row must leave the game paused with a single menu, not pause and then
        // resume.
        Host.Press(KeyCode.Escape);
        Run(0.02f);
        Assert.Equal((0f, true, false), (Time.timeScale, Controller.paused, Controller.can_play));
        Once("Pause(Clone)");
        Assert.Null(GameObject.Find("Pause(Clone)"));
    }

    [Fact]
    public void rate_screen_store_links_and_one_gift_popup()
    {
        var heyzap = Add<Receiver>("HeyZap");
        var rate = Add<Canvas_Rate>("Rate");
        Run(0.02f);
        Assert.Equal(("Banner_Show", false), (heyzap.got[0], Application.quitCalled));
        Send(rate, "Rate");
        Assert.StartsWith("market://details?id=", Application.lastURL);
        Send(rate, "Close");
        Assert.True(Application.quitCalled);
        // NewRun keeps PlayerPrefs, so on the second run the rate screen sees the earlier visit
        // and quits at once.
        NewRun();
        Add<Receiver>("HeyZap");
        Add<Canvas_Rate>("Rate");
        Run(0.02f);
        Assert.True(Application.quitCalled);

        var button = Add<Button_Rate>("Button");
        button.package_name = "com.example.game";
        Send(button, "Button");
        Assert.Equal("market://details?id=com.example.game", Application.lastURL);
        Send(Add<Button_MoreGames>("More"), "Button");
        Assert.StartsWith("market://search?q=", Application.lastURL);
        var gift = Add<Button_Gift>("Gift_Button");
        gift.gift = Host.Prefab("Popup");
        Send(gift, "Button");
        // A second press must not open a second popup; the popup it opens is named Gift, not
        // Popup(Clone).
        Send(gift, "Button");
        Once("Gift");
        Assert.Null(GameObject.Find("Gift"));
    }

    [Fact]
    public void special_offer_sets_the_menu_layer_closes_and_its_stars_turn()
    {
        var audio = Add<Receiver>("Audio_Controller");
        var offer = Add<Canvas_SpecialOffer>("Offer");
        var star = Add<Star_Rotate>("Star", typeof(RectTransform));
        var offerStar = Add<Special_Offer_Star_Rotate>("Offer Star", typeof(RectTransform));
        Run(0.1f);
        Assert.Equal(1, Canvas_Main_Menu.canvas_layer);
        // Five frames of 0.02 s leave both stars three degrees back from 0, which reads as 357
        // after rounding.
        Assert.Equal((357, 357), ((int)System.Math.Round(star.transform.eulerAngles.z), (int)System.Math.Round(offerStar.transform.eulerAngles.z)));
        Send(offer, "Button_01");
        Assert.Single(audio.got);
        Host.Press(KeyCode.Escape);
        // Escape closes the offer with a second click and sets the menu layer back to 0.
        Run(0.02f);
        Assert.Equal((0, false, 2), (Canvas_Main_Menu.canvas_layer, (bool)offer, audio.got.Count));
        var other = Add<Canvas_SpecialOffer>("Other");
        Run(0.02f);
        Send(other, "Close");
        Run(0.02f);
        Assert.Equal((0, false), (Canvas_Main_Menu.canvas_layer, (bool)other));
    }

    [Fact]
    public void interstitial_is_cached_then_shown_once_and_cached_again_and_the_ad_animates()
    {
        var ad = Add<ad>("Ad", typeof(Animation)).GetComponent<Animation>();
        // Before ChartBoost_Load has run, a show prints nothing.
        Assert.Empty(Printed(() => { Add<ChartBoost_Show>("Early"); Run(0.3f); }));
        Add<ChartBoost_Load>("Load");
        Run(1.05f);
        Assert.Equal("Interstitial ad shown", Printed(() => { Add<ChartBoost_Show>("Show"); Run(0.25f); }).Trim());
        // The cached ad is used up by the show before; nothing prints until another second of
        // caching has passed.
        Assert.Empty(Printed(() => { Add<ChartBoost_Show>("Again"); Run(0.25f); }));
        Run(1);
        Assert.Equal("Interstitial ad shown", Printed(() => { Add<ChartBoost_Show>("Later"); Run(0.25f); }).Trim());
        // About 3.1 s have run and the ad has not animated; two more seconds start its default
        // clip.
        Assert.Null(ad.played);
        Run(2);
        Assert.Equal("default", ad.played);
    }

    [Fact]
    public void readouts_show_their_values_as_whole_numbers()
    {
        (Controller.level, Distance_Controller.distance, Record_Controller.record, Turbo_Score_Controller.turbo_score) = (3, 12.4f, 5, 2.6f);
        Controller_Drift_Total.drift_total = 9;
        // The saved record of 77 is what Controller_Record shows, while Record_Controller shows
        // its static 5.
        PlayerPrefs.SetInt("record", 77);
        var level = Add<Level_Controller>("Level", typeof(Text));
        level.level_bool = true;
        var minimum = Add<Level_Controller>("Minimum", typeof(Text));
        minimum.minimum_score_bool = true;
        var readouts = new Component[] { Add<Distance_Controller>("Distance", typeof(Text)), Add<Controller_Level>("Controller Level", typeof(Text)), level, minimum,
            Add<Controller_Minimum_Drift>("Drift", typeof(Text)), Add<Controller_Drift_Total>("Total", typeof(Text)), Add<Controller_Record>("Record", typeof(Text)),
            Add<Record_Controller>("Record 2", typeof(Text)), Add<Controller_Times>("Times", typeof(Text)), Add<Turbo_Score_Controller>("Turbo", typeof(Text)) };
        Run(0.02f);
        // Each string belongs to the readout at the same index; distance 12.4 shows 12 and turbo
        // 2.6 shows 3, so values are rounded, not cut.
        Assert.Equal(new[] { "12", "3", "3", "1200", "1200", "0", "77", "5", "X1", "3" }, readouts.Select(r => r.GetComponent<Text>().text));
    }

    [Fact]
    public void decorations_turn_and_take_a_random_texture()
    {
        var turning = new[] { "X", "Y", "Z" }.Select(axis => { var rotate = Add<RotateObjects>(axis); rotate.angle = axis; return rotate.transform; }).ToArray();
        var sign = Add<Texture_Update>("Sign", typeof(Renderer));
        sign.item_c_04 = new Texture("4");
        turning[0].eulerAngles = new Vector3(0, 30, 0);
        // Random.Range gives 4 on its first call and 90 on every later one; the 4 is why the sign
        // ends with item_c_04.
        Roll(4, 90);
        // One second is 50 frames. In that time Y and Z turn to 160 degrees, while the X object
        // ends at 90 with its y of 30 kept.
        Run(1);
        Assert.Equal("4", sign.GetComponent<Renderer>().material.mainTexture.name);
        Assert.Equal(90, turning[0].eulerAngles.x, 0.01);
        Assert.Equal(30, turning[0].eulerAngles.y, 0.01);
        Assert.Equal(160, turning[1].eulerAngles.y, 0.5);
        Assert.Equal(160, turning[2].eulerAngles.z, 0.5);
    }
}
