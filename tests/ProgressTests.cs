/*
 * Checks what one run saves and the next run reads, then the score table, sound and unlock
 * screens. Saved values live in PlayerPrefs, which the GameTest constructor clears for each fact
 * and NewRun keeps. NewRun resets the scene and the static level, money and music, then adds a new
 * Controller, so any value seen after it came from the save. ScreenTests, in the same file, drives
 * message handlers with Send and reads Receiver logs, printed output, static fields and
 * PlayerPrefs keys.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class ProgressTests : GameTest
{
    [Fact]
    public void next_raises_and_saves_the_level_which_the_next_run_reads()
    {
        new GameObject("Audio_Controller");
        new GameObject("HeyZap");
        var table = Add<Canvas_ScoreTable>("ScoreTable");
        table.next = Host.Prefab("Loading");
        Controller.level = 3;
        Run(0.1f);
        Send(table, "Next");
        Run(0.1f);
        // Next raises the static level from 3 to 4.
        Assert.Equal(4, Controller.level);
        Assert.NotNull(GameObject.Find("Loading(Clone)"));
        Assert.Null(GameObject.Find("ScoreTable"));

        NewRun();
        // NewRun set the level to 0, so this 4 was read back from the save by the new Controller.
        Assert.Equal(4, Controller.level);
    }

    [Fact]
    public void music_choice_carries_over_to_the_next_run()
    {
        // The Controller's object carries the music source, and the music is playing within 0.1 s.
        var music = Add<AudioSource>("Controller", typeof(Controller));
        var button = Add<Button_Music>("Button", typeof(Image));
        button.button_true = new Sprite("on");
        button.button_false = new Sprite("off");
        Run(0.1f);
        Assert.True(music.isPlaying);
        Send(button, "Button");
        Assert.False(music.isPlaying);
        Assert.Equal("off", button.GetComponent<Image>().sprite.name);

        NewRun();
        // The source is added to the new Controller and started by hand, to see that the saved
        // choice stops it.
        music = GameObject.Find("Controller").AddComponent<AudioSource>();
        music.Play();
        button = Add<Button_Music>("Button", typeof(Image));
        // Only the off sprite is given, so showing it proves the button read the saved choice.
        button.button_false = new Sprite("off");
        Run(0.1f);
        Assert.False(music.isPlaying);
        Assert.Equal("off", button.GetComponent<Image>().sprite.name);
    }

    [Fact]
    public void purchases_add_money_that_the_next_run_has()
    {
        Add<GPGS_Item>("Item").item = 1;
        Add<GPGS_Item>("Item").item = 2;
        Run(0.3f);
        Assert.Equal(0, Controller.money);
        // Items 1 and 2 add nothing by 0.3 s and 150000 between them by 0.5 s.
        Run(0.2f);
        Assert.Equal(150000, Controller.money);

        NewRun();
        // NewRun set money to 0, so 150000 comes from the save.
        Assert.Equal(150000, Controller.money);
    }
}

public class ScreenTests : GameTest
{
    [Fact]
    public void score_table_shows_the_banner_ranks_shares_restarts_unsaved_and_leaves()
    {
        var heyzap = Add<Receiver>("HeyZap");
        var gpgs = Add<Receiver>("GPGS");
        Add<Receiver>("Audio_Controller");
        var table = Add<Canvas_ScoreTable>("Table");
        (table.next, table.loading_mainmenu) = (Host.Prefab("Next"), Host.Prefab("Loading"));
        Run(0.02f);
        Assert.Equal("Banner_Show", heyzap.got[0]);
        Send(table, "Ranking");
        Send(table, "Leaderboard");
        // Ranking sends Login and then ShowLeaderBoard; Leaderboard sends only ShowLeaderBoard.
        Assert.Equal(new[] { "Login", "ShowLeaderBoard", "ShowLeaderBoard" }, gpgs.got);
        Assert.Equal("share", Printed(() => Send(table, "Share")).Trim());
        Controller.level = 3;
        Send(table, "Restart");
        // Restart keeps the static level at 3 but leaves the saved level at 0.
        Assert.Equal((3, 0), (Controller.level, PlayerPrefs.GetInt("level")));
        Once("Next(Clone)");
        Controller.paused = true;
        var other = Add<Canvas_ScoreTable>("Other");
        other.loading_mainmenu = table.loading_mainmenu;
        Send(other, "MainMenu");
        Run(0.02f);
        // MainMenu on the second table clears the pause and removes both tables.
        Assert.Equal((false, false, false), (Controller.paused, (bool)table, (bool)other));
        Once("Loading(Clone)");
    }

    [Fact]
    public void tracks_siren_horn_clicks_and_giro_play_and_the_choices_are_saved()
    {
        var track = Add<Sound_Controller>("Sound", typeof(AudioSource));
        (track.audio_01, track.audio_03) = (new AudioClip("1"), new AudioClip("3"));
        var siren = Add<Button_Siren>("Siren", typeof(AudioSource));
        var light = Add<Siren>("Light", typeof(Renderer)).GetComponent<Renderer>();
        var audio = Add<Audio_Controller>("Audio_Controller", typeof(AudioSource));
        (audio.click, audio.money) = (new AudioClip("click"), new AudioClip("money"));
        var giro = Add<Giro>("Giro", typeof(AudioSource)).GetComponent<AudioSource>();
        Run(0.25f);
        // With no choice made, track 1 plays and 1 is saved.
        Assert.Equal(("1", 1), (track.GetComponent<AudioSource>().clip.name, PlayerPrefs.GetInt("sound")));
        Assert.False(light.enabled || siren.GetComponent<AudioSource>().isPlaying || giro.isPlaying);
        Sound_Controller.sound = 3;
        Send(track, "Sound_Update");
        Send(siren, "Siren");
        Run(0.25f);
        // After Sound_Update, track 3 plays and is saved; the siren toggle saves 1.
        Assert.Equal(("3", 3, 1), (track.GetComponent<AudioSource>().clip.name, PlayerPrefs.GetInt("sound"), PlayerPrefs.GetInt("siren")));
        Assert.True(light.enabled && siren.GetComponent<AudioSource>().isPlaying);
        Controller.can_play = false;
        Run(0.25f);
        // Once play stops, the siren light goes off even though the siren choice is on.
        Assert.False(light.enabled);
        Add<Canvas_GamePlay>("Canvas");
        Buttons.siren = false;
        Send(Add<Buttons>("Buttons"), "Button_Siren");
        var horn = Add<Button_Horn>("Horn", typeof(AudioSource));
        Send(horn, "Horn_Start");
        Run(0.4f);
        // Button_Siren with the siren off turns it on in both statics, and starting the horn also
        // starts the giro sound.
        Assert.Equal((1, true, true, true), (Canvas_GamePlay.siren, Buttons.siren, horn.GetComponent<AudioSource>().isPlaying, giro.isPlaying));
        Send(horn, "Horn_Stop");
        Assert.False(horn.GetComponent<AudioSource>().isPlaying);
        Send(audio, "Audio_Click");
        Send(audio, "Audio_Money");
        Assert.Equal(new[] { audio.click, audio.money }, audio.GetComponent<AudioSource>().oneShots);
        Application.LoadLevel("Other");
        Run(0.02f);
        // After a level load the audio controller remains and the horn is gone.
        Assert.Equal((true, false), ((bool)audio, (bool)horn));
    }

    [Fact]
    public void unlocks_money_readout_debug_toggles_and_statistic_bars()
    {
        Add<GPGS_Item>("All").item = 3;
        Add<item>("Item").ct = 6;
        var money = Add<Money>("Money", typeof(Text));
        var bars = Add<Statistic>("Bars");
        (bars.speed, bars.power) = (new GameObject("Speed"), new GameObject("Power"));
        Shop.player_object = 5;
        Run(0.5f);
        // Item 3 unlocks player 08 and the locker items, both in the static and in the save.
        Assert.Equal((1, 1, 1, 1), (Controller.player_object_08, PlayerPrefs.GetInt("player_object_08"), PlayerPrefs.GetInt("locker_item_b_01"), PlayerPrefs.GetInt("locker_item_c_10")));
        Assert.Equal((1, 1), (Shop.player_object_06, PlayerPrefs.GetInt("player_object_06")));
        // With Shop.player_object 5, the speed and power bars scale to 0.72 and 0.74.
        Assert.Equal((0.72f, 0.74f), (bars.speed.transform.localScale.x, bars.power.transform.localScale.x));
        Add<Var_Test>("Reset").resert_vars = true;
        Add<Var_Test>("Add").add_money_small = true;
        Run(1.05f);
        // The reset clears the saved unlock of player 08, and the money text shows 60000 once both
        // toggles have run.
        Assert.Equal(("60000", 0), (money.GetComponent<Text>().text, PlayerPrefs.GetInt("player_object_08")));
    }
}
