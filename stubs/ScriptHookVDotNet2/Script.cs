// Stand-in for GTA V's ScriptHookVDotNet v2 scripting API (the game is not rebuilt): the script base, Game and Player.
using System;
using System.Windows.Forms;

namespace GTA
{
    public abstract class Script
    {
        public event EventHandler Tick;
        public event KeyEventHandler KeyUp;

        public static void Wait(int ms) { }

        // The script host's frame.
        public void RaiseTick()
        {
            Recorder.NewFrame();
            Tick?.Invoke(this, EventArgs.Empty);
        }

        public void RaiseKeyUp(Keys key) => KeyUp?.Invoke(this, new KeyEventArgs(key));
    }

    public static class Game
    {
        public static Player Player => World.Player;
        public static float FPS => 60f;
        public static float TimeScale { get; set; } = 1f;
        public static InputMode CurrentInputMode => InputMode.MouseAndKeyboard;

        public static bool IsControlJustPressed(int index, Control control) => false;
        public static void DisableControlThisFrame(int index, Control control) { }
    }

    public sealed class Player
    {
        internal Player(Ped character) { Character = character; }

        public Ped Character { get; }
        public bool IsAiming { get; set; }
        public bool IsInvincible { get; set; }
        public bool CanControlCharacter { get; set; } = true;
        public int WantedLevel { get; set; }

        public void SetFireAmmoThisFrame() { }
        public void SetExplosiveAmmoThisFrame() { }
        public void DisableFiringThisFrame() { }
    }
}
