using System.IO;
using System.Linq;
using System.Windows.Forms;
using GTA;
using Xunit;

public class StartTests
{
    [Fact]
    public void F10ActivatesPreloadsCreatesTheSaveAndRollsTheAgents()
    {
        var game = new TestGame();
        game.Key(Keys.F10);

        Assert.Equal("Complex Control - 1/109 Assets Preloaded", Recorder.Subtitles.First());
        Assert.Contains("Complex Control - 109/109 Assets Preloaded", Recorder.Subtitles);
        Assert.Equal(100, game.Save.Length);
        Assert.Equal("USER", File.ReadAllText(game.PathOf(@".\THEAETIK\ComplexControl\Username.txt")).Trim());
        Assert.Equal(6, TestGame.Field<System.Collections.Generic.List<int>>("SSL_Character").Count);
    }
}
