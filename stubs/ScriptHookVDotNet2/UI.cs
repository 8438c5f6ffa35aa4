// Stand-in for GTA V's ScriptHookVDotNet v2 scripting API (the game is not rebuilt): drawing is recorded, not rendered.
using System.Collections.Generic;
using System.Drawing;
using GTA.Math;
using GTA.Native;

namespace GTA
{
    public static class Recorder
    {
        public class DrawnText
        {
            public string Text;
            public float X, Y;
            public Color Color;
        }

        public static readonly List<DrawnText> Texts = new List<DrawnText>();
        public static readonly List<string> Textures = new List<string>();
        public static readonly List<string> Notifications = new List<string>();
        public static readonly List<string> Subtitles = new List<string>();
        public static readonly List<KeyValuePair<Hash, object[]>> Natives = new List<KeyValuePair<Hash, object[]>>();

        public static void NewFrame()
        {
            Texts.Clear();
            Textures.Clear();
            Natives.Clear();
        }

        internal static void Clear()
        {
            NewFrame();
            Notifications.Clear();
            Subtitles.Clear();
        }
    }

    public static class UI
    {
        public static void DrawTexture(string filename, int index, int level, int time, Point pos, PointF center, Size size, float rotation, Color color)
            => Recorder.Textures.Add(filename);

        public static void DrawTexture(string filename, int index, int level, int time, Point pos, Size size, float rotation, Color color)
            => Recorder.Textures.Add(filename);

        public static void DrawTexture(string filename, int index, int level, int time, Point pos, PointF center, Size size)
            => Recorder.Textures.Add(filename);

        public static void Notify(string message) => Recorder.Notifications.Add(message);
        public static void Notify(string message, bool blinking) => Recorder.Notifications.Add(message);
        public static void ShowSubtitle(string message) => Recorder.Subtitles.Add(message);

        // A top-down view centred on the player: 8 pixels a metre, north up.
        public static Point WorldToScreen(Vector3 position)
        {
            Vector3 player = Game.Player.Character.Position;
            return new Point((int)(640 + (position.X - player.X) * 8), (int)(360 - (position.Y - player.Y) * 8));
        }

        /// <summary>
        /// HUD components are neither hidden nor shown here, unlike the game, where these calls
        /// change the current frame's HUD.
        /// </summary>
        public static void HideHudComponentThisFrame(HudComponent component) { }
        public static void ShowHudComponentThisFrame(HudComponent component) { }
    }
}
