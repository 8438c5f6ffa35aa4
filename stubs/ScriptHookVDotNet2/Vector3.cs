// Stand-in for GTA V's ScriptHookVDotNet v2 scripting API (the game is not rebuilt): a plain 3D vector.

namespace GTA.Math
{
    public struct Vector3
    {
        static readonly System.Random random = new System.Random();

        public float X;
        public float Y;
        public float Z;

        public Vector3(float x, float y, float z)
        {
            X = x;
            Y = y;
            Z = z;
        }

        public Vector3 Around(float distance)
        {
            double angle;
            lock (random) angle = random.NextDouble() * 2 * System.Math.PI;
            return this + new Vector3((float)System.Math.Cos(angle), (float)System.Math.Sin(angle), 0) * distance;
        }

        public float DistanceTo(Vector3 other)
        {
            Vector3 d = this - other;
            return (float)System.Math.Sqrt(d.X * d.X + d.Y * d.Y + d.Z * d.Z);
        }

        public float DistanceTo2D(Vector3 other)
        {
            float dx = X - other.X, dy = Y - other.Y;
            return (float)System.Math.Sqrt(dx * dx + dy * dy);
        }

        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.X + b.X, a.Y + b.Y, a.Z + b.Z);
        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.X - b.X, a.Y - b.Y, a.Z - b.Z);
        public static Vector3 operator *(Vector3 v, float s) => new Vector3(v.X * s, v.Y * s, v.Z * s);

        /// <summary>
        /// Prints "(X, Y, Z)" with at most two decimals; ScriptHookVDotNet's Vector3 formats its
        /// text differently.
        /// </summary>
        public override string ToString() => $"({X:0.##}, {Y:0.##}, {Z:0.##})";
    }
}
