// Stand-in for GTA V's ScriptHookVDotNet v2 scripting API (the game is not rebuilt): native calls are recorded
// for the frame and answered from the stand-in's state or their arguments; the others return the default.
using System;
using System.Drawing;
using System.Linq;
using GTA.Math;

namespace GTA.Native
{
    public class InputArgument
    {
        internal readonly object Value;

        internal InputArgument(object value) { Value = value; }

        public static implicit operator InputArgument(int value) => new InputArgument(value);
        public static implicit operator InputArgument(uint value) => new InputArgument(value);
        public static implicit operator InputArgument(float value) => new InputArgument(value);
        public static implicit operator InputArgument(double value) => new InputArgument(value);
        public static implicit operator InputArgument(bool value) => new InputArgument(value);
        public static implicit operator InputArgument(string value) => new InputArgument(value);
        public static implicit operator InputArgument(Ped value) => new InputArgument(value);
        public static implicit operator InputArgument(Vehicle value) => new InputArgument(value);
        public static implicit operator InputArgument(Prop value) => new InputArgument(value);
        public static implicit operator InputArgument(Player value) => new InputArgument(value);
    }

    public class OutputArgument : InputArgument
    {
        internal object Result;

        public OutputArgument() : base(null) { }

        public T GetResult<T>() => Result is T value ? value : default(T);
    }

    public static class Function
    {
        static string pendingText;
        static Color? pendingColour;

        public static void Call(Hash hash, params InputArgument[] arguments) => Invoke(hash, arguments);

        public static T Call<T>(Hash hash, params InputArgument[] arguments)
            => Invoke(hash, arguments) is T value ? value : default(T);

        internal static void ResetText()
        {
            pendingText = null;
            pendingColour = null;
        }

        static object Invoke(Hash hash, InputArgument[] arguments)
        {
            object[] a = (arguments ?? new InputArgument[0]).Select(x => x is OutputArgument ? x : x?.Value).ToArray();
            Recorder.Natives.Add(new System.Collections.Generic.KeyValuePair<Hash, object[]>(hash, a));

            switch (hash)
            {
                case Hash.GET_HASH_KEY:
                    return Model.Joaat((string)a[0]);
                case Hash.REQUEST_WEAPON_ASSET:
                    World.LoadedWeaponAssets.Add(U(a[0]));
                    return null;
                case Hash.HAS_WEAPON_ASSET_LOADED:
                    return World.LoadedWeaponAssets.Contains(U(a[0]));
                case Hash.REQUEST_NAMED_PTFX_ASSET:
                    World.LoadedPtfxAssets.Add((string)a[0]);
                    return null;
                case Hash.HAS_NAMED_PTFX_ASSET_LOADED:
                    return World.LoadedPtfxAssets.Contains((string)a[0]);
                case Hash._SET_PTFX_ASSET_NEXT_CALL:
                case Hash.START_PARTICLE_FX_NON_LOOPED_ON_ENTITY:
                case Hash.START_PARTICLE_FX_NON_LOOPED_AT_COORD:
                    return true;
                // Answers with the asked point itself and a heading of 0, unlike the game, which
                // finds the nearest road node.
                case Hash.GET_CLOSEST_VEHICLE_NODE_WITH_HEADING:
                    ((OutputArgument)a[3]).Result = new Vector3(F(a[0]), F(a[1]), F(a[2]));
                    ((OutputArgument)a[4]).Result = 0f;
                    return true;
                case Hash.HAS_ENTITY_BEEN_DAMAGED_BY_ENTITY:
                    return a[0] is Entity damaged && damaged.Damage.Any(d => d.Key == a[1]);
                case (Hash)0x2D343D2219CD027A: // HAS_PED_BEEN_DAMAGED_BY_WEAPON
                    return a[0] is Entity hurt && hurt.Damage.Any(d => d.Value == U(a[1]));
                case Hash.CLEAR_ENTITY_LAST_DAMAGE_ENTITY:
                    (a[0] as Entity)?.Damage.Clear();
                    return null;
                // True whenever both entities exist, unlike the game, where walls and terrain
                // block the line of sight.
                case Hash.HAS_ENTITY_CLEAR_LOS_TO_ENTITY:
                    return a[0] is Entity from && a[1] is Entity to && from.Exists() && to.Exists();
                case Hash.GET_HEADING_FROM_VECTOR_2D:
                    double heading = System.Math.Atan2(-F(a[0]), F(a[1])) * 180 / System.Math.PI;
                    return (float)(heading < 0 ? heading + 360 : heading);
                case Hash.ADD_BLIP_FOR_RADIUS:
                    return World.AddBlip(null, new Vector3(F(a[0]), F(a[1]), F(a[2])), F(a[3]));
                // Creates a new prop on each call, unlike the game, which gives back the weapon
                // object the ped already holds.
                case Hash.GET_CURRENT_PED_WEAPON_ENTITY_INDEX:
                    if (!(a[0] is Ped armed)) return null;
                    return World.CreateProp(new Model(unchecked((int)armed.Weapons.Current.Hash)), armed.Position, false, false);
                case Hash.SET_PED_INTO_VEHICLE:
                case Hash.TASK_WARP_PED_INTO_VEHICLE:
                    (a[0] as Ped)?.SeatIn(a[1] as Vehicle, I(a[2]));
                    return null;
                case Hash.SET_PED_RELATIONSHIP_GROUP_HASH:
                    Ped grouped = a[0] as Ped ?? World.Peds.FirstOrDefault(p => p.Handle == I(a[0]));
                    if (grouped != null) grouped.RelationshipGroup = I(a[1]);
                    return null;
                // Keeps the same Ped object and handle, whereas in the game the player's ped
                // handle changes after a model swap.
                case Hash.SET_PLAYER_MODEL:
                    if (!(a[0] is Player player)) return null;
                    player.Character.Model = new Model(I(a[1])); // the player's ped is a fresh one of that model
                    player.Character.MaxHealth = player.Character.Health = 100;
                    return null;
                case Hash.SET_TEXT_COLOUR:
                    pendingColour = Color.FromArgb(I(a[3]), I(a[0]), I(a[1]), I(a[2]));
                    return null;
                case Hash.BEGIN_TEXT_COMMAND_DISPLAY_TEXT:
                    pendingText = "";
                    return null;
                case Hash.ADD_TEXT_COMPONENT_SUBSTRING_PLAYER_NAME:
                    pendingText += (string)a[0];
                    return null;
                case Hash.END_TEXT_COMMAND_DISPLAY_TEXT:
                    Recorder.Texts.Add(new Recorder.DrawnText { Text = pendingText ?? "", X = F(a[0]), Y = F(a[1]), Color = pendingColour ?? Color.White });
                    ResetText();
                    return null;
                default:
                    return null;
            }
        }

        static float F(object value) => Convert.ToSingle(value);
        static int I(object value) => unchecked((int)Convert.ToInt64(value));
        static uint U(object value) => unchecked((uint)Convert.ToInt64(value));
    }
}
