// Stand-in for GTA V's ScriptHookVDotNet v2 scripting API (the game is not rebuilt): a flat world that keeps
// what the script creates. Rays meet peds within reach, then the flat ground; bullets and explosions hurt peds.
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using GTA.Math;
using GTA.Native;

namespace GTA
{
    public static class World
    {
        public const float GroundHeight = 10f;
        const float Reach = 0.75f;

        static int nextHandle;
        internal static readonly List<Ped> Peds = new List<Ped>();
        internal static readonly List<Vehicle> Vehicles = new List<Vehicle>();
        internal static readonly List<Prop> Props = new List<Prop>();
        internal static readonly List<Blip> Blips = new List<Blip>();
        internal static readonly List<Camera> Cameras = new List<Camera>();
        internal static readonly HashSet<int> LoadedModels = new HashSet<int>();
        internal static readonly HashSet<uint> LoadedWeaponAssets = new HashSet<uint>();
        internal static readonly HashSet<string> LoadedPtfxAssets = new HashSet<string>();
        internal static Player Player;

        static World() => Reset();

        public static void Reset()
        {
            Peds.Clear();
            Vehicles.Clear();
            Props.Clear();
            Blips.Clear();
            Cameras.Clear();
            LoadedModels.Clear();
            LoadedWeaponAssets.Clear();
            LoadedPtfxAssets.Clear();
            Recorder.Clear();
            Function.ResetText();
            RenderingCamera = null;
            Weather = default;
            Game.TimeScale = 1f;
            nextHandle = 1;
            Ped character = CreatePed(new Model(), new Vector3(0, 0, GroundHeight));
            character.Health = 100;
            character.MaxHealth = 100;
            Player = new Player(character);
        }

        public static Camera RenderingCamera { get; set; }
        public static Weather Weather { get; set; }

        public static Ped CreatePed(Model model, Vector3 position) => Add(Peds, new Ped(nextHandle++), model, position);
        public static Vehicle CreateVehicle(Model model, Vector3 position) => Add(Vehicles, new Vehicle(nextHandle++), model, position);

        public static Prop CreateProp(Model model, Vector3 position, bool dynamic, bool placeOnGround)
        {
            if (placeOnGround) position = new Vector3(position.X, position.Y, GroundHeight);
            return Add(Props, new Prop(nextHandle++), model, position);
        }

        /// <summary>
        /// The pickup type and value are ignored here, so the result is a plain prop with nothing
        /// to collect, unlike the game's pickups.
        /// </summary>
        public static Prop CreateAmbientPickup(PickupType type, Vector3 position, string model, int value)
            => Add(Props, new Prop(nextHandle++), model, position);

        public static Camera CreateCamera(Vector3 position, Vector3 rotation, float fov)
        {
            var camera = new Camera { Position = position, Rotation = rotation };
            Cameras.Add(camera);
            return camera;
        }

        static T Add<T>(List<T> list, T entity, Model model, Vector3 position) where T : Entity
        {
            entity.Model = model;
            entity.Position = position;
            entity.InWorld = true;
            list.Add(entity);
            return entity;
        }

        internal static Blip AddBlip(Entity entity, Vector3 position, float radius)
        {
            var blip = new Blip(nextHandle++, entity, position, radius);
            Blips.Add(blip);
            return blip;
        }

        internal static void Remove(Entity entity)
        {
            if (!entity.InWorld) return;
            entity.InWorld = false;
            switch (entity)
            {
                case Ped ped:
                    ped.GetOut();
                    Peds.Remove(ped);
                    break;
                case Vehicle vehicle:
                    foreach (Ped ped in Peds.Where(p => p.CurrentVehicle == vehicle).ToList()) ped.GetOut();
                    Vehicles.Remove(vehicle);
                    break;
                case Prop prop:
                    Props.Remove(prop);
                    break;
            }
            Blips.RemoveAll(b => b.Entity == entity);
        }

        public static Ped[] GetAllPeds() => Peds.ToArray();
        public static Vehicle[] GetAllVehicles() => Vehicles.ToArray();
        public static Prop[] GetAllProps() => Props.ToArray();
        public static Blip[] GetActiveBlips() => Blips.ToArray();

        public static Ped[] GetNearbyPeds(Vector3 position, float radius) => Peds.Where(p => p.IsInRangeOf(position, radius)).ToArray();
        public static Ped[] GetNearbyPeds(Ped ped, float radius) => Peds.Where(p => p != ped && p.IsInRangeOf(ped.Position, radius)).ToArray();
        public static Prop[] GetNearbyProps(Vector3 position, float radius) => Props.Where(p => p.IsInRangeOf(position, radius)).ToArray();

        public static Vehicle GetClosestVehicle(Vector3 position, float radius)
            => Vehicles.Where(v => v.IsInRangeOf(position, radius)).OrderBy(v => v.Position.DistanceTo(position)).FirstOrDefault();

        // The closest street node is the point asked about.
        public static Vector3 GetNextPositionOnStreet(Vector3 position) => position;

        public static RaycastResult Raycast(Vector3 source, Vector3 direction, float maxDistance, IntersectOptions options)
            => Raycast(source, direction, maxDistance, options, null);

        /// <summary>
        /// Only peds and the flat ground can be hit here, and every option other than Map counts
        /// alike; vehicles, props and buildings are never hit, unlike the game's collision test.
        /// </summary>
        public static RaycastResult Raycast(Vector3 source, Vector3 direction, float maxDistance, IntersectOptions options, Entity ignoreEntity)
        {
            Vector3 end = source + direction * maxDistance;
            if (options != IntersectOptions.Map)
            {
                Ped hit = null;
                double nearest = double.MaxValue;
                foreach (Ped ped in Peds)
                {
                    if (ped == ignoreEntity || !NearSegment(ped.Position, source, end, out double t) || t >= nearest) continue;
                    hit = ped;
                    nearest = t;
                }
                if (hit != null) return new RaycastResult(hit, hit.Position, true);
            }
            double dz = end.Z - source.Z;
            if (dz != 0 && (source.Z - GroundHeight) * (end.Z - GroundHeight) <= 0)
            {
                double t = (GroundHeight - source.Z) / dz;
                return new RaycastResult(null, new Vector3((float)(source.X + (end.X - source.X) * t), (float)(source.Y + (end.Y - source.Y) * t), GroundHeight), true);
            }
            return new RaycastResult(null, default, false);
        }

        /// <summary>
        /// Damages every ped near the line at once and ignores the speed, unlike a game bullet,
        /// which travels and stops at what it meets first.
        /// </summary>
        public static void ShootBullet(Vector3 source, Vector3 target, Ped owner, Model weapon, int damage, float speed = -1f)
        {
            foreach (Ped ped in Peds.ToList())
                if (ped != owner && NearSegment(ped.Position, source, target, out _))
                    ped.TakeDamage(owner, unchecked((uint)weapon.Hash), damage);
        }

        /// <summary>
        /// Every ped in range takes a flat 100 damage whatever the type, and vehicles and props are
        /// untouched, unlike the game's explosions.
        /// </summary>
        public static void AddOwnedExplosion(Ped owner, Vector3 position, ExplosionType type, float radius, float cameraShake)
        {
            foreach (Ped ped in Peds.ToList())
                if (ped.IsInRangeOf(position, radius))
                    ped.TakeDamage(owner, 0, 100);
        }

        /// <summary>
        /// Markers and lights draw nothing and are not recorded here.
        /// </summary>
        public static void DrawMarker(MarkerType type, Vector3 position, Vector3 direction, Vector3 rotation, Vector3 scale, Color color) { }
        public static void DrawLightWithRange(Vector3 position, Color color, float range, float intensity) { }

        // Within reach of the segment a-b; t is how far along it (0..1) the closest point lies.
        static bool NearSegment(Vector3 p, Vector3 a, Vector3 b, out double t)
        {
            double sx = b.X - a.X, sy = b.Y - a.Y, sz = b.Z - a.Z;
            double px = p.X - a.X, py = p.Y - a.Y, pz = p.Z - a.Z;
            double len2 = sx * sx + sy * sy + sz * sz;
            t = len2 > 0 ? System.Math.Max(0, System.Math.Min(1, (px * sx + py * sy + pz * sz) / len2)) : 0;
            double dx = px - sx * t, dy = py - sy * t, dz = pz - sz * t;
            return dx * dx + dy * dy + dz * dz <= Reach * Reach;
        }
    }

    public struct RaycastResult
    {
        internal RaycastResult(Entity hitEntity, Vector3 hitCoords, bool hitAnything)
        {
            HitEntity = hitEntity;
            HitCoords = hitCoords;
            DitHitAnything = hitAnything;
        }

        public Entity HitEntity { get; }
        public Vector3 HitCoords { get; }
        public bool DitHitEntity => HitEntity != null;
        public bool DitHitAnything { get; }
    }

    public sealed class Blip
    {
        public Blip(int handle) { Handle = handle; }

        internal Blip(int handle, Entity entity, Vector3 position, float radius) : this(handle)
        {
            Entity = entity;
            FixedPosition = position;
            Radius = radius;
        }

        internal int Handle { get; }
        internal Entity Entity { get; }
        internal Vector3 FixedPosition { get; }

        public int Alpha { get; set; } = 255;
        public BlipColor Color { get; set; }
        public BlipSprite Sprite { get; set; } = BlipSprite.Standard;
        public float Scale { get; set; } = 1f;
        public bool IsShortRange { get; set; }
        public string Name { get; set; }
        public float Radius { get; }
        public Vector3 Position => Entity != null ? Entity.Position : FixedPosition;

        public void Remove() => World.Blips.Remove(this);
    }

    public sealed class Camera
    {
        internal Camera() { }

        public bool IsActive { get; set; }
        public float ShakeAmplitude { get; set; }
        public Vector3 Position { get; set; }
        public Vector3 Rotation { get; set; }

        /// <summary>
        /// Attaching, pointing and interpolating are ignored here, so the camera stays where it was
        /// set.
        /// </summary>
        public void AttachTo(Vehicle vehicle, Vector3 offset) { }
        public void PointAt(Vehicle vehicle) { }
        public void InterpTo(Camera to, int duration, bool easePosition, bool easeRotation) { }
        public void Destroy() => World.Cameras.Remove(this);
    }

    public static class GameplayCamera
    {
        public static Vector3 Position => Game.Player.Character.Position + new Vector3(0, 0, 0.6f);
        /// <summary>
        /// Follows the player ped's heading here, whereas the game's gameplay camera turns
        /// independently with the player's aim input.
        /// </summary>
        public static Vector3 Direction => Game.Player.Character.ForwardVector;
        public static Vector3 Rotation => Game.Player.Character.Rotation;
    }
}
