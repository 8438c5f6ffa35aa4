// Stand-in for GTA V's ScriptHookVDotNet v2 scripting API (the game is not rebuilt): a model is its hash.
using GTA.Native;

namespace GTA
{
    public struct Model
    {
        public Model(int hash) { Hash = hash; }
        public Model(string name) { Hash = Joaat(name); }
        public Model(VehicleHash hash) { Hash = (int)hash; }
        public Model(PedHash hash) { Hash = (int)hash; }

        public int Hash { get; }
        public bool IsValid => Hash != 0;
        /// <summary>
        /// Any non-zero hash passes here, unlike the game, which checks the hash against its model
        /// files.
        /// </summary>
        public bool IsInCdImage => Hash != 0;
        public bool IsLoaded => World.LoadedModels.Contains(Hash);

        /// <summary>
        /// Loads at once here, ignoring the timeout.
        /// </summary>
        public void Request(int timeout) => World.LoadedModels.Add(Hash);
        public void MarkAsNoLongerNeeded() { }

        public static implicit operator Model(int hash) => new Model(hash);
        public static implicit operator Model(string name) => new Model(name);
        public static implicit operator Model(VehicleHash hash) => new Model(hash);
        public static implicit operator Model(PedHash hash) => new Model(hash);
        public static implicit operator Model(WeaponHash hash) => new Model((int)hash);

        public static bool operator ==(Model a, Model b) => a.Hash == b.Hash;
        public static bool operator !=(Model a, Model b) => a.Hash != b.Hash;
        public override bool Equals(object obj) => obj is Model m && m.Hash == Hash;
        public override int GetHashCode() => Hash;

        // The game's one-at-a-time hash of the lower-cased name.
        internal static int Joaat(string name)
        {
            uint h = 0;
            foreach (char c in name.ToLowerInvariant())
            {
                h += (byte)c;
                h += h << 10;
                h ^= h >> 6;
            }
            h += h << 3;
            h ^= h >> 11;
            h += h << 15;
            return unchecked((int)h);
        }
    }
}
