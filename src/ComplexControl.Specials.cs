/*
 * Runs the special ability chosen by the player's key press: it looks up the ability ID in
 * SSL_Specials, checks that ability's own cooldown slot in SSL_SpecialsTime, then either applies
 * the effect to the player, nearby peds, SSEnemyGroup members, the player's car or new props, or
 * refuses with the UINo sound and a short on-screen message. Successful activations write their
 * cooldown constant back into the same slot, and some also set shared fields (Arrested, Hazard,
 * HaywireVeh, TargetedPed, CreateCrate, predatorLoc and various timers) that outlive the call.
 * SoundAllowed is shared across the whole method: it starts true, some successful branches clear
 * it, and a final step plays a pointing animation only if it is still true. Several branches pause
 * the script with Script.Wait, so one activation can span more than one game frame.
 */
using System;
using System.Linq;
using GTA;
using GTA.Native;
using GTA.Math;


public partial class ComplexControl : Script
{
    /// <summary>
    /// Takes no parameters. It reads the ID from SSL_Specials at index SSspecialKeyPressed, so the
    /// caller must set SSspecialKeyPressed to a valid index into SSL_Specials before calling.
    /// Nothing is returned; every outcome shows up as a change to game state, sounds, messages or
    /// shared fields.
    /// </summary>
    private static void GameGlobalSpecials()
    {
        // Reset on every call. A branch that sets it to false blocks the pointing animation at the
        // end of the method. Refusals, and successful branches that leave it alone, still let that
        // animation play.
        SoundAllowed = true;

        // These two guards return early, so they also skip the pointing animation at the end. A
        // mission status of 2 and an active hacker effect each block every special, passive ones
        // included.
        if (SSmissionStatus == 2)
        {
            GlobalPlaySound("UINo");
            GameGlobalMessage("NOT IN MISSION");
                return;
        }
        else if (SShackerEffectActive)
        {
            GlobalPlaySound("UINo");
            GameGlobalMessage("ACTIVATION DENIED");
                return;
        }

        // Two lookups are chained here. SSspecialKeyPressed selects an entry in SSL_Specials, and
        // the ID stored there selects both the case below and the cooldown slot in
        // SSL_SpecialsTime. For example, if key index 2 holds ID 27, case 27 runs and it reads and
        // writes SSL_SpecialsTime[27].
        switch (SSL_Specials[SSspecialKeyPressed])
        {
            // ID 0 marks a slot that is not unlocked yet. It only refuses.
            case 0:
                GlobalPlaySound("UINo");
                GameGlobalMessage("SPECIAL NOT YET UNLOCKED");
                break;
            case 1:
                // A value at or below zero counts as ready. Every active case below uses this same
                // test on the slot that matches its own ID.
                if (SSL_SpecialsTime[1] <= 0)
                {
                    // The teleport moves only the on-foot character, so activation is refused
                    // while the player is seated in a vehicle.
                    if (GTA.Game.Player.Character.IsSittingInVehicle() == false)
                    {
                        // Casts up to 120 units from the gameplay camera along its view direction
                        // and ignores the player's own ped, so the target is whatever ped lies
                        // under the camera's aim rather than under the character's facing.
                        RaycastResult rayresult = World.Raycast(GameplayCamera.Position, GameplayCamera.Direction, 120, IntersectOptions.Peds1, GTA.Game.Player.Character);
                        if (rayresult.DitHitEntity)
                        {
                            // Only members of SSEnemyGroup are valid. A civilian hit by the ray
                            // gives INVALID TARGET and leaves the cooldown untouched.
                            if (SSEnemyGroup.Contains((Ped)rayresult.HitEntity))
                            {
                                Ped rayresultref = (Ped)rayresult.HitEntity;
                                // Places the player 1.5 units behind the target by stepping back
                                // along the target's forward vector. For example, a target at (10,
                                // 0, 0) facing +X puts the player at (8.5, 0, 0). Copying the
                                // target's heading then leaves the player facing the target's
                                // back.
                                GTA.Game.Player.Character.Position = rayresultref.Position - (rayresultref.ForwardVector * 1.5f);
                                GTA.Game.Player.Character.Heading = rayresultref.Heading;
                                // The knife is given and equipped so the player can strike right
                                // after arriving. Cases 13 and 45 repeat this path with a battle
                                // axe and a bat.
                                GTA.Game.Player.Character.Weapons.Give(WeaponHash.Knife, 1, true, true);
                                Function.Call(Hash._START_SCREEN_EFFECT, "DrugsMichaelAliensFightOut", 150, false);
                                SSL_SpecialsTime[1] = commando_cooldown;
                                GlobalPlaySound("Commando");
                                GameGlobalStartPTFX("Teleport");
                                // Cancels the target's current tasks at once, so it does not keep
                                // running an attack or a move that it started before the player
                                // appeared behind it.
                                rayresultref.Task.ClearAllImmediately();
                                // Clearing this flag stops the pointing animation at the end of
                                // the method, which would otherwise play right after the teleport.
                                SoundAllowed = false;
                            }
                            else
                            {
                                GlobalPlaySound("UINo");
                                GameGlobalMessage("INVALID TARGET");
                            }
                        }
                        else
                        {
                            GlobalPlaySound("UINo");
                            GameGlobalMessage("NEED TARGET");
                        }
                    }
                    else
                    {
                        GlobalPlaySound("UINo");
                        GameGlobalMessage("NO ACTIVATION FROM VEHICLE");
                    }
                }
                else
                {
                    GlobalPlaySound("UINo");
                    GameGlobalMessage("ON COOLDOWN");
                }
                break;
            // Passive specials take effect elsewhere. Pressing the key only shows a reminder, and
            // the pointing animation still runs at the end because SoundAllowed stays true.
            case 2:
                GlobalPlaySound("UINo");
                GameGlobalMessage("STARFORCE IS A PASSIVE SPECIAL");
                break;
            case 3:
                if (SSL_SpecialsTime[3] <= 0)
                {
                    if (GTA.Game.Player.Character.IsSittingInVehicle() == false)
                    {
                        // Clears the record of which entity last damaged the player and starts the
                        // cooldown. This case then clears SoundAllowed, whereas case 12 runs the
                        // same steps and leaves it set.
                        Function.Call(Hash.CLEAR_ENTITY_LAST_DAMAGE_ENTITY, GTA.Game.Player.Character);
                        SSL_SpecialsTime[3] = matrix_cooldown;
                        GlobalPlaySound("Tactikal");
                        SoundAllowed = false;
                    }
                    else
                    {
                        GlobalPlaySound("UINo");
                        GameGlobalMessage("NO ACTIVATION WHILE DRIVING");
                    }
                }
                else
                {
                    GlobalPlaySound("UINo");
                    GameGlobalMessage("ON COOLDOWN");
                }
                break;
            case 4:
                if (SSL_SpecialsTime[4] <= 0)
                {
                    if (GTA.Game.Player.Character.IsSittingInVehicle() == false)
                    {
                        // Unlike the teleport cases, this one also requires the player to be
                        // aiming when the camera ray is cast.
                        if (GTA.Game.Player.IsAiming)
                        {
                            RaycastResult rayresult = World.Raycast(GameplayCamera.Position, GameplayCamera.Direction, 120, IntersectOptions.Peds1, GTA.Game.Player.Character);
                            if (rayresult.DitHitEntity)
                            {
                                if (SSEnemyGroup.Contains((Ped)rayresult.HitEntity))
                                {
                                    // Arrested is set before the range test, so it holds the
                                    // aimed-at enemy even when that test then fails and the
                                    // activation is refused.
                                    Arrested = (Ped)rayresult.HitEntity;
                                    // The ray can hit a target up to 120 units away, but the
                                    // effect is only applied within 10 units of the player.
                                    if (Arrested.IsInRangeOf(GTA.Game.Player.Character.Position, 10))
                                    {
                                        // Strips the target's weapons and cancels its current
                                        // tasks before the fight-related attributes are changed,
                                        // so no running attack survives into the new state.
                                        Arrested.Weapons.RemoveAll();
                                        Arrested.Task.ClearAllImmediately();
                                        Function.Call(Hash.SET_PED_FLEE_ATTRIBUTES, Arrested, 0, 0);
                                        Function.Call(Hash.SET_PED_COMBAT_ATTRIBUTES, Arrested, 46, true);
                                        // With non-temporary events blocked, the ped ignores what
                                        // happens around it and keeps the task sequence given
                                        // below instead of reacting to the player.
                                        Function.Call(Hash.SET_BLOCKING_OF_NON_TEMPORARY_EVENTS, Arrested, 1);
                                        // The sequence holds one looping animation with an
                                        // infinite duration of -1. It must be closed before it is
                                        // assigned. It is disposed only after PerformSequence has
                                        // handed it to the ped, and AlwaysKeepTask keeps the ped
                                        // on it.
                                        TaskSequence arresttask = new TaskSequence();
                                        arresttask.AddTask.PlayAnimation("random@arrests@busted", "idle_a", 8, 2, -1, AnimationFlags.Loop, 1);
                                        arresttask.Close();
                                        Arrested.Task.PerformSequence(arresttask);
                                        Arrested.AlwaysKeepTask = true;
                                        arresttask.Dispose();
                                        // Money is set to 1 here and in case 5 on the peds those
                                        // specials affect.
                                        Arrested.Money = 1;
                                        Arrested.CanSufferCriticalHits = true;
                                        SSL_SpecialsTime[4] = executioner_cooldown;
                                        GlobalPlaySound("Hand2Hand");
                                        SoundAllowed = false;
                                    }
                                    else
                                    {
                                        GlobalPlaySound("UINo");
                                        GameGlobalMessage("TARGET NOT IN RANGE");
                                    }
                                }
                                else
                                {
                                    GlobalPlaySound("UINo");
                                    GameGlobalMessage("INVALID TARGET");
                                }
                            }
                            else
                            {
                                GlobalPlaySound("UINo");
                                GameGlobalMessage("NO TARGET");
                            }
                        }
                        else
                        {
                            GlobalPlaySound("UINo");
                            GameGlobalMessage("AIM AT TARGET");
                        }
                    }
                    else
                    {
                        GlobalPlaySound("UINo");
                        GameGlobalMessage("NO ACTIVATION IN VEHICLE");
                    }
                }
                else
                {
                    GlobalPlaySound("UINo");
                    GameGlobalMessage("ON COOLDOWN");
                }
                break;
            case 5:
                if (SSL_SpecialsTime[5] <= 0)
                {
                    if (GTA.Game.Player.Character.IsSittingInVehicle() == false)
                    {
                        // The cooldown is set before the loop, so the special is spent even if no
                        // enemy meets the sight and range test.
                        SSL_SpecialsTime[5] = radiant_cooldown;
                        GameGlobalStartPTFX("Test");
                        for (int i = 0; i < SSEnemyGroup.Count; i++)
                        {
                            // An enemy is affected only if the player has a clear line of sight to
                            // it and it is within 35 units. Each such enemy is handled in the same
                            // pass.
                            if (Function.Call<bool>(Hash.HAS_ENTITY_CLEAR_LOS_TO_ENTITY, GTA.Game.Player.Character, SSEnemyGroup[i], 17) && SSEnemyGroup[i].IsInRangeOf(GTA.Game.Player.Character.Position, 35))
                            {
                                // Each affected enemy gets a new two-step sequence: cower for 1500
                                // ms, then fight hated targets. Its current tasks are cleared
                                // first so the sequence starts at once.
                                SSEnemyGroup[i].Task.ClearAllImmediately();
                                TaskSequence radianttask = new TaskSequence();
                                radianttask.AddTask.Cower(1500);
                                radianttask.AddTask.FightAgainstHatedTargets(99999);
                                radianttask.Close();
                                SSEnemyGroup[i].Task.PerformSequence(radianttask);
                                radianttask.Dispose();
                                SSEnemyGroup[i].Money = 1;
                            }
                        }
                        GlobalPlaySound("Radiant");
                        // This branch never clears SoundAllowed, so the pointing animation also
                        // plays after the effect.
                        Function.Call(Hash._START_SCREEN_EFFECT, "DrugsMichaelAliensFightOut", 150, false);
                    }
                    else
                    {
                        GlobalPlaySound("UINo");
                        GameGlobalMessage("NO ACTIVATION IN VEHICLE");
                    }
                }
                else
                {
                    GlobalPlaySound("UINo");
                    GameGlobalMessage("ON COOLDOWN");
                }
                break;
            case 6:
                if (SSL_SpecialsTime[6] <= 0)
                {
                    // Focus has no vehicle check. It sets the cooldown and shows the FOCUS message
                    // through the message timer.
                    SSL_SpecialsTime[6] = focus_cooldown;
                    GlobalPlaySound("Focus");
                    MessageString = "FOCUS";
                    // The timer and the duration both start at focus_duration, so the message
                    // state begins at its full length.
                    SSagentkitMessageTimer = focus_duration;
                    SSagentkitMessageDuration = focus_duration;
                    SoundAllowed = false;
                }
                else
                {
                    GlobalPlaySound("UINo");
                    GameGlobalMessage("ON COOLDOWN");
                }
                break;
            case 7:
                GlobalPlaySound("UINo");
                GameGlobalMessage("UNION IS A PASSIVE SPECIAL");
                break;
            case 8:
                if (SSL_SpecialsTime[8] <= 0)
                {
                    if (GTA.Game.Player.Character.IsSittingInVehicle() == false)
                    {
                        // The ray starts half a unit above the character's position, not at the
                        // camera, but it still follows the camera's direction. It only reaches 12
                        // units, so the mine lands near the player.
                        RaycastResult rayresult = World.Raycast(GTA.Game.Player.Character.Position + (GTA.Game.Player.Character.UpVector * 0.5f), GameplayCamera.Direction, 12, IntersectOptions.Everything, GTA.Game.Player.Character);
                        if (rayresult.DitHitAnything)
                        {
                            // Deleting the earlier Hazard first keeps this on-foot branch to one
                            // active mine from this field.
                            if (Hazard != null)
                            {
                                Hazard.Delete();
                            }
                            // The mine is spawned half a unit above the hit point and then given a
                            // random whole-degree heading from 0 to 359, since Random.Next
                            // excludes the upper bound.
                            Hazard = World.CreateProp("gr_prop_gr_pmine_01a", rayresult.HitCoords + new Vector3(0, 0, 0.5f), true, false);
                            Hazard.Heading = _random.Next(0, 360);
                            Hazard.ApplyForce(new Vector3(0, 0, 0), new Vector3(0, 0, 0), ForceType.MinForce);
                            SSL_SpecialsTime[8] = ambush_cooldown;
                            // Both placement branches set the cooldown and reset ambush_duration
                            // to 180.
                            ambush_duration = 180.0f;
                            GlobalPlaySound("Activationswitch");
                        }
                        else
                        {
                            GlobalPlaySound("UINo");
                            GameGlobalMessage("POINT AT NEARBY SURFACE");
                        }
                    }
                    else
                    {
                        // In a vehicle no raycast is done. The mine is placed 2 units behind
                        // SSplayerCar along its reversed forward vector, so a car facing +Y at (0,
                        // 10, 0) drops it at (0, 8, 0).
                        Hazard = World.CreateProp("gr_prop_gr_pmine_01a", SSplayerCar.Position - (SSplayerCar.ForwardVector * 2), true, false);
                        Hazard.Heading = _random.Next(0, 360);
                        Hazard.ApplyForce(new Vector3(0, 0, 0), new Vector3(0, 0, 0), ForceType.MinForce);
                        SSL_SpecialsTime[8] = ambush_cooldown;
                        ambush_duration = 180.0f;
                        GlobalPlaySound("Activationswitch");
                    }
                }
                else
                {
                    GlobalPlaySound("UINo");
                    GameGlobalMessage("ON COOLDOWN");
                }
                break;
            case 9:
                GlobalPlaySound("UINo");
                GameGlobalMessage("ELITEWATCH IS A PASSIVE SPECIAL");
                break;
            case 10:
                if (SSL_SpecialsTime[10] <= 0)
                {
                    if (GTA.Game.Player.Character.IsSittingInVehicle() == false)
                    {
                        // The car must still exist and be driveable. Otherwise VEHICLE UNAVAILABLE
                        // is shown and no cooldown is spent.
                        if (SSplayerCar.Exists() && SSplayerCar.IsDriveable)
                        {
                            // Moves the car 5 units ahead of the character and lines it up with
                            // the character's heading. A player at (0, 0, 0) facing +X gets the
                            // car at (5, 0, 0), pointing the same way.
                            SSplayerCar.Position = GTA.Game.Player.Character.Position + GTA.Game.Player.Character.ForwardVector * 5.0f;
                            SSplayerCar.Heading = GTA.Game.Player.Character.Heading;
                            SSL_SpecialsTime[10] = delivery_cooldown;
                            GlobalPlaySound("Activationswitch");
                            GameGlobalStartPTFX("TeleportVehicle");
                        }
                        else
                        {
                            GlobalPlaySound("UINo");
                            GameGlobalMessage("VEHICLE UNAVAILABLE");
                        }
                    }
                    else
                    {
                        GlobalPlaySound("UINo");
                        GameGlobalMessage("ALREADY DRIVING");
                    }
                }
                else
                {
                    GlobalPlaySound("UINo");
                    GameGlobalMessage("ON COOLDOWN");
                }
                break;
            case 11:
                if (SSL_SpecialsTime[11] <= 0)
                {
                    if (GTA.Game.Player.Character.IsSittingInVehicle() == false)
                    {
                        RaycastResult rayresult = World.Raycast(GameplayCamera.Position, GameplayCamera.Direction, 500, IntersectOptions.Everything, GTA.Game.Player.Character);
                        // Cleared before the ray result is checked, so a miss cannot leave a
                        // vehicle from an earlier activation in HaywireVeh and let it pass the
                        // null check below.
                        HaywireVeh = null;
                        if (rayresult.DitHitAnything)
                        {
                            // The ray only gives a point. The vehicle chosen is the closest one
                            // within 5 units of that point, which may be near the spot aimed at
                            // rather than the exact thing the ray hit.
                            HaywireVeh = World.GetClosestVehicle(rayresult.HitCoords, 5.0f);
                        }
                        if (HaywireVeh != null)
                        {
                            // Removes its collision and fire proofing, makes it undriveable and
                            // persistent, then adds 100 to its current speed.
                            HaywireVeh.IsCollisionProof = false;
                            HaywireVeh.IsFireProof = false;
                            HaywireVeh.IsDriveable = false;
                            HaywireVeh.IsPersistent = true;
                            HaywireVeh.Speed += 100.0f;
                            // Starts the countdown that is kept in the shared
                            // haywire_explosioncountdown field.
                            haywire_explosioncountdown = 50.0f;
                            SSL_SpecialsTime[11] = haywire_cooldown;
                            GlobalPlaySound("Jammer");
                        }
                        else
                        {
                            GlobalPlaySound("UINo");
                            GameGlobalMessage("NO VEHICLE TARGET");
                        }
                    }
                    else
                    {
                        GlobalPlaySound("UINo");
                        GameGlobalMessage("NO ACTIVATION WHILE DRIVING");
                    }
                }
                else
                {
                    GlobalPlaySound("UINo");
                    GameGlobalMessage("ON COOLDOWN");
                }
                break;
            case 12:
                if (SSL_SpecialsTime[12] <= 0)
                {
                    if (GTA.Game.Player.Character.IsSittingInVehicle() == false)
                    {
                        // Runs the same steps as case 3, with its own cooldown and slot, but it
                        // does not clear SoundAllowed, so the pointing animation follows.
                        Function.Call(Hash.CLEAR_ENTITY_LAST_DAMAGE_ENTITY, GTA.Game.Player.Character);
                        SSL_SpecialsTime[12] = tactikal_cooldown;
                        GlobalPlaySound("Tactikal");
                    }
                    else
                    {
                        GlobalPlaySound("UINo");
                        GameGlobalMessage("NO ACTIVATION WHILE DRIVING");
                    }
                }
                else
                {
                    GlobalPlaySound("UINo");
                    GameGlobalMessage("ON COOLDOWN");
                }
                break;
            case 13:
                if (SSL_SpecialsTime[13] <= 0)
                {
                    if (GTA.Game.Player.Character.IsSittingInVehicle() == false)
                    {
                        // Same path as case 1: an enemy under the camera within 120 units, with
                        // the player placed 1.5 units behind it. This one gives a battle axe,
                        // plays a different sound and uses shaman_cooldown.
                        RaycastResult rayresult = World.Raycast(GameplayCamera.Position, GameplayCamera.Direction, 120, IntersectOptions.Peds1, GTA.Game.Player.Character);
                        if (rayresult.DitHitEntity)
                        {
                            if (SSEnemyGroup.Contains((Ped)rayresult.HitEntity))
                            {
                                Ped rayresultref = (Ped)rayresult.HitEntity;
                                GTA.Game.Player.Character.Position = rayresultref.Position - (rayresultref.ForwardVector * 1.5f);
                                GTA.Game.Player.Character.Heading = rayresultref.Heading;
                                GTA.Game.Player.Character.Weapons.Give(WeaponHash.BattleAxe, 1, true, true);
                                Function.Call(Hash._START_SCREEN_EFFECT, "DrugsMichaelAliensFightOut", 150, false);
                                SSL_SpecialsTime[13] = shaman_cooldown;
                                GlobalPlaySound("Woosh");
                                GameGlobalStartPTFX("Teleport");
                                rayresultref.Task.ClearAllImmediately();
                                SoundAllowed = false;
                            }
                            else
                            {
                                GlobalPlaySound("UINo");
                                GameGlobalMessage("INVALID TARGET");
                            }
                        }
                        else
                        {
                            GlobalPlaySound("UINo");
                            GameGlobalMessage("NEED TARGET");
                        }
                    }
                    else
                    {
                        GlobalPlaySound("UINo");
                        GameGlobalMessage("NO ACTIVATION FROM VEHICLE");
                    }
                }
                else
                {
                    GlobalPlaySound("UINo");
                    GameGlobalMessage("ON COOLDOWN");
                }
                break;
            case 14:
                if (SSL_SpecialsTime[14] <= 0)
                {
                    // Needs at least one energy charge and a non-empty enemy group. The charge is
                    // spent only when both tests pass.
                    if (SSenergyChargesAvailable > 0)
                    {
                        if (SSenemyGroupEmpty == false)
                        {
                            SSL_SpecialsTime[14] = live_cooldown;
                            GlobalPlaySound("Sonar");
                            SSenergyChargesAvailable -= 1;
                        }
                        else
                        {
                            GlobalPlaySound("UINo");
                            GameGlobalMessage("NO ENEMIES");
                        }
                    }
                    else
                    {
                        GlobalPlaySound("UINo");
                        GameGlobalMessage("REQUIRES 1 ENERGY");
                    }
                }
                else
                {
                    GlobalPlaySound("UINo");
                    GameGlobalMessage("ON COOLDOWN");
                }
                break;
            case 15:
                if (SSL_SpecialsTime[15] <= 0)
                {
                    if (GTA.Game.Player.Character.IsSittingInVehicle() == false)
                    {
                        if (SSenemyGroupEmpty == false)
                        {

                            // Picks the first enemy in list order that the player can see. The
                            // break after it means at most one enemy is affected. The else branch
                            // reports NO TARGET IN SIGHT only on the last index, when no enemy
                            // before it has already broken out of the loop.
                            for (int i = 0; i < SSEnemyGroup.Count; i++)
                            {
                                if (Function.Call<bool>(Hash.HAS_ENTITY_CLEAR_LOS_TO_ENTITY, GTA.Game.Player.Character, SSEnemyGroup[i], 17))
                                {
                                    SSEnemyGroup[i].Task.ClearAllImmediately();
                                    // Arguments three to five form the force vector (0, 5, 28), so
                                    // most of the push is upward with a small forward part.
                                    Function.Call(Hash.APPLY_FORCE_TO_ENTITY, SSEnemyGroup[i], 1, 0.0f, 5.0f, 28.0f, 0.0f, 1.0f, 0.0f, 0, true, true, true, true, true);
                                    // The short wait lets the game run before the ragdoll call, so
                                    // the ragdoll starts after the force has been applied.
                                    Script.Wait(5);
                                    Function.Call(Hash.SET_PED_TO_RAGDOLL, SSEnemyGroup[i], 2000, 2000, 0, true, true, true);
                                    SSL_SpecialsTime[15] = rise_cooldown;
                                    GlobalPlaySound("Pull");
                                    // TargetedPed must be set before
                                    // GameGlobalStartPTFX("TargetedPed"), since that call is made
                                    // right after it. The ped is then made collision-proof.
                                    TargetedPed = SSEnemyGroup[i];
                                    GameGlobalStartPTFX("TargetedPed");
                                    TargetedPed.IsCollisionProof = true;
                                    // Health is capped, not reduced by a set amount. A ped at 200
                                    // drops to 75, and one at 50 keeps 50.
                                    if (TargetedPed.Health > 75)
                                    {
                                        TargetedPed.Health = 75;
                                    }
                                    // The ped's tasks were cleared for the launch, so it is told
                                    // to fight again for 99999 ms.
                                    SSEnemyGroup[i].Task.FightAgainstHatedTargets(99999);
                                    break;
                                }
                                else if (i == (SSEnemyGroup.Count - 1))
                                {
                                    GlobalPlaySound("UINo");
                                    GameGlobalMessage("NO TARGET IN SIGHT");
                                }

                            }
                        }
                        else
                        {
                            GlobalPlaySound("UINo");
                            GameGlobalMessage("NO TARGETS AVAILABLE");
                        }
                    }
                    else
                    {
                        GlobalPlaySound("UINo");
                        GameGlobalMessage("NO ACTIVATION WHILE DRIVING");
                    }
                }
                else
                {
                    GlobalPlaySound("UINo");
                    GameGlobalMessage("ON COOLDOWN");
                }
                break;
            case 16:
                GlobalPlaySound("UINo");
                GameGlobalMessage("CICADA IS A PASSIVE SPECIAL");
                break;
            case 17:
                GlobalPlaySound("UINo");
                GameGlobalMessage("CHAOS IS A PASSIVE SPECIAL");
                break;
            case 18:
                if (SSL_SpecialsTime[18] <= 0)
                {
                    if (GTA.Game.Player.Character.IsSittingInVehicle() == false)
                    {
                        if (SSenemyGroupEmpty == false)
                        {
                            // Counts how many visible enemies have been marked. It drives both the
                            // limit of three and the choice of sound or refusal after the loop.
                            int deathmarks = 0;

                            for (int i = 0; i < SSEnemyGroup.Count; i++)
                            {
                                if (Function.Call<bool>(Hash.HAS_ENTITY_CLEAR_LOS_TO_ENTITY, GTA.Game.Player.Character, SSEnemyGroup[i], 17))
                                {
                                    // Setting health to 1 leaves the marked enemy alive but one
                                    // hit from death.
                                    SSEnemyGroup[i].Health = 1;
                                    deathmarks++;
                                    // The cooldown is written on every hit, which amounts to
                                    // setting it once as soon as any enemy is marked.
                                    SSL_SpecialsTime[18] = deathmark_cooldown;
                                    // Stops after the third mark. For example, with five visible
                                    // enemies only the first three in list order are marked.
                                    if (deathmarks == 3)
                                    {
                                        break;
                                    }
                                }
                            }
                            // Decided after the loop, so one sound plays for the whole activation
                            // instead of one for each enemy.
                            if (deathmarks==0)
                            {
                                GlobalPlaySound("UINo");
                                GameGlobalMessage("NO TARGET IN SIGHT");
                            }
                            if (deathmarks>0)
                            {
                                GlobalPlaySound("Deathmark");
                            }
                        }
                        else
                        {
                            GlobalPlaySound("UINo");
                            GameGlobalMessage("NO TARGET ACQUIRED");
                        }
                    }
                    else
                    {
                        GlobalPlaySound("UINo");
                        GameGlobalMessage("NO ACTIVATION WHILE DRIVING");
                    }
                }
                else
                {
                    GlobalPlaySound("UINo");
                    GameGlobalMessage("ON COOLDOWN");
                }
                break;
            case 19:
                if (SSL_SpecialsTime[19] <= 0)
                {
                    if (GTA.Game.Player.Character.IsSittingInVehicle() == false)
                    {
                        int enemyGroupAmount = 0;
                        // Takes every ped within 20 units, not just SSEnemyGroup members, so
                        // bystanders near the player are pulled in too.
                        Ped[] enemyGroup = World.GetNearbyPeds(GTA.Game.Player.Character, 20f);
                        for (int i = 0; enemyGroup.Length > i; i++)
                        {
                            enemyGroup[i].Task.ClearAllImmediately();
                            enemyGroup[i].Task.FightAgainstHatedTargets(99999);
                            // GET_HEADING_FROM_VECTOR_2D of the vector from the player to the ped
                            // gives the heading pointing away from the player. Subtracting 180
                            // turns the ped to face the player. For a ped directly +X of the
                            // player, the heading flips by 180 degrees.
                            enemyGroup[i].Heading = Function.Call<float>(Hash.GET_HEADING_FROM_VECTOR_2D, (enemyGroup[i].Position.X - GTA.Game.Player.Character.Position.X), (enemyGroup[i].Position.Y - GTA.Game.Player.Character.Position.Y)) - 180;
                            // The direction flag is true, so the force's large y component acts
                            // along the ped's own forward axis. Since the ped now faces the
                            // player, the push draws it toward the player.
                            Function.Call(Hash.APPLY_FORCE_TO_ENTITY, enemyGroup[i], 1, 0.0f, 54.0f, 6.0f, 0.0f, 1.0f, 0.0f, 0, true, true, true, true, true);
                            Script.Wait(5);
                            Function.Call(Hash.SET_PED_TO_RAGDOLL, enemyGroup[i], 2000, 2000, 0, true, true, true);
                            enemyGroup[i].IsCollisionProof = true;
                            // Caps health at 60 in the same way the rise cases cap it at 75.
                            if (enemyGroup[i].Health > 60)
                            {
                                enemyGroup[i].Health = 60;
                            }
                            enemyGroupAmount++;
                        }
                        if (enemyGroupAmount == 0)
                        {
                            GlobalPlaySound("UINo");
                            GameGlobalMessage("NO TARGET ACQUIRED");
                        }
                        if (enemyGroupAmount > 0)
                        {
                            // Resets SSspecialScore only when at least one ped was pulled.
                            SSspecialScore = 0;
                            GlobalPlaySound("Pull");
                            SSL_SpecialsTime[19] = vortex_cooldown;
                        }
                    }
                    else
                    {
                        GlobalPlaySound("UINo");
                        GameGlobalMessage("NO ACTIVATION WHILE DRIVING");
                    }
                }
                else
                {
                    GlobalPlaySound("UINo");
                    GameGlobalMessage("ON COOLDOWN");
                }
                break;
            case 20:
                if (SSL_SpecialsTime[20] <= 0)
                {
                    if (GTA.Game.Player.Character.IsSittingInVehicle() == false)
                    {
                        // Casts from half a unit above the character along the camera direction,
                        // out to 1000 units, to find the strike point.
                        RaycastResult rayresult = World.Raycast(GTA.Game.Player.Character.Position + (GTA.Game.Player.Character.UpVector * 0.5f), GameplayCamera.Direction, 1000, IntersectOptions.Everything, GTA.Game.Player.Character);
                        if (rayresult.DitHitAnything)
                        {
                            // Points within 5 units of the player are refused, so the rocket does
                            // not come down right on the player.
                            if (rayresult.HitCoords.DistanceTo(GTA.Game.Player.Character.Position) > 5)
                            {
                                // The rocket weapon asset must be loaded before ShootBullet can
                                // use its hash. The loop waits one frame at a time until it is, so
                                // the call does not return until the asset is ready.
                                Function.Call(Hash.REQUEST_WEAPON_ASSET, GetHash("WEAPON_PASSENGER_ROCKET"), 31, 0);
                                while (!Function.Call<bool>(Hash.HAS_WEAPON_ASSET_LOADED, GetHash("WEAPON_PASSENGER_ROCKET")))
                                {
                                    Script.Wait(0);
                                }
                                // The rocket starts 100 units above a point 20 units from the
                                // target and lands within half a unit of it, with the player as
                                // owner and 500 damage.
                                World.ShootBullet(rayresult.HitCoords.Around(20f) + new Vector3(0, 0, 100), rayresult.HitCoords.Around(0.5f), GTA.Game.Player.Character, GetHash("WEAPON_PASSENGER_ROCKET"), 500);
                                SSL_SpecialsTime[20] = predator_cooldown;
                                // The strike point and a marker time go into shared fields so the
                                // marker can outlast this call.
                                predatormarker_time = 170.0f;
                                predatorLoc = rayresult.HitCoords;
                                GlobalPlaySound("Predator");
                            }
                            else
                            {
                                GlobalPlaySound("UINo");
                                GameGlobalMessage("MARKER IS TOO CLOSE");
                            }
                        }
                        else
                        {
                            GlobalPlaySound("UINo");
                            GameGlobalMessage("NO SURFACE TARGET");
                        }
                    }
                    else
                    {
                        GlobalPlaySound("UINo");
                        GameGlobalMessage("NO ACTIVATION WHILE DRIVING");
                    }
                }
                else
                {
                    GlobalPlaySound("UINo");
                    GameGlobalMessage("ON COOLDOWN");
                }
                break;
            case 21:
                GlobalPlaySound("UINo");
                GameGlobalMessage("PROXY IS A PASSIVE SPECIAL");
                break;
            case 22:
                GlobalPlaySound("UINo");
                GameGlobalMessage("CONTROL IS A PASSIVE SPECIAL");
                break;
            case 23:
                GlobalPlaySound("UINo");
                GameGlobalMessage("KNINE IS A PASSIVE SPECIAL");
                break;
            case 24:
                if (SSL_SpecialsTime[24] <= 0)
                {
                    if (GTA.Game.Player.Character.IsSittingInVehicle() == false)
                    {
                        if (GTA.Game.Player.Character.IsInAir == false)
                        {
                            // Starts a looping prone animation, waits 10 ms, then stops it by
                            // name. This plays only a very brief part of the prone clip.
                            GTA.Game.Player.Character.Task.PlayAnimation("missfbi3_sniping", "prone_michael", 8, -8, -1, AnimationFlags.Loop, 1);
                            Script.Wait(10);
                            Function.Call(Hash.STOP_ANIM_TASK, GTA.Game.Player.Character, "missfbi3_sniping", "prone_michael", 3);
                            GlobalPlaySound("Woosh");
                            SoundAllowed = false;
                            SSL_SpecialsTime[24] = lowprofile_cooldown;
                        }
                        else
                        {
                            GlobalPlaySound("UINo");
                            GameGlobalMessage("NO ACTIVATION MID-AIR");
                        }
                    }
                    else
                    {
                        GlobalPlaySound("UINo");
                        GameGlobalMessage("NO ACTIVATION WHILE DRIVING");
                    }
                }
                else
                {
                    GlobalPlaySound("UINo");
                    GameGlobalMessage("ON COOLDOWN");
                }
                break;
            case 25:
                if (SSL_SpecialsTime[25] <= 0)
                {
                    if (GTA.Game.Player.Character.IsSittingInVehicle() == false)
                    {
                        RaycastResult rayresult = World.Raycast(GTA.Game.Player.Character.Position + (GTA.Game.Player.Character.UpVector * 0.5f), GameplayCamera.Direction, 1000, IntersectOptions.Everything, GTA.Game.Player.Character);
                        if (rayresult.DitHitAnything)
                        {
                            if (rayresult.HitCoords.DistanceTo(GTA.Game.Player.Character.Position) > 10)
                            {
                                // Fires three rockets. Each one starts 160 units above a point 120
                                // units from the target and lands within 6 units of it, so the
                                // hits spread out more than in case 20.
                                for (int i = 0; i < 3; i++)
                                {
                                    // The asset request and wait are repeated on each pass. After
                                    // the first pass the asset is normally loaded already and the
                                    // wait loop ends at once.
                                    Function.Call(Hash.REQUEST_WEAPON_ASSET, GetHash("WEAPON_PASSENGER_ROCKET"), 31, 0);
                                    while (!Function.Call<bool>(Hash.HAS_WEAPON_ASSET_LOADED, GetHash("WEAPON_PASSENGER_ROCKET")))
                                    {
                                        Script.Wait(0);
                                    }
                                    World.ShootBullet(rayresult.HitCoords.Around(120f) + new Vector3(0, 0, 160), rayresult.HitCoords.Around(6f), GTA.Game.Player.Character, GetHash("WEAPON_PASSENGER_ROCKET"), 500);
                                    // These fields get the same values on each pass, so after the
                                    // loop they hold the marker time 200 and the aimed point.
                                    predatormarker_time = 200.0f;
                                    predatorLoc = rayresult.HitCoords;
                                }
                                SSL_SpecialsTime[25] = predatorII_cooldown;
                                GlobalPlaySound("Predator2");
                            }
                            else
                            {
                                GlobalPlaySound("UINo");
                                GameGlobalMessage("MARKER IS TOO CLOSE");
                            }
                        }
                        else
                        {
                            GlobalPlaySound("UINo");
                            GameGlobalMessage("NO SURFACE TARGET");
                        }
                    }
                    else
                    {
                        GlobalPlaySound("UINo");
                        GameGlobalMessage("NO ACTIVATION WHILE DRIVING");
                    }
                }
                else
                {
                    GlobalPlaySound("UINo");
                    GameGlobalMessage("ON COOLDOWN");
                }
                break;
            case 26:
                if (SSL_SpecialsTime[26] <= 0)
                {
                    if (GTA.Game.Player.Character.IsSittingInVehicle() == false)
                    {
                        int enemyGroupAmount = 0;
                        // Same pass over all peds within 20 units as case 19, but with a stronger
                        // push and a lower health cap of 40.
                        Ped[] enemyGroup = World.GetNearbyPeds(GTA.Game.Player.Character, 20f);
                        for (int i = 0; enemyGroup.Length > i; i++)
                        {
                            enemyGroup[i].Task.ClearAllImmediately();
                            enemyGroup[i].Task.FightAgainstHatedTargets(99999);
                            // Without the 180-degree turn the ped faces away from the player, so
                            // the forward-relative force of 70 throws it outward instead of
                            // pulling it in.
                            enemyGroup[i].Heading = Function.Call<float>(Hash.GET_HEADING_FROM_VECTOR_2D, (enemyGroup[i].Position.X - GTA.Game.Player.Character.Position.X), (enemyGroup[i].Position.Y - GTA.Game.Player.Character.Position.Y));
                            Function.Call(Hash.APPLY_FORCE_TO_ENTITY, enemyGroup[i], 1, 0.0f, 70.0f, 10.0f, 0.0f, 1.0f, 0.0f, 0, true, true, true, true, true);
                            Script.Wait(5);
                            Function.Call(Hash.SET_PED_TO_RAGDOLL, enemyGroup[i], 2000, 2000, 0, true, true, true);
                            // TargetedPed is reassigned for each ped so the effect plays on each
                            // in turn. After the loop it holds the last ped in the array.
                            TargetedPed = enemyGroup[i];
                            GameGlobalStartPTFX("TargetedPed");
                            TargetedPed.IsCollisionProof = true;
                            if (TargetedPed.Health > 40)
                            {
                                TargetedPed.Health = 40;
                            }
                            enemyGroupAmount++;
                        }
                        if (enemyGroupAmount == 0)
                        {
                            GlobalPlaySound("UINo");
                            GameGlobalMessage("NO TARGET ACQUIRED");
                        }
                        if (enemyGroupAmount > 0)
                        {
                            SSspecialScore = 0;
                            GlobalPlaySound("Pull");
                            // Both sounds play on success.
                            GlobalPlaySound("Titanglass");
                            SSL_SpecialsTime[26] = gust_cooldown;
                        }
                    }
                    else
                    {
                        GlobalPlaySound("UINo");
                        GameGlobalMessage("NO ACTIVATION WHILE DRIVING");
                    }
                }
                else
                {
                    GlobalPlaySound("UINo");
                    GameGlobalMessage("ON COOLDOWN");
                }
                break;
            case 27:
                if (SSL_SpecialsTime[27] <= 0)
                {
                    if (SSenergyChargesAvailable > 0)
                    {
                        // Only allowed below 100 health. The charge is spent first, then 50 is
                        // added, so 70 health becomes 120.
                        if (GTA.Game.Player.Character.Health < 100)
                        {
                            SSenergyChargesAvailable -= 1;
                            GTA.Game.Player.Character.Health = GTA.Game.Player.Character.Health + 50;
                            SSL_SpecialsTime[27] = stimpack_cooldown;
                            GlobalPlaySound("Stimpack");
                            Function.Call(Hash._START_SCREEN_EFFECT, "DrugsMichaelAliensFightOut", 150, false);
                            SoundAllowed = false;
                        }
                        else
                        {
                            GlobalPlaySound("UINo");
                            GameGlobalMessage("ON FULL HEALTH");
                        }
                    }
                    else
                    {
                        GlobalPlaySound("UINo");
                        GameGlobalMessage("NO ENERGY AVAILABLE");
                    }
                }
                else
                {
                    GlobalPlaySound("UINo");
                    GameGlobalMessage("ON COOLDOWN");
                }
                break;
            case 28:
                if (SSL_SpecialsTime[28] <= 0)
                {
                    // Only sets the shared shield_active flag and the cooldown. Nothing else here
                    // reads the flag.
                    shield_active = true;
                    SSL_SpecialsTime[28] = shield_cooldown;
                    GlobalPlaySound("Datashell");
                    SoundAllowed = false;
                }
                else
                {
                    GlobalPlaySound("UINo");
                    GameGlobalMessage("ON COOLDOWN");
                }
                break;
            case 29:
                if (SSL_SpecialsTime[29] <= 0)
                {
                    // Trades 20 health for one energy charge. It needs more than 20 health and
                    // fewer than 3 charges, so 45 health and 1 charge becomes 25 health and 2
                    // charges, while exactly 20 health is refused.
                    if (GTA.Game.Player.Character.Health > 20)
                    {
                        if (SSenergyChargesAvailable < 3)
                        {
                            GTA.Game.Player.Character.Health = GTA.Game.Player.Character.Health - 20;
                            SSenergyChargesAvailable += 1;
                            GlobalPlaySound("Bloodfuse");
                            SSL_SpecialsTime[29] = bloodfuse_cooldown;
                            Function.Call(Hash._START_SCREEN_EFFECT, "MinigameEndTrevor", 1000, false);
                            SoundAllowed = false;
                        }
                        else
                        {
                            GlobalPlaySound("UINo");
                            GameGlobalMessage("ENERGY CHARGES FULL");
                        }
                    }
                    else
                    {
                        GlobalPlaySound("UINo");
                        GameGlobalMessage("NOT ENOUGH HEALTH");
                    }
                }
                else
                {
                    GlobalPlaySound("UINo");
                    GameGlobalMessage("ON COOLDOWN");
                }
                break;
            case 30:
                GlobalPlaySound("UINo");
                GameGlobalMessage("MANTRA IS A PASSIVE SPECIAL");
                break;
            case 31:
                if (SSL_SpecialsTime[31] <= 0)
                {
                    // Checks only that SSplayerCar is driveable. It does not check whether the
                    // player is inside it, then adds 40 to its speed.
                    if (SSplayerCar.IsDriveable)
                    {
                        SSL_SpecialsTime[31] = nitro_cooldown;
                        SSplayerCar.Speed += 40f;
                        GlobalPlaySound("Nitro");
                        SoundAllowed = false;
                    }
                    else
                    {
                        GlobalPlaySound("UINo");
                        GameGlobalMessage("VEHICLE NO LONGER AVAILABLE");
                    }
                }
                else
                {
                    GlobalPlaySound("UINo");
                    GameGlobalMessage("ON COOLDOWN");
                }
                break;
            case 32:
                if (SSL_SpecialsTime[32] <= 0)
                {
                    if (GTA.Game.Player.Character.IsSittingInVehicle() == false)
                    {
                        if (SSenemyGroupEmpty == false)
                        {
                            int rises = 0;
                            // Counts launched enemies. This is the multi-target form of case 15
                            // and stops after three.
                            for (int i = 0; i < SSEnemyGroup.Count; i++)
                            {
                                if (Function.Call<bool>(Hash.HAS_ENTITY_CLEAR_LOS_TO_ENTITY, GTA.Game.Player.Character, SSEnemyGroup[i], 17))
                                {
                                    SSEnemyGroup[i].Task.ClearAllImmediately();
                                    Function.Call(Hash.APPLY_FORCE_TO_ENTITY, SSEnemyGroup[i], 1, 0.0f, 5.0f, 28.0f, 0.0f, 1.0f, 0.0f, 0, true, true, true, true, true);
                                    Script.Wait(5);
                                    Function.Call(Hash.SET_PED_TO_RAGDOLL, SSEnemyGroup[i], 2000, 2000, 0, true, true, true);
                                    // Cooldown and sound are repeated for each launched enemy, up
                                    // to three times.
                                    SSL_SpecialsTime[32] = riseII_cooldown;
                                    GlobalPlaySound("Pull2");
                                    TargetedPed = SSEnemyGroup[i];
                                    GameGlobalStartPTFX("TargetedPed");
                                    TargetedPed.IsCollisionProof = true;
                                    if (TargetedPed.Health > 75)
                                    {
                                        TargetedPed.Health = 75;
                                    }
                                    SSEnemyGroup[i].Task.FightAgainstHatedTargets(99999);
                                    rises++;
                                    if (rises>=3)
                                    {
                                        break;
                                    }
                                }
                                else if (i == (SSEnemyGroup.Count - 1))
                                {
                                    // The last-index branch reports a miss only when nothing was
                                    // launched earlier in the pass. If the last enemy can be seen,
                                    // the branch above handles it instead.
                                    if (rises==0)
                                    {
                                        GlobalPlaySound("UINo");
                                        GameGlobalMessage("NO TARGET IN SIGHT");
                                    }
                                }

                            }
                        }
                        else
                        {
                            GlobalPlaySound("UINo");
                            GameGlobalMessage("NO TARGETS AVAILABLE");
                        }
                    }
                    else
                    {
                        GlobalPlaySound("UINo");
                        GameGlobalMessage("NO ACTIVATION WHILE DRIVING");
                    }
                }
                else
                {
                    GlobalPlaySound("UINo");
                    GameGlobalMessage("ON COOLDOWN");
                }
                break;
            case 33:
                if (SSL_SpecialsTime[33] <= 0)
                {
                    // Gives and equips a minigun with 400 rounds. Case 47 shares
                    // specialweapon_cooldown but uses its own slot, so the two do not block each
                    // other.
                    GTA.Game.Player.Character.Weapons.Give(WeaponHash.Minigun, 400, true, true);
                    GlobalPlaySound("Activationswitch");
                    SSL_SpecialsTime[33] = specialweapon_cooldown;
                    SoundAllowed = false;
                }
                else
                {
                    GlobalPlaySound("UINo");
                    GameGlobalMessage("ON COOLDOWN");
                }
                break;
            case 34:
                if (SSL_SpecialsTime[34] <= 0)
                {
                    if (SSenemyGroupEmpty == false)
                    {
                        for (int i = 0; i < SSEnemyGroup.Count; i++)
                        {
                            // Picks the first enemy that is on foot, not in the air, and inside
                            // the mission zone by 2D distance from SSmissionZoneCenter to
                            // SSmissionZoneScale.
                            if (SSEnemyGroup[i].IsSittingInVehicle() == false && SSmissionZoneCenter.DistanceTo2D(SSEnemyGroup[i].Position) < SSmissionZoneScale && SSEnemyGroup[i].IsInAir==false)
                            {
                                Ped tempped = SSEnemyGroup[i];
                                // The player's position is saved first because the next line
                                // overwrites it. Without the copy, both peds would end up at the
                                // enemy's old position.
                                Vector3 temppedpos = GTA.Game.Player.Character.Position;
                                GTA.Game.Player.Character.Position = tempped.Position;
                                tempped.Position = temppedpos;
                                SSL_SpecialsTime[34] = swapcore_cooldown;
                                GlobalPlaySound("Woosh");
                                GameGlobalStartPTFX("Teleport");
                                break;
                            }
                            else if (i == (SSEnemyGroup.Count - 1))
                            {
                                GlobalPlaySound("UINo");
                                GameGlobalMessage("NO ENEMIES IN ZONE ON GROUND");
                            }
                        }
                    }
                }
                else
                {
                    GlobalPlaySound("UINo");
                    GameGlobalMessage("ON COOLDOWN");
                }
                break;
            case 35:
                if (SSL_SpecialsTime[35] <= 0)
                {
                    if (GTA.Game.Player.Character.IsSittingInVehicle() == false)
                    {
                        // Finds a placement point up to 100 units along the camera direction,
                        // starting half a unit above the character.
                        RaycastResult rayresult = World.Raycast(GTA.Game.Player.Character.Position + (GTA.Game.Player.Character.UpVector * 0.5f), GameplayCamera.Direction, 100, IntersectOptions.Everything, GTA.Game.Player.Character);
                        if (rayresult.DitHitAnything)
                        {
                            // Deleting the earlier barrier keeps one CreateCrate in the world.
                            if (CreateCrate != null)
                            {
                                CreateCrate.Delete();
                            }
                            Model coverModel = new Model("prop_barier_conc_02b");
                            // Request is given 10 ms, and the loop then waits frame by frame until
                            // the model reports loaded, so the prop is only created from a loaded
                            // model.
                            coverModel.Request(10);
                            while (!(coverModel.IsLoaded))
                            {
                                Script.Wait(0);
                            }
                            CreateCrate = World.CreateProp(coverModel, rayresult.HitCoords, true, true);
                            // Keeps the prop's X and Y rotation and sets its yaw to the camera's Z
                            // rotation, so the barrier lines up with the view direction.
                            CreateCrate.Rotation = new Vector3(CreateCrate.Rotation.X, CreateCrate.Rotation.Y, GameplayCamera.Rotation.Z);
                            CreateCrate.ApplyForce(new Vector3(0, 0, 0));
                            // Releases the model request once the prop exists. The placed prop
                            // stays in the world.
                            coverModel.MarkAsNoLongerNeeded();
                            GlobalPlaySound("Activationswitch");
                            SSL_SpecialsTime[35] = create_cooldown;
                        }
                        else
                        {
                            GlobalPlaySound("UINo");
                            GameGlobalMessage("CAN'T PLACE HERE");
                        }
                    }
                    else
                    {
                        GlobalPlaySound("UINo");
                        GameGlobalMessage("NO ACTIVATION WHILE DRIVING");
                    }
                }
                else
                {
                    GlobalPlaySound("UINo");
                    GameGlobalMessage("ON COOLDOWN");
                }
                break;
            case 36:
                GlobalPlaySound("UINo");
                GameGlobalMessage("VALOR IS A PASSIVE SPECIAL");
                break;
            case 37:
                GlobalPlaySound("UINo");
                GameGlobalMessage("TITAN IS A PASSIVE SPECIAL");
                break;
            case 38:
                GlobalPlaySound("UINo");
                GameGlobalMessage("DEEPIMPACT IS A PASSIVE SPECIAL");
                break;
            case 39:
                GlobalPlaySound("UINo");
                GameGlobalMessage("HELLFIRE IS A PASSIVE SPECIAL");
                break;
            case 40:
                GlobalPlaySound("UINo");
                GameGlobalMessage("GATECRASHER IS A PASSIVE SPECIAL");
                break;
            case 41:
                GlobalPlaySound("UINo");
                GameGlobalMessage("SCAVENGER IS A PASSIVE SPECIAL");
                break;
            case 42:
                GlobalPlaySound("UINo");
                GameGlobalMessage("BLINKHUNTER IS A PASSIVE SPECIAL");
                break;
            case 43:
                GlobalPlaySound("UINo");
                GameGlobalMessage("WINGMAN IS A PASSIVE SPECIAL");
                break;
            case 44:
                GlobalPlaySound("UINo");
                GameGlobalMessage("ENOVA IS A PASSIVE SPECIAL");
                break;
            case 45:
                if (SSL_SpecialsTime[45] <= 0)
                {
                    if (GTA.Game.Player.Character.IsSittingInVehicle() == false)
                    {
                        // Same path as cases 1 and 13, but it equips a bat and uses
                        // prophet_cooldown and slot 45.
                        RaycastResult rayresult = World.Raycast(GameplayCamera.Position, GameplayCamera.Direction, 120, IntersectOptions.Peds1, GTA.Game.Player.Character);
                        if (rayresult.DitHitEntity)
                        {
                            if (SSEnemyGroup.Contains((Ped)rayresult.HitEntity))
                            {
                                Ped rayresultref = (Ped)rayresult.HitEntity;
                                GTA.Game.Player.Character.Position = rayresultref.Position - (rayresultref.ForwardVector * 1.5f);
                                GTA.Game.Player.Character.Heading = rayresultref.Heading;
                                GTA.Game.Player.Character.Weapons.Give(WeaponHash.Bat, 1, true, true);
                                Function.Call(Hash._START_SCREEN_EFFECT, "DrugsMichaelAliensFightOut", 150, false);
                                SSL_SpecialsTime[45] = prophet_cooldown;
                                GlobalPlaySound("Woosh");
                                GameGlobalStartPTFX("Teleport");
                                rayresultref.Task.ClearAllImmediately();
                                SoundAllowed = false;
                            }
                            else
                            {
                                GlobalPlaySound("UINo");
                                GameGlobalMessage("INVALID TARGET");
                            }
                        }
                        else
                        {
                            GlobalPlaySound("UINo");
                            GameGlobalMessage("NEED TARGET");
                        }
                    }
                    else
                    {
                        GlobalPlaySound("UINo");
                        GameGlobalMessage("NO ACTIVATION FROM VEHICLE");
                    }
                }
                else
                {
                    GlobalPlaySound("UINo");
                    GameGlobalMessage("ON COOLDOWN");
                }
                break;
            case 46:
                if (SSL_SpecialsTime[46] <= 0)
                {
                    // Teleports to RecallLOC with no vehicle or distance check. This uses whatever
                    // position is stored in that field when the key is pressed.
                    GTA.Game.Player.Character.Position = RecallLOC;
                    Function.Call(Hash._START_SCREEN_EFFECT, "DrugsMichaelAliensFightOut", 150, false);
                    GlobalPlaySound("PhaseMantra");
                    GameGlobalStartPTFX("Teleport");
                    SSL_SpecialsTime[46] = recall_cooldown;
                }
                else
                {
                    GlobalPlaySound("UINo");
                    GameGlobalMessage("ON COOLDOWN");
                }
                break;
            case 47:
                if (SSL_SpecialsTime[47] <= 0)
                {
                    // Gives and equips a homing launcher with 20 rounds. It uses slot 47 with the
                    // same cooldown constant as case 33.
                    GTA.Game.Player.Character.Weapons.Give(WeaponHash.HomingLauncher, 20, true, true);
                    GlobalPlaySound("Demo");
                    SSL_SpecialsTime[47] = specialweapon_cooldown;
                    SoundAllowed = false;
                }
                else
                {
                    GlobalPlaySound("UINo");
                    GameGlobalMessage("ON COOLDOWN");
                }
                break;
            case 48:
                GlobalPlaySound("UINo");
                GameGlobalMessage("PRESTIGE IS A PASSIVE SPECIAL");
                break;
            case 49:
                GlobalPlaySound("UINo");
                GameGlobalMessage("SENTINEL IS A PASSIVE SPECIAL");
                break;
            case 50:
                GlobalPlaySound("UINo");
                GameGlobalMessage("TEKPHOBIA IS A PASSIVE SPECIAL");
                break;
            // IDs 51 to 56 only refuse with the same message.
            case 51:
                GlobalPlaySound("UINo");
                GameGlobalMessage("NOT AVAIL");
                break;
            case 52:
                GlobalPlaySound("UINo");
                GameGlobalMessage("NOT AVAIL");
                break;
            case 53:
                GlobalPlaySound("UINo");
                GameGlobalMessage("NOT AVAIL");
                break;
            case 54:
                GlobalPlaySound("UINo");
                GameGlobalMessage("NOT AVAIL");
                break;
            case 55:
                GlobalPlaySound("UINo");
                GameGlobalMessage("NOT AVAIL");
                break;
            case 56:
                GlobalPlaySound("UINo");
                GameGlobalMessage("NOT AVAIL");
                break;
            // Any ID not listed does nothing here, but the pointing animation below can still
            // play.
            default:
                break;
        }
        // Runs after every case that did not return early: refusals, passive notices and
        // activations that left SoundAllowed set. It is skipped in a vehicle or in cover, where an
        // upper-body point would conflict with the pose.
        if (SoundAllowed && GTA.Game.Player.Character.IsSittingInVehicle() == false && GTA.Game.Player.Character.IsInCover() == false)
        {
            // Plays a one-second upper-body point that still lets the character rotate.
            GTA.Game.Player.Character.Task.PlayAnimation("oddjobs@hunter", "point_fwd", 8, -8, 1000, AnimationFlags.Loop | AnimationFlags.UpperBodyOnly | AnimationFlags.AllowRotation, 1);
            // Sets the shared weaponlock_timer to 60 whenever the point animation is played.
            weaponlock_timer = 60.0f;
        }
    }
}
