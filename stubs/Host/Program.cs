// The host example: it does the script host's part for the stand-in of ScriptHookVDotNet (GTA V is not
// rebuilt): it lays out the game folder, creates the script, runs its frames and reads commands from stdin.
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using GTA;
using GTA.Math;

public static class Host
{
    // Without a sound card, Mono's SoundPlayer never returns: the mod's sounds then go to ALSA's null device.
    static Host()
    {
        string cards = "/proc/asound/cards";
        if (File.Exists(cards) && !File.ReadAllText(cards).Contains("no soundcards")) return;
        string config = Path.Combine(Path.GetTempPath(), "complexcontrol-null-sound.conf");
        File.WriteAllText(config, "pcm.!default { type null }\n");
        Environment.SetEnvironmentVariable("ALSA_CONFIG_PATH", config);
    }

    // Copies each shipped mod file to the Windows-style name the mod opens (".\THEAETIK\ComplexControl\UI\MG.png").
    public static void LayOutGameFolder(string gameFolder)
    {
        string mod = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "mod");
        foreach (string file in Directory.GetFiles(mod, "*", SearchOption.AllDirectories))
        {
            string name = ".\\" + file.Substring(mod.Length + 1).Replace('/', '\\');
            File.Copy(file, Path.Combine(gameFolder, name), true);
        }
    }

    // The player's gun: a bullet from the player at the nearest living ped outside the player's group.
    public static void Fire()
    {
        Ped player = Game.Player.Character;
        Ped target = World.GetAllPeds()
            .Where(p => p != player && p.IsAlive && p.RelationshipGroup != player.RelationshipGroup)
            .OrderBy(p => p.Position.DistanceTo(player.Position)).FirstOrDefault();
        if (target != null)
        {
            World.ShootBullet(player.Position, target.Position, player, player.Weapons.Current.Hash, 100);
        }
    }

    static void PrintScreen()
    {
        foreach (Recorder.DrawnText text in Recorder.Texts) Console.WriteLine("text     {0} at ({1:0.000}, {2:0.000})", text.Text, text.X, text.Y);
        foreach (string texture in Recorder.Textures) Console.WriteLine("texture  " + texture);
        foreach (Blip blip in World.GetActiveBlips().Where(b => b.Alpha > 0))
            Console.WriteLine("blip     {0} {1} at {2}{3}{4}", blip.Sprite, blip.Color, blip.Position, blip.Radius > 0 ? " radius " + blip.Radius : "", blip.Name != null ? " " + blip.Name : "");
        foreach (string notification in Recorder.Notifications) Console.WriteLine("notify   " + notification);
        foreach (string subtitle in Recorder.Subtitles) Console.WriteLine("subtitle " + subtitle);
        Recorder.Notifications.Clear();
        Recorder.Subtitles.Clear();
        Ped player = Game.Player.Character;
        Console.WriteLine("player   at {0}, health {1}, {2}", player.Position, player.Health,
            player.CurrentVehicle != null ? "in vehicle " + (uint)player.CurrentVehicle.Model.Hash : "on foot");
    }

    static void Main(string[] args)
    {
        string game = Path.GetFullPath(args.Length > 0 ? args[0] : "game");
        Directory.CreateDirectory(game);
        LayOutGameFolder(game);
        Directory.SetCurrentDirectory(game);
        World.Reset();
        ComplexControl script = new ComplexControl();

        string line;
        while ((line = Console.ReadLine()) != null)
        {
            string[] words = line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            if (words.Length == 0) continue;
            switch (words[0])
            {
                case "tick":
                    for (int i = 0; i < int.Parse(words[1]); i++) script.RaiseTick();
                    break;
                case "fire":
                    Fire();
                    break;
                case "goto":
                    Game.Player.Character.Position = new Vector3(float.Parse(words[1]), float.Parse(words[2]), World.GroundHeight);
                    break;
                case "screen":
                    PrintScreen();
                    break;
                default:
                    script.RaiseKeyUp((Keys)Enum.Parse(typeof(Keys), words[0], true));
                    break;
            }
        }
    }
}
