using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// One short test for each job of the game.
/// </summary>
public class JobTests : Game
{
    [Fact]
    public void J1_StartShowsSavedStateAndHud()
    {
        Run("dataControl CheatCode", "dataControl CheatCode", "Option ClickSave");
        Data.Attention += 5.5f;
        Restart();

        Assert.True(Get<AudioSource>("Bgm").isPlaying);
        Assert.Equal("20.00", Get<Text>("Canvas/Attention").text);
        Assert.Equal("20", Get<Text>("Canvas/Gold").text);
    }
}
