/*
 * Runs the per-tick behaviour of whichever specials the player has equipped. It reads three slots
 * of SSL_Specials and dispatches each id through one switch. Most ids only count down their entry
 * in SSL_SpecialsTime. Others also draw lights, markers and icons, react to enemy damage, spawn a
 * one-off vehicle or fire at enemies. All state is shared static fields of ComplexControl:
 * countdowns, one-shot flags, spawned entities and the SSEnemyGroup list. The method must run once
 * per frame, because every countdown is scaled by SSfpsMultiplier and every drawing lasts only one
 * frame.
 */
using System.Drawing;
using System.Media;
using System.Security.Cryptography;
using System.Windows.Forms;
using GTA;
using GTA.Math;
using GTA.Native;

public partial class ComplexControl : Script
{
    /// <summary>
    /// Called once per tick. Every timer here drops by SSfpsMultiplier per call rather than by one,
    /// so durations are measured in the same scaled units whatever the frame rate.
    /// </summary>
    private static void OnTick_GameGlobalSpecials()
    {
        // Reads slots 1, 2 and 3 only; slot 0 of SSL_Specials is never read here. If the same id
        // sits in two slots, its block runs twice per tick and its countdown drops twice as fast.
        for (int c = 1; c < 4; c++)
        {
            // The value is a special id, and it also indexes SSL_SpecialsTime, so that array must
            // be longer than the largest id handled below (52).
            var specialIndex = SSL_Specials[c];

            // Ids with no case, such as 0, 7, 16, 30 and 36 to 38, fall through the switch and do
            // nothing this tick.
            switch (specialIndex)
            {
                // Psyche
                case 1:
                    // Common pattern: the countdown falls only while it is positive, so it stops
                    // at or just below zero. For example, 0.5 minus a multiplier of 1 leaves -0.5,
                    // and nothing is subtracted after that.
                    if (SSL_SpecialsTime[1] > 0f)
                        SSL_SpecialsTime[1] -= SSfpsMultiplier;

                    break;

                // Star Force
                case 2:
                    // One-shot: it fires only after at least 10 kills and while
                    // starforce_available is still true. Clearing the flag at once stops a second
                    // jet from spawning on the next tick.
                    if (starforce_available
                        && SSplayerKillCount > 9)
                    {
                        starforce_available = false;
                        // The same 3600 is copied into both message fields, so the message timer
                        // starts full and lasts as long as the air vehicle.
                        AirVehicleTimer = 3600f;

                        MessageString = "STARFORCE";

                        SSagentkitMessageTimer = AirVehicleTimer;
                        SSagentkitMessageDuration = AirVehicleTimer;

                        AirVehicleActive = true;

                        Game.Player.Character.CanSwitchWeapons = true;

                        // The spawn point is 650 units behind the player. Its height adds the
                        // player's Z a second time plus 320: a player at Z 30 gives a spawn Z of
                        // 30 + 30 + 320 = 380.
                        Hydra = World.CreateVehicle(VehicleHash.Lazer,
                            Game.Player.Character.Position
                            - (Game.Player.Character.ForwardVector * 650)
                            + new Vector3(0f, 0f, Game.Player.Character.Position.Z + 320));


                        Hydra.LandingGear = VehicleLandingGear.Retracted;
                        Hydra.Heading = Game.Player.Character.Heading;
                        Hydra.IsInvincible = true;
                        Hydra.PrimaryColor = SSplayerCarCPrimary;
                        Hydra.SecondaryColor = SSplayerCarCSecondary;

                        // Seat index -1 is the driver's seat for this native. The ped is placed
                        // directly, with no enter animation, so the lock on the next line applies
                        // to a seated player.
                        Function.Call(Hash.SET_PED_INTO_VEHICLE, Game.Player.Character, Hydra, -1);

                        Hydra.LockStatus = VehicleLockStatus.StickPlayerInside;

                        Hydra.EngineRunning = true;

                        Function.Call(Hash._START_SCREEN_EFFECT, "DrugsMichaelAliensFightOut", 150, false);

                        // Speed is set after the engine starts, so the jet is already moving when
                        // the player appears in it.
                        Hydra.Speed = 100f;

                        Hydra.IsBulletProof = true;

                        GlobalPlaySound("Titanglass");

                        SoundAllowed = false;

                        // Star Force uses type 1 and Gatecrasher below uses type 2, so other code
                        // can tell the two spawned vehicles apart.
                        FlyingVehicleType = 1;
                    }

                    break;

                // Matrix
                case 3:
                    if (SSL_SpecialsTime[3] > 0f)
                    {
                        SSL_SpecialsTime[3] -= SSfpsMultiplier;

                        // The effect window is the first matrix_duration units after the timer
                        // starts at matrix_cooldown. For example, with a cooldown of 1000 and a
                        // duration of 200, the effect runs while the timer is between 1000 and
                        // 800.
                        if (SSL_SpecialsTime[3] > matrix_cooldown - matrix_duration)
                        {
                            World.DrawLightWithRange(Game.Player.Character.Position, Color.FromArgb(255, 255, 255, 255), 5f,
                                20f);

                            Function.Call(Hash.DRAW_MARKER, 28, Game.Player.Character.Position.X,
                                Game.Player.Character.Position.Y, Game.Player.Character.Position.Z, 0f, 0f, 0f, 0f, 0f,
                                0f, 0.9f, 0.9f, 0.9f, 255, 255, 255, 50, false, true, 2, false, false, false, false);

                            for (int e = 0; e < SSEnemyGroup.Count; e++)
                            {
                                // Only hits from listed enemies count, and they count only during
                                // the active window.
                                if (Function.Call<bool>(Hash.HAS_ENTITY_BEEN_DAMAGED_BY_ENTITY, Game.Player.Character,
                                    SSEnemyGroup[e], true))
                                {
                                    // Clearing the last damage source stops the same hit from
                                    // firing again on the next tick.
                                    Function.Call(Hash.CLEAR_ENTITY_LAST_DAMAGE_ENTITY, Game.Player.Character);

                                    GlobalPlaySound("Notification2");
                                    MessageString = "MATRIX";
                                    amplifier_time = 600f;

                                    SSagentkitMessageTimer = amplifier_time;
                                    SSagentkitMessageDuration = amplifier_time;

                                    // Sets the timer to 61 units below the cooldown, which moves
                                    // the window back to that point. The active time left becomes
                                    // matrix_duration minus 61, counted from now. The loop does
                                    // not break, so other enemies that hit this tick repeat the
                                    // same reset.
                                    SSL_SpecialsTime[3] = matrix_cooldown - 61f;
                                }
                            }
                        }
                    }

                    break;

                // Revival
                case 4:
                    if (SSL_SpecialsTime[4] > 0f)
                        SSL_SpecialsTime[4] -= SSfpsMultiplier;

                    // When the stored Arrested ped dies, it drops one amplifier at its position
                    // unless one is already spawned. Nulling the reference afterwards makes this
                    // happen once per ped.
                    if (Arrested != null
                        && !Arrested.IsAlive)
                    {
                        if (!AmpSpawned)
                            GameGlobalAmplifierSpawn(Arrested.Position, 1);
                        Arrested = null;
                    }
                    break;

                // Radiant Field
                case 5:
                    if (SSL_SpecialsTime[5] > 0f)
                    {
                        SSL_SpecialsTime[5] -= SSfpsMultiplier;

                        // The light shows only during the first 20 units of the countdown from
                        // radiant_cooldown.
                        if (SSL_SpecialsTime[5] > radiant_cooldown - 20f)
                            Function.Call(Hash.DRAW_LIGHT_WITH_RANGE, Game.Player.Character.Position.X,
                                Game.Player.Character.Position.Y, Game.Player.Character.Position.Z + 2f, 240, 250, 255,
                                30f, 100f);
                    }

                    break;

                // Tactical Delay
                case 6:
                    if (SSL_SpecialsTime[6] > 0f)
                    {
                        SSL_SpecialsTime[6] -= SSfpsMultiplier;

                        // The game runs at half speed during the window, and normal speed is
                        // restored on later ticks while the timer is still positive. After the
                        // timer reaches zero, this block no longer touches TimeScale.
                        if (SSL_SpecialsTime[6] > focus_cooldown - focus_duration)
                            Game.TimeScale = .5f;
                        else
                            Game.TimeScale = 1.0f;
                    }

                    break;

                // Ambush
                case 8:
                    if (SSL_SpecialsTime[8] > 0f)
                        SSL_SpecialsTime[8] -= SSfpsMultiplier;

                    if (Hazard != null)
                    {
                        // An ambush_duration of zero means the hazard is armed. A positive value
                        // is still an arming countdown, handled in the else branch.
                        if (ambush_duration <= 0f)
                        {
                            World.DrawLightWithRange(Hazard.Position, Color.FromArgb(255, 255, 10, 10), 1f, 30f);

                            if (!SSenemyGroupEmpty)
                            {
                                for (int f = 0; f < SSEnemyGroup.Count; f++)
                                {
                                    // The first listed enemy within 6 units sets off the trap. The
                                    // explosion is owned by the player, so the kill is credited to
                                    // the player.
                                    if (SSEnemyGroup[f].IsInRangeOf(Hazard.Position, 6f))
                                    {
                                        World.AddOwnedExplosion(Game.Player.Character, Hazard.Position,
                                            ExplosionType.Tanker, 15f,
                                            .2f);

                                        // A detonation while the player is more than 30 units away
                                        // adds to the kill streak and restarts its timer at 300.
                                        if (Game.Player.Character.Position.DistanceTo(Hazard.Position) > 30)
                                        {
                                            SSkillStreakTimer = 300f;
                                            SSkillStreakCounter++;
                                        }

                                        // The entity is deleted and the reference cleared, so the
                                        // trap fires only once. The break that follows exits only
                                        // the enemy loop; the switch's own break comes after.
                                        Hazard.Delete();
                                        Hazard = null;
                                        break;
                                    }
                                }
                            }
                        }
                        else
                        {
                            ambush_duration -= SSfpsMultiplier;
                            // Arming ends early: once the countdown drops below 60 it is snapped
                            // to zero. For example, starting at 100 with a multiplier of 1, it
                            // arms on the 41st tick at 59, and the sound plays exactly once.
                            if (ambush_duration < 60f)
                            {
                                GlobalPlaySound("PloyArmed");
                                ambush_duration = 0f;
                            }
                        }
                    }

                    break;

                //Pip Boy
                case 9:
                    if (!SSenemyGroupEmpty)
                    {
                        for (int h = 0; h < SSEnemyGroup.Count; h++)
                        {
                            // Only enemies whose blip is Orange3 get the elite icon, drawn 0.5
                            // units above their position.
                            if (SSEnemyGroup[h].CurrentBlip.Color == BlipColor.Orange3)
                            {
                                var p = UI.WorldToScreen(SSEnemyGroup[h].Position + new Vector3(0f, 0f, .5f));
                                // The loop index is passed as the texture index, so each marked
                                // enemy gets its own icon on the same frame.
                                UI.DrawTexture(".\\THEAETIK\\ComplexControl\\UI\\icon_elite.png", h, h, 40, p,
                                    new PointF(.5f, .5f),
                                    new Size(40, 40), 0, Color.White);
                            }
                        }
                    }

                    break;

                // Rend
                case 10:
                    if (SSL_SpecialsTime[10] > 0f)
                        SSL_SpecialsTime[10] -= SSfpsMultiplier;

                    break;

                // Haywire
                case 11:
                    if (SSL_SpecialsTime[11] > 0f)
                    {
                        SSL_SpecialsTime[11] -= SSfpsMultiplier;

                        if (haywire_explosioncountdown > 0f)
                        {
                            haywire_explosioncountdown -= SSfpsMultiplier;

                            // The explosion happens on the tick the countdown crosses zero. The
                            // countdown then stays at or below zero, so it cannot go off again
                            // until other code sets it above zero.
                            if (haywire_explosioncountdown <= 0f)
                            {
                                World.AddOwnedExplosion(Game.Player.Character, HaywireVeh.Position,
                                    ExplosionType.Rocket, 2f, .5f);
                                // The vehicle is no longer kept persistent, so the game may remove
                                // it later.
                                HaywireVeh.IsPersistent = false;
                            }
                        }
                    }

                    break;

                // Tactikal Intimidation
                case 12:
                    if (SSL_SpecialsTime[12] > 0f)
                    {
                        SSL_SpecialsTime[12] -= SSfpsMultiplier;

                        // While the window is open, the status line shows every tick, and any
                        // listed enemy that damages the player is made to react and flee.
                        if (SSL_SpecialsTime[12] > tactikal_cooldown - tactikal_duration)
                        {
                            GameGlobalActiveStatus("TACTIKAL ACTIVE", SSL_Specials[c]);

                            for (int g = 0; g < SSEnemyGroup.Count; g++)
                            {
                                if (Function.Call<bool>(Hash.HAS_ENTITY_BEEN_DAMAGED_BY_ENTITY, Game.Player.Character,
                                                    SSEnemyGroup[g],
                                                    true))
                                {
                                    // The damage record is cleared so that one hit triggers only
                                    // one flee and one sound.
                                    Function.Call(Hash.CLEAR_ENTITY_LAST_DAMAGE_ENTITY, Game.Player.Character);

                                    GameGlobalAIReactAndFlee(SSEnemyGroup[g]);
                                    GlobalPlaySound("Hand2Hand");
                                }
                            }
                        }
                    }

                    break;

                // Plasma Catapult
                case 13:
                    if (SSL_SpecialsTime[13] > 0f)
                        SSL_SpecialsTime[13] -= SSfpsMultiplier;

                    break;

                // Twin Link
                case 14:
                    if (SSL_SpecialsTime[14] > 0f)
                    {
                        SSL_SpecialsTime[14] -= SSfpsMultiplier;
                        // Enemies are revealed only during the first live_duration units of the
                        // countdown from live_cooldown.
                        if (SSL_SpecialsTime[14] > live_cooldown - live_duration)
                            OnTick_RevealAllEnemies();
                    }

                    break;

                // Zeus
                case 15:
                    if (SSL_SpecialsTime[15] > 0f)
                        SSL_SpecialsTime[15] -= SSfpsMultiplier;

                    break;

                // BOAT MAP
                case 17:

                    if (SSL_SpecialsTime[17] > 0f)
                        SSL_SpecialsTime[17] -= SSfpsMultiplier;

                    break;

                // Shatter
                case 18:
                    if (SSL_SpecialsTime[18] > 0f)
                        SSL_SpecialsTime[18] -= SSfpsMultiplier;

                    if (!SSenemyGroupEmpty)
                        for (int k = 0; k < SSEnemyGroup.Count; k++)
                        {
                            // Only enemies with exactly 1 health are marked, each with a red light
                            // and a small icon.
                            if (SSEnemyGroup[k].Health == 1)
                            {
                                Function.Call(Hash.DRAW_LIGHT_WITH_RANGE, SSEnemyGroup[k].Position.X, SSEnemyGroup[k].Position.Y,
                                    SSEnemyGroup[k].Position.Z + 1f, 255, 0, 0, 3.0f, 40f);
                                var p = UI.WorldToScreen(SSEnemyGroup[k].Position + new Vector3(0f, 0f, .5f));
                                UI.DrawTexture(".\\THEAETIK\\ComplexControl\\UI\\icon_shatter.png", k, k, 40, p,
                                    new PointF(.5f, .5f),
                                    new Size(20, 20), 0, Color.White);
                            }
                        }

                    break;

                // DESCEND MAP
                case 19:
                    if (SSL_SpecialsTime[19] > 0f)
                        SSL_SpecialsTime[19] -= SSfpsMultiplier;


                    break;

                // HYSTERIA
                case 20:
                    if (SSL_SpecialsTime[20] > 0f)
                        SSL_SpecialsTime[20] -= SSfpsMultiplier;

                    break;

                // PROPHET
                case 21:

                    if (!SSenemyGroupEmpty)
                        for (int k = 0; k < SSEnemyGroup.Count; k++)
                        {
                            // Uses horizontal distance, so an enemy directly above or below the
                            // player within 40 units still gets a pointer.
                            if (SSEnemyGroup[k].Position.DistanceTo2D(Game.Player.Character.Position) < 40f)
                            {
                                var p = UI.WorldToScreen(SSEnemyGroup[k].Position + new Vector3(0f, 0f, .4f));
                                // The anchor (0.5, 1) places the icon's bottom centre on the
                                // point, so the pointer sits just above the enemy.
                                UI.DrawTexture(".\\THEAETIK\\ComplexControl\\UI\\icon_pointer.png", k, k, 40, p,
                                    new PointF(.5f, 1f),
                                    new Size(35, 35), 0, Color.White);
                            }
                        }
                    break;

                // Liquidate
                case 22:
                    if (SSL_SpecialsTime[22] > 0f)
                        SSL_SpecialsTime[22] -= SSfpsMultiplier;

                    break;

                // Enduring EXECUTION
                case 23:

                    if (SSL_SpecialsTime[23] > 0f)
                        SSL_SpecialsTime[23] -= SSfpsMultiplier;

                    break;

                // Traffic
                case 24:
                    if (SSL_SpecialsTime[24] > 0f)
                        SSL_SpecialsTime[24] -= SSfpsMultiplier;


                    break;

                // Tox-1 Recon Device
                case 25:
                    if (SSL_SpecialsTime[25] > 0f)
                        SSL_SpecialsTime[25] -= SSfpsMultiplier;

                    break;

                case 26:
                    if (SSL_SpecialsTime[26] > 0f)
                        SSL_SpecialsTime[26] -= SSfpsMultiplier;

                    break;

                // CARD KEY
                case 27:
                    if (SSL_SpecialsTime[27] > 0f)
                        SSL_SpecialsTime[27] -= SSfpsMultiplier;

                    break;

                // Fortuna
                case 28:
                    if (SSL_SpecialsTime[28] > 0f)
                    {
                        SSL_SpecialsTime[28] -= SSfpsMultiplier;

                        // shield_active is raised elsewhere. Here it only holds the shield during
                        // the window and then lowers the flag.
                        if (shield_active)
                        {
                            // While inside the window, the player is made invincible and blood is
                            // cleared every tick, and a blue marker and light are drawn on the
                            // player.
                            if (SSL_SpecialsTime[28] > shield_cooldown - shield_duration)
                            {
                                Game.Player.Character.IsInvincible = true;
                                Game.Player.Character.ClearBloodDamage();
                                Function.Call(Hash.DRAW_MARKER, 28, Game.Player.Character.Position.X,
                                    Game.Player.Character.Position.Y, Game.Player.Character.Position.Z, 0f, 0f, 0f, 0f,
                                    0f, 0f, 1f, 1f, 1f, 31, 176, 255, 100, false,
                                    true, 2, false, false, false, false);
                                Function.Call(Hash.DRAW_LIGHT_WITH_RANGE, Game.Player.Character.Position.X,
                                    Game.Player.Character.Position.Y, Game.Player.Character.Position.Z + 1, 0, 20, 255,
                                    3.0f,
                                    25f);
                            }
                            else
                            {
                                // When the window ends, invincibility is removed and the flag
                                // lowered, so this branch runs only once per activation.
                                Game.Player.Character.IsInvincible = false;
                                shield_active = false;
                            }
                        }
                    }

                    break;

                // Nocturnal EXECUTION
                case 29:
                    if (SSL_SpecialsTime[29] > 0f)
                        SSL_SpecialsTime[29] -= SSfpsMultiplier;

                    break;

                // Hydra
                case 31:
                    if (SSL_SpecialsTime[31] > 0f)
                        SSL_SpecialsTime[31] -= SSfpsMultiplier;

                    break;

                // Brutality
                case 32:
                    if (SSL_SpecialsTime[32] > 0f)
                        SSL_SpecialsTime[32] -= SSfpsMultiplier;

                    break;

                // Harbinger
                case 33:
                    if (SSL_SpecialsTime[33] > 0f)
                        SSL_SpecialsTime[33] -= SSfpsMultiplier;

                    break;

                // Braced
                case 34:
                    if (SSL_SpecialsTime[34] > 0f)
                        SSL_SpecialsTime[34] -= SSfpsMultiplier;

                    break;

                // Terrain VISION
                case 35:

                    if (SSL_SpecialsTime[35] > 0f)
                        SSL_SpecialsTime[35] -= SSfpsMultiplier;

                    break;

                // Pyromance
                case 39:
                    // Fire ammo must be granted again every frame. The player has it only while
                    // health is below 70.
                    if (Game.Player.Character.Health < 70)
                        Game.Player.SetFireAmmoThisFrame();

                    break;

                // Gatecrasher
                case 40:
                    // One-shot like Star Force, but it needs at least 25 kills and runs for half
                    // as long (1800).
                    if (gatecrasher_available
                        && SSplayerKillCount > 24)
                    {
                        gatecrasher_available = false;
                        AirVehicleTimer = 1800f;

                        MessageString = "GATECRASHER";

                        SSagentkitMessageTimer = AirVehicleTimer;
                        SSagentkitMessageDuration = AirVehicleTimer;

                        AirVehicleActive = true;

                        Game.Player.Character.CanSwitchWeapons = true;

                        // The vehicle appears at the nearest street position to the player rather
                        // than in the air.
                        Havok = World.CreateVehicle(new Model(-1435527158),
                            World.GetNextPositionOnStreet(Game.Player.Character.Position));

                        Havok.IsBulletProof = true;
                        Havok.Heading = Game.Player.Character.Heading;
                        Havok.IsInvincible = true;
                        Havok.PrimaryColor = SSplayerCarCPrimary;
                        Havok.SecondaryColor = SSplayerCarCSecondary;

                        Havok.EngineRunning = true;

                        Function.Call(Hash._START_SCREEN_EFFECT, "DrugsMichaelAliensFightOut", 250, false);

                        Havok.Speed = 20f;

                        Havok.IsBulletProof = true;

                        GlobalPlaySound("Starforce");

                        // The player is warped in as driver before the lock, so the stick-inside
                        // lock applies once the player is seated.
                        Game.Player.Character.Task.WarpIntoVehicle(Havok, VehicleSeat.Driver);
                        Havok.LockStatus = VehicleLockStatus.StickPlayerInside;

                        SoundAllowed = false;

                        FlyingVehicleType = 2;
                    }

                    break;

                // SCAVENGER
                case 41:
                    if (ScavengerATime > 0f)
                    {
                        // The armour pickup stays available only while its timer is above 60. For
                        // example, a timer of 600 with a multiplier of 1 keeps it for about 540
                        // ticks before the else branch removes it.
                        if (ScavengerATime > 60f)
                        {
                            ScavengerATime -= SSfpsMultiplier;

                            World.DrawLightWithRange(ScavengerArmour.Position, Color.FromArgb(255, 0, 45, 255), .8f,
                                55f);

                            var p = UI.WorldToScreen(ScavengerArmour.Position);
                            UI.DrawTexture(".\\THEAETIK\\ComplexControl\\UI\\icon_scavenger.png", 1, 1, 40, p,
                                new PointF(.5f, .5f),
                                new Size(30, 30), 0, Color.White);

                            // The pickup works only on foot, within 2 units. It adds 50 armour and
                            // zeroes the timer, so it cannot be collected twice.
                            if (!Game.Player.Character.IsSittingInVehicle()
                                && ScavengerArmour.IsInRangeOf(Game.Player.Character.Position,
                                    2f))
                            {
                                ScavengerArmour.Delete();
                                ScavengerATime = 0f;
                                Game.Player.Character.Armor += 50;
                                GlobalPlaySound("Scavenger");
                            }
                        }
                        else
                        {
                            // Once the timer is at or below 60, the uncollected armour is deleted
                            // and the timer zeroed, which ends this block.
                            ScavengerArmour.Delete();
                            ScavengerATime = 0f;
                        }
                    }

                    break;

                // Hostile Distrust
                case 42:
                    if (SSL_SpecialsTime[42] > 0f)
                        SSL_SpecialsTime[42] -= SSfpsMultiplier;

                    break;

                // DIASTOLE MAP
                case 43:
                    if (SSL_SpecialsTime[43] > 0f)
                        SSL_SpecialsTime[43] -= SSfpsMultiplier;


                    break;

                // E-Nova
                case 44:
                    // Everything here, including the drawing, happens only while the player sits
                    // in SSplayerCar.
                    if (Game.Player.Character.IsSittingInVehicle(SSplayerCar))
                    {
                        if (!SSenemyGroupEmpty)
                        {
                            // The firing delay counts down only while enemies exist. After each
                            // attempt it restarts at 420, so at most one shot is fired per 420
                            // units.
                            enova_delay -= SSfpsMultiplier;

                            if (enova_delay <= 0f)
                            {
                                enova_delay = 420f;
                                for (int p = 0; p < SSEnemyGroup.Count; p++)
                                {
                                    // The target is the first enemy in the list that the car can
                                    // see, that is more than 11 units away and that is not in the
                                    // air. The break after the shot limits each attempt to one
                                    // target.
                                    if (Function.Call<bool>(Hash.HAS_ENTITY_CLEAR_LOS_TO_ENTITY, SSplayerCar,
                                                        SSEnemyGroup[p], 17) && !SSplayerCar.IsInRangeOf(
                                            SSEnemyGroup[p].Position,
                                            11f) && !SSEnemyGroup[p].IsInAir)
                                    {
                                        Function.Call(Hash.REQUEST_WEAPON_ASSET,
                                            GetHash("VEHICLE_WEAPON_PLAYER_LAZER"), 31, 0);

                                        // The weapon asset must be loaded before the bullet can be
                                        // shot. Wait(0) yields a frame each pass, so this tick
                                        // blocks until loading finishes.
                                        while (!Function.Call<bool>(Hash.HAS_WEAPON_ASSET_LOADED,
                                            GetHash("VEHICLE_WEAPON_PLAYER_LAZER")))
                                        {
                                            Script.Wait(0);
                                        }

                                        // The shot starts at ENova, which is recalculated only
                                        // after this block. The bullet therefore leaves from the
                                        // point set on the previous tick.
                                        World.ShootBullet(ENova, SSEnemyGroup[p].Position, Game.Player.Character,
                                            (WeaponHash) GetHash("VEHICLE_WEAPON_PLAYER_LAZER"), 0, 400f);

                                        GameGlobalStartPTFX("E-Nova");
                                        GlobalPlaySound("Enova");
                                        break;
                                    }
                                }
                            }
                        }

                        // The orb point sits 1.6 units behind the car, 1.5 units up and 1.6 units
                        // to the right, along the car's own axes, so it follows the car's heading.
                        ENova = SSplayerCar.Position
                                - (SSplayerCar.ForwardVector * 1.6f)
                                + (SSplayerCar.UpVector * 1.5f)
                                + (SSplayerCar.RightVector * 1.6f);

                        // Two nested markers (0.15 at alpha 200 and 0.2 at alpha 100) and a cyan
                        // light are drawn at the orb point every tick.
                        Function.Call(Hash.DRAW_MARKER, 28, ENova.X, ENova.Y, ENova.Z, 0f, 0f, 0f, 0f, 0f, 0f,
                            .15f, .15f, .15f, 0, 255, 255, 200, false,
                            true,
                            2, false, false, false, false);
                        Function.Call(Hash.DRAW_MARKER, 28, ENova.X, ENova.Y, ENova.Z, 0f, 0f, 0f, 0f, 0f, 0f,
                            .2f, .2f, .2f, 0, 255, 255, 100, false,
                            true,
                            2, false, false, false, false);
                        Function.Call(Hash.DRAW_LIGHT_WITH_RANGE, ENova.X, ENova.Y, ENova.Z, 0, 255, 255, 2.0f,
                            30f);
                    }

                    break;

                // Prophet Shield
                case 45:
                    if (SSL_SpecialsTime[45] > 0f)
                        SSL_SpecialsTime[45] -= SSfpsMultiplier;

                    // The Prophet shield uses its own timer, prophet_shieldtimer, rather than the
                    // special's countdown. It keeps the player invincible until that timer reaches
                    // zero.
                    if (prophetShieldActive)
                    {
                        if (prophet_shieldtimer > 0f)
                        {
                            prophet_shieldtimer -= SSfpsMultiplier;
                            Game.Player.Character.IsInvincible = true;
                            Game.Player.Character.ClearBloodDamage();
                            Function.Call(Hash.DRAW_MARKER, 28, Game.Player.Character.Position.X,
                                Game.Player.Character.Position.Y, Game.Player.Character.Position.Z, 0f, 0f, 0f, 0f, 0f,
                                0f, 1f, 1f, 1f, 31, 176, 255, 100, false, true, 2, false, false, false, false);
                            Function.Call(Hash.DRAW_LIGHT_WITH_RANGE, Game.Player.Character.Position.X,
                                Game.Player.Character.Position.Y, Game.Player.Character.Position.Z + 1, 0, 20, 255, 3.0f,
                                25f);
                        }
                        else
                        {
                            // Ending this shield also clears shield_active, so a Fortuna or id 48
                            // shield that is running at the same time is switched off as well.
                            prophetShieldActive = false;
                            Game.Player.Character.IsInvincible = false;
                            shield_active = false;
                        }
                    }

                    break;

                // COVERT MAP
                case 46:
                    if (SSL_SpecialsTime[46] > 0f)
                        SSL_SpecialsTime[46] -= SSfpsMultiplier;

                    break;

                // ASTUTE MAP
                case 47:
                    if (SSL_SpecialsTime[47] > 0f)
                        SSL_SpecialsTime[47] -= SSfpsMultiplier;

                    break;

                case 48:
                    if (SSL_SpecialsTime[48] > 0f)
                    {
                        SSL_SpecialsTime[48] -= SSfpsMultiplier;

                        // Same logic as Fortuna, with its own countdown but the same shield_active
                        // flag and shield_cooldown and shield_duration values.
                        if (shield_active)
                        {
                            if (SSL_SpecialsTime[48] > shield_cooldown - shield_duration)
                            {
                                Game.Player.Character.IsInvincible = true;
                                Game.Player.Character.ClearBloodDamage();
                                Function.Call(Hash.DRAW_MARKER, 28, Game.Player.Character.Position.X,
                                    Game.Player.Character.Position.Y, Game.Player.Character.Position.Z, 0f, 0f, 0f, 0f,
                                    0f, 0f, 1f, 1f, 1f, 31, 176, 255, 100, false,
                                    true, 2, false, false, false, false);
                                Function.Call(Hash.DRAW_LIGHT_WITH_RANGE, Game.Player.Character.Position.X,
                                    Game.Player.Character.Position.Y, Game.Player.Character.Position.Z + 1, 0, 20, 255,
                                    3.0f,
                                    25f);
                            }
                            else
                            {
                                Game.Player.Character.IsInvincible = false;
                                shield_active = false;
                            }
                        }
                    }

                    break;

                // Cover ME
                case 49:
                    // Set every tick: AI weapon damage is 0.175 while the player is in cover, half
                    // of the 0.35 used otherwise.
                    if (Game.Player.Character.IsInCover())
                        Function.Call(Hash.SET_AI_WEAPON_DAMAGE_MODIFIER, .175f);
                    else
                        Function.Call(Hash.SET_AI_WEAPON_DAMAGE_MODIFIER, .35f);
                    break;

                // TEKPHOBIA
                case 50:
                    // One-shot flag, raised elsewhere. On the tick after it is raised, every
                    // listed enemy within 5 units flees.
                    if (TEKPHOBIA_JustBlinked)
                    {
                        if (!SSenemyGroupEmpty)
                            for (int q = 0; q < SSEnemyGroup.Count; q++)
                            {
                                if (Game.Player.Character.IsInRangeOf(SSEnemyGroup[q].Position, 5f))
                                {
                                    GameGlobalAIReactAndFlee(SSEnemyGroup[q]);
                                }
                            }

                        // The flag is lowered here, so each blink scares nearby enemies only once.
                        TEKPHOBIA_JustBlinked = false;
                    }

                    break;

                // Grounded Bomb Vest
                case 51:
                    if (SSL_SpecialsTime[51] > 0f)
                        SSL_SpecialsTime[51] -= SSfpsMultiplier;

                    break;

                // Titanglass
                case 52:
                    if (SSL_SpecialsTime[52] > 0f)
                        SSL_SpecialsTime[52] -= SSfpsMultiplier;

                    break;
            }
        }
    }
}
