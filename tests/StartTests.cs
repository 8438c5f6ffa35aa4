/*
 * Tests the mod before any mission: activation with F10 and asset preloading, the first-run splash
 * and the online version check, the menu tabs, agent selection, the settings and a kept Royal
 * Avatar's record. Each test drives a TestGame with key presses and frames and reads back
 * Recorder's drawn texts, textures, subtitles and notifications, the save and Username.txt files,
 * and private statics fetched by name. Tests that pass game.Folder to a new TestGame reuse the
 * same files, which checks what survives a restart.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using GTA;
using GTA.Native;
using Xunit;

public class StartTests
{
    /// <summary>
    /// Paths relative to the game folder, resolved through PathOf.
    /// </summary>
    const string SaveFile = @".\THEAETIK\ComplexControl\UI\Titles\Image.jpg";
    const string AvatarFile = @".\THEAETIK\ComplexControl\UI\Titles\Image2.jpg";
    const string UsernameFile = @".\THEAETIK\ComplexControl\Username.txt";

    // The text drawn at a screen position in the last frame.
    static string TextAt(float x, float y)
        => Recorder.Texts.LastOrDefault(t => Math.Abs(t.X - x) < 0.0005f && Math.Abs(t.Y - y) < 0.0005f)?.Text;

    /// <summary>
    /// TextAt matches within 0.0005 on both axes and gives null when nothing is drawn there. Press
    /// gives all its keys before the two frames run.
    /// </summary>
    static void Press(TestGame game, params Keys[] keys)
    {
        foreach (Keys key in keys) game.Key(key);
        game.Tick(2);
    }

    [Fact]
    public void F10ActivatesPreloadsCreatesTheSaveAndRollsTheAgents()
    {
        var game = new TestGame();
        // F10 activates the mod. Preloading counts 109 assets in subtitles, and the first
        // activation writes a 100-line save and the name USER.
        game.Key(Keys.F10);

        Assert.Equal("Complex Control - 1/109 Assets Preloaded", Recorder.Subtitles.First());
        Assert.Contains("Complex Control - 109/109 Assets Preloaded", Recorder.Subtitles);
        Assert.Equal(100, game.Save.Length);
        Assert.Equal("USER", File.ReadAllText(game.PathOf(@".\THEAETIK\ComplexControl\Username.txt")).Trim());
        // Six agents are rolled into the private SSL_Character list.
        Assert.Equal(6, TestGame.Field<System.Collections.Generic.List<int>>("SSL_Character").Count);

        bool rolled = false;   // any special can fall to any agent: the fourth gets special 10 within 300 rolls
        for (int i = 0; i < 300 && !rolled; i++)
        {
            // Each new TestGame on the same folder activates again and rolls anew; Skip(1) leaves
            // out the list's first entry.
            new TestGame(game.Folder).Key(Keys.F10);
            rolled = TestGame.Field<System.Collections.Generic.List<int>>("SSL_Spec4").Skip(1).Contains(10);
        }
        Assert.True(rolled);
    }

    [Fact]
    public void IntroEndsOnTheFirstRunSplashThenTheMenuTellsOfANewerOnlineVersion()
    {
        // Binding port 0 lets the system choose a free port, which is released and then served by
        // the HttpListener.
        var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        int port = ((IPEndPoint)listener.LocalEndpoint).Port;
        listener.Stop();
        var server = new HttpListener();
        server.Prefixes.Add($"http://127.0.0.1:{port}/");
        server.Start();
        // Answers every request with the body 2 and sends only headers for HEAD. GetContext throws
        // once the listener is closed in finally, and the catch then ends the background thread.
        new Thread(() =>
        {
            try
            {
                while (true)
                {
                    HttpListenerContext context = server.GetContext();
                    byte[] body = Encoding.ASCII.GetBytes("2");
                    context.Response.ContentLength64 = body.Length;
                    if (context.Request.HttpMethod != "HEAD") context.Response.OutputStream.Write(body, 0, body.Length);
                    context.Response.Close();
                }
            }
            catch (Exception) { }
        }) { IsBackground = true }.Start();
        try
        {
            var game = new TestGame();
            // The private OnlineVersionURL field is pointed at the local server before activation.
            TestGame.SetField("OnlineVersionURL", $"http://127.0.0.1:{port}/version.txt");
            game.Activate();

            // On the first run, phase 10 shows the splash, and Space goes on to the menu (phase
            // 1).
            Assert.Equal(10, TestGame.Field<int>("SSgameStatus"));
            Assert.True(TestGame.ShowsTexture("Splash.png"));
            Assert.False(TestGame.ShowsTexture("selectiontab1.png"));

            Press(game, Keys.Space);
            Assert.Equal(1, TestGame.Field<int>("SSgameStatus"));
            Assert.False(TestGame.ShowsTexture("Splash.png"));
            Assert.True(TestGame.ShowsTexture("selectiontab1.png"));

            // The newer-version notice appears between 120 and 160 frames after the menu opens.
            game.Tick(120);
            Assert.DoesNotContain("NEW VERSION AVAILABLE!", Recorder.Notifications);
            game.Tick(40);
            Assert.Contains("NEW VERSION AVAILABLE!", Recorder.Notifications);
        }
        finally
        {
            server.Close();
        }
    }

    [Fact]
    public void MenuTabsTurnWithAAndDAndStatsAndDatabaseOpenWithSpace()
    {
        var game = new TestGame();
        game.ToMenu();
        Assert.True(TestGame.ShowsTexture("selectiontab1.png"));
        Assert.True(TestGame.ShowsTexture("PressEnter.png"));

        // A on the first tab wraps to the fourth, and D wraps back. Space on tab 2 opens the stats
        // view with the fresh 0 networth and closes it again.
        Press(game, Keys.A);
        Assert.True(TestGame.ShowsTexture("selectiontab4.png"));
        Press(game, Keys.D);
        Assert.True(TestGame.ShowsTexture("selectiontab1.png"));
        Press(game, Keys.D);
        Assert.True(TestGame.ShowsTexture("selectiontab2.png"));

        Press(game, Keys.Space);
        Assert.True(TestGame.ShowsTexture("StatusTabStatic.png"));
        Assert.True(TestGame.Shows("0 NETWORTH"));
        Press(game, Keys.Space);
        Assert.False(TestGame.ShowsTexture("StatusTabStatic.png"));
        Assert.True(TestGame.ShowsTexture("PressEnter.png"));

        // Tab 4 opens the database on page 1. A wraps to page 7 and D steps forward, while the tab
        // stays on 4.
        Press(game, Keys.D, Keys.D);
        Assert.True(TestGame.ShowsTexture("selectiontab4.png"));
        Press(game, Keys.Space);
        Assert.True(TestGame.ShowsTexture(@"Database\DB1.png"));
        Press(game, Keys.A);
        Assert.True(TestGame.ShowsTexture(@"Database\DB7.png"));
        Press(game, Keys.D);
        Assert.True(TestGame.ShowsTexture(@"Database\DB1.png"));
        Press(game, Keys.D, Keys.D);
        Assert.True(TestGame.ShowsTexture(@"Database\DB3.png"));
        Assert.True(TestGame.ShowsTexture("selectiontab4.png"));
    }

    [Fact]
    public void AgentsTabPicksASlotShowsItsSpecialsAndEquipsItButNotAnUnownedRoyalAvatar()
    {
        var game = new TestGame();
        game.ToMenu();
        // Space on the first tab opens the agent slots. Agent() reads two texts at x 0.62 and
        // three at x 0.324.
        Press(game, Keys.Space);
        Assert.True(TestGame.ShowsTexture("PressTAB.png"));
        string[] Agent() => new[] { TextAt(0.62f, 0.855f), TextAt(0.62f, 0.875f), TextAt(0.324f, 0.855f), TextAt(0.324f, 0.874f), TextAt(0.324f, 0.893f) };
        string[] first = Agent();
        Assert.DoesNotContain(null, first);

        // S and W move between slots, and the next slot shows a different name.
        Press(game, Keys.S);
        string[] second = Agent();
        Assert.NotEqual(first[0], second[0]);
        Press(game, Keys.W);
        Assert.Equal(first, Agent());
        Press(game, Keys.S);

        // Tab swaps the menu tab images for a view with three texts at x 0.379. S then Tab returns
        // with the second slot still shown.
        Press(game, Keys.Tab);
        Assert.False(TestGame.ShowsTexture("selectiontab1.png"));
        Assert.Equal(3, Recorder.Texts.Count(t => Math.Abs(t.X - 0.379f) < 0.0005f));
        Press(game, Keys.S, Keys.Tab);
        Assert.Equal(second, Agent());

        // The model is reset to 0 so the equip step has to set it. Space equips the second slot at
        // once and records exactly one SET_PED_SEEING_RANGE call on the player before any frame.
        Function.Call(Hash.SET_PLAYER_MODEL, Game.Player, 0);
        game.Key(Keys.Space);
        Assert.Same(TestGame.Player, Recorder.Natives.Single(n => n.Key == Hash.SET_PED_SEEING_RANGE).Value[0]);
        game.Tick(2);
        // After two frames the player has a freemode model, and the slot's personal-vehicle blip
        // is named after the agent.
        Assert.Contains(TestGame.Player.Model, new Model[] { PedHash.FreemodeMale01, PedHash.FreemodeFemale01 });
        Assert.Contains(World.GetActiveBlips(), b => b.Sprite == BlipSprite.PersonalVehicleCar && b.Name == second[0] + "'S VEHICLE");
        Assert.False(TestGame.ShowsTexture("PressTAB.png"));

        // The slot named UNKNOWN cannot be equipped: Space leaves the model at 0, spawns no
        // vehicle and keeps the slot view open.
        Press(game, Keys.Space, Keys.S);
        Assert.Equal("UNKNOWN", TextAt(0.62f, 0.855f));
        int vehicles = World.GetAllVehicles().Length;
        Function.Call(Hash.SET_PLAYER_MODEL, Game.Player, 0);
        Press(game, Keys.Space);
        Assert.Equal(0, TestGame.Player.Model.Hash);
        Assert.Equal(vehicles, World.GetAllVehicles().Length);
        Assert.True(TestGame.ShowsTexture("PressTAB.png"));
    }

    [Fact]
    public void SettingsChangeWithADAndEzModeForcesRankOneAndTheyOutliveAMissionEndAndARestart()
    {
        var game = new TestGame();
        int[] save = new int[100];
        // Rank steps 7 show the R4 badge.
        save[1] = 1; save[5] = 7; save[50] = 2; save[51] = 2; save[52] = 1; save[53] = 2; save[54] = 2; save[55] = 2;
        File.WriteAllLines(game.PathOf(SaveFile), save.Select(v => v.ToString()));
        game.ToMenu();
        Assert.True(TestGame.ShowsTexture("R4.png"));

        // Tab 3 opens settings. Three rows down, the row at y 0.261 flips between NO and YES with
        // D and with A alike.
        Press(game, Keys.D, Keys.D, Keys.Space);
        Assert.True(TestGame.Shows("MUTE CUSTOM SOUNDS"));
        Assert.Equal("NO", TextAt(0.363f, 0.261f));
        Press(game, Keys.S, Keys.S, Keys.S, Keys.D);
        Assert.Equal("YES", TextAt(0.363f, 0.261f));
        Press(game, Keys.A);
        Assert.Equal("NO", TextAt(0.363f, 0.261f));
        Press(game, Keys.A);
        Assert.Equal("YES", TextAt(0.363f, 0.261f));

        // Two rows up, the row at y 0.177 forces bronze difficulty. The badge changes only when
        // Space closes settings, from R4 to R1.
        Press(game, Keys.W, Keys.W);
        Assert.Equal("NO", TextAt(0.363f, 0.177f));
        Press(game, Keys.D);
        Assert.Equal("YES, FORCE DIFFICULTY TO BRONZE", TextAt(0.363f, 0.177f));
        Assert.True(TestGame.ShowsTexture("R4.png"));
        Press(game, Keys.Space);
        Assert.True(TestGame.ShowsTexture("R1.png"));

        Press(game, Keys.U);
        Assert.True(TestGame.ShowsTexture("vict.png"));
        game.Tick(700);
        string[] written = game.Save;
        Assert.Equal(new[] { "1", "1", "1" }, new[] { written[49], written[51], written[53] });

        // A restart on the same folder skips the splash and keeps the R1 badge and both settings.
        var restarted = new TestGame(game.Folder);
        restarted.Activate();
        Assert.False(TestGame.ShowsTexture("Splash.png"));
        Assert.True(TestGame.ShowsTexture("selectiontab1.png"));
        Assert.True(TestGame.ShowsTexture("R1.png"));
        Press(restarted, Keys.D, Keys.D, Keys.Space);
        Assert.Equal("YES, FORCE DIFFICULTY TO BRONZE", TextAt(0.363f, 0.177f));
        Assert.Equal("YES", TextAt(0.363f, 0.261f));
    }

    [Fact]
    public void KeptRoyalAvatarIsAgentFiveAtTheNextStartAndItsRecordShowsInStatsOnlyWhenBest()
    {
        var game = new TestGame();
        // An agent file whose last three lines give the 42 kills, 3 wins and 9000 networth that
        // the slot and stats show.
        File.WriteAllLines(game.PathOf(AvatarFile), new[] { "7", "2", "1", "2", "3", "2", "5", "11", "12", "13", "42", "3", "9000" });
        game.ToMenu();
        Press(game, Keys.Space);
        Assert.Equal("ABBOTT", TextAt(0.62f, 0.855f));
        Assert.Equal("\"Access Ace\"", TextAt(0.62f, 0.875f));
        Assert.Equal("9000", TextAt(0.84f, 0.875f));
        Press(game, Keys.Space, Keys.D, Keys.Space);
        Assert.True(TestGame.Shows("ABBOTT ''Access Ace''"));
        Assert.True(TestGame.Shows("9000 NETWORTH") && TestGame.Shows("42 KILLS") && TestGame.Shows("3 WINS"));
        Assert.All(new[] { "9000 NETWORTH", "42 KILLS", "3 WINS" }, s => Assert.Equal(Color.FromArgb(0, 197, 177), Recorder.Texts.Single(t => t.Text == s).Color));
        Assert.Equal("9000", game.Save[14]);

        var later = new TestGame(game.Folder);
        // A later agent file has a lower record, 500. The slot shows the new agent, but stats keep
        // the 9000 record with its name.
        File.WriteAllLines(later.PathOf(AvatarFile), new[] { "8", "1", "2", "1", "3", "2", "5", "11", "12", "13", "7", "1", "500" });
        later.ToMenu();
        Press(later, Keys.Space);
        Assert.Equal("AARON", TextAt(0.62f, 0.855f));
        Press(later, Keys.Space, Keys.D, Keys.Space);
        Assert.True(TestGame.Shows("ABBOTT ''Access Ace''"));
        Assert.True(TestGame.Shows("9000 NETWORTH") && TestGame.Shows("42 KILLS"));
    }

    [Fact]
    public void PlayerMadeInvincibleDuringTheIntroIsNamedNaughtyBoyUntilAStartWithout()
    {
        var game = new TestGame();
        game.Key(Keys.F10);
        game.Tick(200);
        // After F10 and 200 frames, invincibility is noticed within 100 frames: a notice appears,
        // NAUGHTY BOY is written to Username.txt, and the menu shows that name.
        Game.Player.IsInvincible = true;
        game.Tick(100);
        Assert.Contains("NAUGHTY BOY DETECTED!", Recorder.Notifications);
        Assert.Equal("NAUGHTY BOY", File.ReadAllText(game.PathOf(UsernameFile)).Trim());
        Press(game, Keys.Space);
        Assert.True(TestGame.Shows("NAUGHTY BOY"));

        // A later start on the same folder, where this test does not set invincibility, writes
        // USER back and shows no notice.
        var later = new TestGame(game.Folder);
        later.ToMenu();
        Assert.DoesNotContain("NAUGHTY BOY DETECTED!", Recorder.Notifications);
        Assert.True(TestGame.Shows("USER"));
        Assert.Equal("USER", File.ReadAllText(later.PathOf(UsernameFile)).Trim());
    }
}
