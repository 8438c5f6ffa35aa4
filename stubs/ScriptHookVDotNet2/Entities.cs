// Stand-in for GTA V's ScriptHookVDotNet v2 scripting API (the game is not rebuilt): entities as plain state.
using System.Collections.Generic;
using System.Linq;
using GTA.Math;
using GTA.Native;

namespace GTA
{
    public abstract class Entity
    {
        Vector3 position;
        Vector3 rotation;
        bool deleted;

        // Who damaged this entity and with what weapon hash (0 for explosions).
        internal readonly List<KeyValuePair<Ped, uint>> Damage = new List<KeyValuePair<Ped, uint>>();
        internal bool InWorld;

        protected Entity(int handle) { Handle = handle; }

        public int Handle { get; }
        public Model Model { get; internal set; }

        public virtual Vector3 Position
        {
            get => position;
            set => position = value;
        }

        public float Heading { get; set; }

        public Vector3 Rotation
        {
            get => new Vector3(rotation.X, rotation.Y, Heading);
            set { rotation = value; Heading = value.Z; }
        }

        public Vector3 ForwardVector
        {
            get
            {
                double h = Heading * System.Math.PI / 180;
                return new Vector3((float)-System.Math.Sin(h), (float)System.Math.Cos(h), 0);
            }
        }

        public Vector3 RightVector
        {
            get
            {
                double h = Heading * System.Math.PI / 180;
                return new Vector3((float)System.Math.Cos(h), (float)System.Math.Sin(h), 0);
            }
        }

        /// <summary>
        /// Always straight up here, unlike the game, where an entity's up vector tilts with its
        /// pitch and roll.
        /// </summary>
        public Vector3 UpVector => new Vector3(0, 0, 1);

        public int Health { get; set; } = 100;
        public int MaxHealth { get; set; } = 100;
        public bool IsInvincible { get; set; }
        public bool IsVisible { get; set; } = true;
        public bool IsCollisionProof { get; set; }
        public bool IsFireProof { get; set; }
        public bool IsPersistent { get; set; }

        public float HeightAboveGround => Position.Z - World.GroundHeight;

        public Blip CurrentBlip { get; private set; }

        public Blip AddBlip()
        {
            CurrentBlip = World.AddBlip(this, Position, 0);
            return CurrentBlip;
        }

        public bool IsInRangeOf(Vector3 position, float range) => Position.DistanceTo(position) < range;

        public bool Exists() => InWorld;

        public void Delete()
        {
            if (Handle == 0) return;
            deleted = true;
            World.Remove(this);
        }

        /// <summary>
        /// Does nothing here, whereas in the game it lets the engine clean the entity up once the
        /// script no longer holds it.
        /// </summary>
        public void MarkAsNoLongerNeeded() { }

        protected bool IsDeleted => deleted;

        internal void TakeDamage(Ped damager, uint weapon, int amount)
        {
            if (!IsInvincible) Health -= amount;
            Damage.Add(new KeyValuePair<Ped, uint>(damager, weapon));
        }
    }

    public sealed class Ped : Entity
    {
        Vehicle vehicle;
        int seat;

        public Ped(int handle) : base(handle)
        {
            Task = new Tasks(this);
            Weapons = new WeaponCollection();
            Euphoria = new Euphoria();
        }

        public Tasks Task { get; }
        public WeaponCollection Weapons { get; }
        public Euphoria Euphoria { get; }
        public Vehicle CurrentVehicle => vehicle;

        // In a vehicle a ped is where the vehicle is; moving it takes it out.
        public override Vector3 Position
        {
            get => vehicle != null ? vehicle.Position : base.Position;
            set { vehicle = null; base.Position = value; }
        }

        public bool IsAlive => Health > 0 && !IsDeleted;
        public bool IsInAir => HeightAboveGround > 2 && vehicle == null;

        public bool AlwaysKeepTask { get; set; }
        public bool CanRagdoll { get; set; } = true;
        public bool CanSwitchWeapons { get; set; } = true;
        public bool CanSufferCriticalHits { get; set; } = true;
        public bool CanWrithe { get; set; } = true;
        public bool CanBeTargetted { get; set; } = true;
        public bool CanFlyThroughWindscreen { get; set; } = true;
        public bool CanBeKnockedOffBike { get; set; } = true;
        public bool CanBeShotInVehicle { get; set; } = true;

        public int Accuracy { get; set; }
        public int Money { get; set; }
        public int Armor { get; set; }
        public int RelationshipGroup { get; set; }
        public float DrivingSpeed { get; set; }
        public DrivingStyle DrivingStyle { get; set; }
        public FiringPattern FiringPattern { get; set; }

        // Set by the stand-in's tasks or by the host acting for the player.
        public bool IsShooting { get; set; }
        public bool IsFleeing { get; set; }
        public bool IsInCombat { get; set; }
        public bool IsRagdoll { get; set; }
        public bool IsClimbing { get; set; }
        public bool IsReloading { get; set; }
        public bool IsSwimming { get; set; }
        public bool InCover { get; set; }

        public bool IsInCover() => InCover;
        public bool IsSittingInVehicle() => vehicle != null;
        public bool IsSittingInVehicle(Vehicle v) => vehicle != null && vehicle == v;
        public bool IsInVehicle() => vehicle != null;
        public bool IsInVehicle(Vehicle v) => vehicle != null && vehicle == v;

        public bool HasBeenDamagedBy(Ped damager) => Damage.Any(d => d.Key == damager);

        public void Kill() => Health = 0;
        /// <summary>
        /// An empty body here, unlike the game, which wipes the ped's blood decals.
        /// </summary>
        public void ClearBloodDamage() { }

        internal int Seat => seat;

        internal void SeatIn(Vehicle v, int seatIndex)
        {
            if (v == null) return;
            Ped occupant = World.Peds.FirstOrDefault(p => p != this && p.vehicle == v && p.seat == seatIndex);
            occupant?.GetOut();
            vehicle = v;
            seat = seatIndex;
        }

        // Out of the vehicle, beside its left side.
        internal void GetOut()
        {
            if (vehicle == null) return;
            Vehicle v = vehicle;
            vehicle = null;
            base.Position = v.Position - v.RightVector * 2;
        }
    }

    public sealed class Vehicle : Entity
    {
        internal Vehicle(int handle) : base(handle) { }

        public float Speed { get; set; }
        public bool EngineRunning { get; set; }
        public bool CanTiresBurst { get; set; } = true;
        public bool IsSirenSilent { get; set; }
        public bool EngineCanDegrade { get; set; } = true;
        public bool IsRadioEnabled { get; set; } = true;
        public bool IsDriveable { get; set; } = true;
        public bool IsBulletProof { get; set; }

        public VehicleColor PrimaryColor { get; set; }
        public VehicleColor SecondaryColor { get; set; }
        public VehicleColor TrimColor { get; set; }
        public VehicleColor DashboardColor { get; set; }
        public VehicleColor RimColor { get; set; }
        public VehicleColor PearlescentColor { get; set; }
        public VehicleLockStatus LockStatus { get; set; }
        public VehicleLandingGear LandingGear { get; set; }
        public VehicleWindowTint WindowTint { get; set; }
        public VehicleWheelType WheelType { get; set; }
        public string NumberPlate { get; set; }
        public float DirtLevel { get; set; }

        public int PassengerCount => World.Peds.Count(p => p.CurrentVehicle == this && p.Seat != (int)VehicleSeat.Driver);
        public bool IsOnAllWheels => HeightAboveGround <= 2;

        /// <summary>
        /// Only drops the vehicle to the flat ground height, unlike the game, which moves it onto
        /// the nearest road.
        /// </summary>
        public void PlaceOnNextStreet() => Position = new Vector3(Position.X, Position.Y, World.GroundHeight);

        public bool PlaceOnGround()
        {
            Position = new Vector3(Position.X, Position.Y, World.GroundHeight);
            return true;
        }

        /// <summary>
        /// Only marks the vehicle driveable, whereas the game also mends its body and visual
        /// damage.
        /// </summary>
        public void Repair() => IsDriveable = true;

        public Ped CreatePedOnSeat(VehicleSeat seat, PedHash model) => CreateOnSeat(seat, model);
        public Ped CreateRandomPedOnSeat(VehicleSeat seat) => CreateOnSeat(seat, new Model());

        Ped CreateOnSeat(VehicleSeat seat, Model model)
        {
            Ped ped = World.CreatePed(model, Position);
            ped.SeatIn(this, (int)seat);
            return ped;
        }

        /// <summary>
        /// Mods are ignored here, whereas the game fits them to the vehicle.
        /// </summary>
        public void SetMod(VehicleMod mod, int index, bool variations) { }
        public void ToggleMod(VehicleToggleMod mod, bool on) { }
    }

    public sealed class Prop : Entity
    {
        public Prop(int handle) : base(handle) { }

        /// <summary>
        /// Attaching, detaching and forces do nothing to the prop here, unlike the game.
        /// </summary>
        public void AttachTo(Ped ped, int bone, Vector3 offset, Vector3 rotation) { }
        public void Detach() { }

        public void ApplyForce(Vector3 direction) { }
        public void ApplyForce(Vector3 direction, Vector3 rotation, ForceType type) { }
    }
}
