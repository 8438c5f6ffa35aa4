using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using GTA;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// The mod as the script host runs it: a fresh game folder, the static state reset, keys and frames.
public sealed class TestGame
{
    public readonly string Folder;
    public readonly ComplexControl Script;

    // A restart passes the folder of an earlier start, already laid out.
    public TestGame(string folder = null)
    {
        // A fresh folder per start keeps tests from seeing each other's files.
        Folder = folder ?? Path.Combine(Path.GetTempPath(), "cc-" + Guid.NewGuid().ToString("N"));
        if (folder == null)
        {
            Directory.CreateDirectory(Folder);
            Host.LayOutGameFolder(Folder);
        }
        // The mod opens its files by relative paths, so they resolve inside this folder.
        Directory.SetCurrentDirectory(Folder);
        World.Reset();
        // Re-run the static constructor so static fields don't carry over from an earlier game;
        // these and the current directory are process-wide, so tests must not run in parallel.
        typeof(ComplexControl).TypeInitializer.Invoke(null, null);
        Script = new ComplexControl();
    }

    public static Ped Player => Game.Player.Character;

    public void Key(Keys key) => Script.RaiseKeyUp(key);

    public void Tick(int frames = 1)
    {
        for (int i = 0; i < frames; i++) Script.RaiseTick();
    }

    // A file as the mod names it, e.g. @".\THEAETIK\ComplexControl\UI\Titles\Image.jpg".
    public string PathOf(string name) => Path.Combine(Folder, name);

    public string[] Save => File.ReadAllLines(PathOf(@".\THEAETIK\ComplexControl\UI\Titles\Image.jpg"));

    public static bool Shows(string text) => Recorder.Texts.Any(t => t.Text == text);

    public static bool ShowsTexture(string name) => Recorder.Textures.Any(t => t.EndsWith(name));

    // A private static field of the mod, for state that no frame shows.
    public static T Field<T>(string name) => (T)typeof(ComplexControl).GetField(name, BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);

    public static void SetField(string name, object value) => typeof(ComplexControl).GetField(name, BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, value);

    // F10, then the intro until the first-run splash (or the menu on later runs).
    public void Activate()
    {
        Key(Keys.F10);
        Tick(300);
    }

    // Activated and in the menu, past the first-run splash.
    public void ToMenu()
    {
        Activate();
        // Space is pressed only on the first-run splash; on later runs the menu is already
        // showing.
        if (Field<int>("SSgameStatus") == 10) Key(Keys.Space);
        Tick();
    }

    // From the menu into the mission's gameplay.
    public void StartMission()
    {
        ToMenu();
        Key(Keys.Return);
        Tick(200);
    }
}
