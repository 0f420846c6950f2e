using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class ProgressTests : GameTest
{
    [Fact]
    public void J21_next_raises_and_saves_the_level_which_the_next_run_reads()
    {
        new GameObject("Audio_Controller");
        new GameObject("HeyZap");
        var table = Add<Canvas_ScoreTable>("ScoreTable");
        table.next = Host.Prefab("Loading");
        Controller.level = 3;
        Run(0.1f);
        Send(table, "Next");
        Run(0.1f);
        Assert.Equal(4, Controller.level);
        Assert.NotNull(GameObject.Find("Loading(Clone)"));
        Assert.Null(GameObject.Find("ScoreTable"));

        NewRun();
        Assert.Equal(4, Controller.level);
    }

    [Fact]
    public void J22_music_choice_carries_over_to_the_next_run()
    {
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
        music = GameObject.Find("Controller").AddComponent<AudioSource>();
        music.Play();
        button = Add<Button_Music>("Button", typeof(Image));
        button.button_false = new Sprite("off");
        Run(0.1f);
        Assert.False(music.isPlaying);
        Assert.Equal("off", button.GetComponent<Image>().sprite.name);
    }

    [Fact]
    public void J25_purchases_add_money_that_the_next_run_has()
    {
        Add<GPGS_Item>("Item").item = 1;
        Add<GPGS_Item>("Item").item = 2;
        Run(0.3f);
        Assert.Equal(0, Controller.money);
        Run(0.2f);
        Assert.Equal(150000, Controller.money);

        NewRun();
        Assert.Equal(150000, Controller.money);
    }
}
