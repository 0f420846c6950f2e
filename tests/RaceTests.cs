using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class RaceTests : GameTest
{
    [Fact]
    public void J3_race_clock_falls_only_while_playing_and_ends_the_race_once()
    {
        Challengers_Controller.challengers = 2;
        Controller.can_play = false;
        var timer = Add<Timer_Controller>("Timer", typeof(Text));
        timer.scoretable = Host.Prefab("ScoreTable");
        var shade = Add<Timer_Controller>("Shade", typeof(Text));
        shade.shade = true;
        Run(1);
        Assert.Equal(120, Timer_Controller.time);

        Controller.can_play = true;
        Run(1);
        Assert.Equal(119, Timer_Controller.time, 0.05);
        Assert.Equal("119", timer.GetComponent<Text>().text);

        Timer_Controller.time = 0.25f;
        Run(1);
        Assert.False(Controller.can_play);
        Assert.Equal("0", shade.GetComponent<Text>().text);
        Once("ScoreTable(Clone)");
        Controller.can_play = true;
        Run(1);
        Assert.Null(GameObject.Find("ScoreTable(Clone)"));
    }
}
