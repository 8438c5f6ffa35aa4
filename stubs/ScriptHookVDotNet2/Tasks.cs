// Stand-in for GTA V's ScriptHookVDotNet v2 scripting API (the game is not rebuilt): tasks are logged, weapons kept.
using System;
using System.Collections.Generic;
using GTA.Math;
using GTA.Native;

namespace GTA
{
    // A ped's tasks, or the steps of a sequence. Tasks do not move peds.
    public sealed class Tasks
    {
        readonly Ped ped;
        readonly List<Action<Ped>> steps = new List<Action<Ped>>();

        public readonly List<string> Log = new List<string>();

        internal Tasks(Ped ped) { this.ped = ped; }

        void Do(string entry, Action<Ped> effect = null)
        {
            Log.Add(entry);
            if (ped == null) steps.Add(effect);
            else effect?.Invoke(ped);
        }

        public void ClearAllImmediately() => Do("ClearAllImmediately", p => { p.IsFleeing = false; p.IsInCombat = false; });

        public void PerformSequence(TaskSequence sequence)
        {
            Tasks s = sequence.AddTask;
            for (int i = 0; i < s.Log.Count; i++) Do(s.Log[i], s.steps[i]);
        }

        public void ParachuteTo(Vector3 position) => Do("ParachuteTo");
        public void FightAgainstHatedTargets(float radius) => Do("FightAgainstHatedTargets", p => p.IsInCombat = true);
        public void PlayAnimation(string dictionary, string name, float blendIn, float blendOut, int duration, AnimationFlags flags, float playbackRate)
            => Do("PlayAnimation " + dictionary + " " + name);
        public void Cower(int duration) => Do("Cower " + duration);
        public void DriveTo(Vehicle vehicle, Vector3 position, float radius, float speed, int drivingStyle) => Do("DriveTo");
        public void LeaveVehicle() => Do("LeaveVehicle", p => p.GetOut());
        public void FleeFrom(Ped ped) => Do("FleeFrom", p => p.IsFleeing = true);
        public void WarpIntoVehicle(Vehicle vehicle, VehicleSeat seat) => Do("WarpIntoVehicle", p => p.SeatIn(vehicle, (int)seat));
    }

    public sealed class TaskSequence
    {
        public Tasks AddTask { get; } = new Tasks(null);
        /// <summary>
        /// Close and Dispose are empty here, whereas in the game they seal the sequence and free
        /// it.
        /// </summary>
        public void Close() { }
        public void Dispose() { }
    }

    public sealed class Weapon
    {
        internal Weapon(WeaponHash hash) { Hash = hash; }

        public WeaponHash Hash { get; }
        public WeaponTint Tint { get; set; }
        public int AmmoInClip { get; set; }
    }

    public sealed class WeaponCollection
    {
        readonly Dictionary<WeaponHash, Weapon> weapons = new Dictionary<WeaponHash, Weapon>();
        Weapon current;

        internal WeaponCollection() => RemoveAll();

        public Weapon Current => current;

        /// <summary>
        /// The ammo goes into the clip here and isAmmoLoaded is ignored, unlike the game, which
        /// adds the ammo to the ped's total.
        /// </summary>
        public Weapon Give(WeaponHash hash, int ammo, bool equipNow, bool isAmmoLoaded)
        {
            if (weapons.TryGetValue(hash, out Weapon weapon)) weapon.AmmoInClip += ammo;
            else weapons[hash] = weapon = new Weapon(hash) { AmmoInClip = ammo };
            if (equipNow) current = weapon;
            return weapon;
        }

        public bool Select(WeaponHash hash, bool equipNow)
        {
            if (!weapons.TryGetValue(hash, out Weapon weapon)) return false;
            current = weapon;
            return true;
        }

        public void RemoveAll()
        {
            weapons.Clear();
            weapons[WeaponHash.Unarmed] = current = new Weapon(WeaponHash.Unarmed);
        }
    }

    public sealed class EuphoriaMessage
    {
        internal EuphoriaMessage() { }
        public bool DoCounterImpulse { get; set; }
    }

    public sealed class Euphoria
    {
        internal Euphoria() { }
        public EuphoriaMessage ConfigureBullets { get; } = new EuphoriaMessage();
        public EuphoriaMessage ConfigureBulletsExtra { get; } = new EuphoriaMessage();
    }
}
