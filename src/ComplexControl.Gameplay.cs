/*
 * Runs the per-tick loop of a timed elimination round. OnTick_Gameplay is the entry point: while
 * the player lives it suppresses HUD parts and controls, then calls OnTick_UI, the enemy sweep
 * OnTick_PedsMasterCheck and other per-tick handlers before stepping its own countdowns. Nearly
 * all state lives in static fields shared across the partial class, and each countdown stepped
 * here is reduced by SSfpsMultiplier rather than by a fixed amount. OnTick_PedsMasterCheck turns
 * dead enemies into kills, streak steps, score and perk effects, and OnTick_Gameplay pays out a
 * streak once its timer runs out. OnTick_SplashUI is a separate dimmed full-screen splash draw.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using GTA;
using GTA.Native;
using GTA.Math;

public partial class ComplexControl : Script
{
    /// <summary>
    /// Draws the special slots, kill and score panel, energy bar, mission timer, timed messages and
    /// streak readouts. The message and streak-gain timers are counted down here as they are drawn.
    /// </summary>
    private static void OnTick_UI()
    {
        //SpecialUI
        if (SSL_SpecialsTime[SSL_Specials[1]] <= 0)
        {
            UI.DrawTexture(String.Format(@".\THEAETIK\ComplexControl\UI\special{0}.png", SSL_Specials[1]), 3, 3, 40, new Point(1094, 635), new PointF(0.5f, 0.5f), new Size(67, 57), 0, Color.FromArgb(180, 255, 255, 255));
        }
        else
        {
            UI.DrawTexture(@".\THEAETIK\ComplexControl\UI\specialcooldown.png", 3, 3, 40, new Point(1094, 635), new PointF(0.5f, 0.5f), new Size(67, 57), 0, Color.White);
            GameGlobalDrawUIText(((int)(SSL_SpecialsTime[SSL_Specials[1]] / 60)).ToString(), 0.855f, 0.85f, 1.0f, 1.0f, true, 4);
        }
        // The second and third slots repeat the same test with their own texture position and text
        // column.
        if (SSL_SpecialsTime[SSL_Specials[2]] <= 0)
        {
            UI.DrawTexture(String.Format(@".\THEAETIK\ComplexControl\UI\special{0}.png", SSL_Specials[2]), 4, 4, 40, new Point(1157, 635), new PointF(0.5f, 0.5f), new Size(67, 57), 0, Color.FromArgb(180, 255, 255, 255));
        }
        else
        {
            UI.DrawTexture(@".\THEAETIK\ComplexControl\UI\specialcooldown.png", 4, 4, 40, new Point(1157, 635), new PointF(0.5f, 0.5f), new Size(67, 57), 0, Color.White);
            GameGlobalDrawUIText(((int)(SSL_SpecialsTime[SSL_Specials[2]] / 60)).ToString(), 0.904f, 0.85f, 1.0f, 1.0f, true, 4);
        }
        if (SSL_SpecialsTime[SSL_Specials[3]] <= 0)
        {
            UI.DrawTexture(String.Format(@".\THEAETIK\ComplexControl\UI\special{0}.png", SSL_Specials[3]), 5, 5, 40, new Point(1220, 635), new PointF(0.5f, 0.5f), new Size(67, 57), 0, Color.FromArgb(180, 255, 255, 255));
        }
        else
        {
            UI.DrawTexture(@".\THEAETIK\ComplexControl\UI\specialcooldown.png", 5, 5, 40, new Point(1220, 635), new PointF(0.5f, 0.5f), new Size(67, 57), 0, Color.White);
            GameGlobalDrawUIText(((int)(SSL_SpecialsTime[SSL_Specials[3]] / 60)).ToString(), 0.954f, 0.85f, 1.0f, 1.0f, true, 4);
        }
        //CurrentInfo
        UI.DrawTexture(@".\THEAETIK\ComplexControl\UI\elimscr.png", 1, 1, 40, new Point(1280, 0), new PointF(1f, 0f), new Size(149, 32), 0, Color.White);
        // A dark rectangle sits behind the kill count, drawn in light grey, and the score, drawn
        // in blue; each number gets its own colour call before it is drawn.
        Function.Call(Hash.DRAW_RECT, 0.937f, 0.026f, 0.127f, 0.038f, 35, 35, 35, 255);
        Function.Call(Hash.SET_TEXT_COLOUR, 227, 227, 227, 255);
        GameGlobalDrawUIText(SSplayerKillCount.ToString(), 0.908f, 0.01f, 0.49f, 0.49f, false, 4);
        Function.Call(Hash.SET_TEXT_COLOUR, 0, 140, 198, 255);
        GameGlobalDrawUIText(SScurrentScore.ToString(), 0.950f, 0.01f, 0.49f, 0.49f, false, 4);
        // The bar texture is picked by charge count, so 2 charges loads Energy2.png. Recharging
        // and the Blinkhunter perk only add a charge while the count is below 3.
        UI.DrawTexture(String.Format(@".\THEAETIK\ComplexControl\UI\Energy{0}.png", SSenergyChargesAvailable), 1, 1, 40, new Point(1157, 670), new PointF(0.5f, 0.5f), new Size(190, 14), 0, Color.White);
        if (GlobalSave[55]==2)
        {
            Function.Call(Hash.DRAW_RECT, 0.0858f, 0.976f, 0.141f, 0.022f, 35, 35, 35, 255);
        }
        if (SSmissionTimer != 0)
        { 
            // A non-zero timer is divided by 60 and truncated. Above 24 it is white, from 11 to 24
            // orange with TimeWarning2, and 10 or less red with TimeWarning. Example: 1500 gives
            // 25 (white), 700 gives 11 (orange), 600 gives 10 (red).
            int realTimeInSeconds = (int)SSmissionTimer / 60;
            if (realTimeInSeconds > 24)
            {
                Function.Call(Hash.SET_TEXT_COLOUR, 255, 255, 255, 255);
            }
            else if (realTimeInSeconds > 10)
            {
                // timesecondchanged holds the last whole value that sounded, so the warning plays
                // once per change of the shown number, not on every tick.
                if (timesecondchanged != realTimeInSeconds)
                {
                    timesecondchanged = realTimeInSeconds;
                    GlobalPlaySound("TimeWarning2");
                }
                Function.Call(Hash.SET_TEXT_COLOUR, 255, 162, 000, 255);
            }
            else
            {
                if (timesecondchanged != realTimeInSeconds)
                {
                    timesecondchanged = realTimeInSeconds;
                    GlobalPlaySound("TimeWarning");
                }
                Function.Call(Hash.SET_TEXT_COLOUR, 255, 000, 055, 255);
            }
            GameGlobalDrawUIText(realTimeInSeconds.ToString(), 0.146f, 0.959f, 0.49f, 0.49f, true, 4);
        }
        // Generic Messages
        if (SSmessageDisplayTime > 0)
        {
            // The message is drawn while its timer is positive. Once the timer drops to zero or
            // below, nothing clears the text; it is simply no longer drawn.
            SSmessageDisplayTime -= SSfpsMultiplier;
            GameGlobalDrawUIText(SSmessage, 0.5f, 0.920f, 0.6f, 0.6f, true, 2);

        }
        if (SSagentkitMessageTimer > 0)
        {
            SSagentkitMessageTimer -= SSfpsMultiplier;
            Function.Call(Hash.SET_TEXT_COLOUR, 255, 255, 255, 255);
            GameGlobalDrawUIText(MessageString, 0.5f, 0.905f, 0.34f, 0.34f, true, 4);
            Function.Call(Hash.DRAW_RECT, 0.500, 0.910, 0.150, 0.015, 25, 25, 25, 255);
            // A full-width dark bar is drawn first, then a coloured bar scaled by remaining over
            // total time. For example, 300 left of 600 gives width 0.075, half of the 0.150
            // background.
            Function.Call(Hash.DRAW_RECT, 0.500, 0.910, 0.150 * (SSagentkitMessageTimer / SSagentkitMessageDuration), 0.015, 115, 25, 75, 255);
        }
        // KillStreak UI
        if (SSkillStreakCounter > 1)
        {
            // The live multiplier appears only from the second kill of a streak, which matches the
            // payout rule that ignores a single kill.
            GameGlobalDrawUIText(String.Format("X{0}", SSkillStreakCounter.ToString()), 0.564f, 0.462f, 1f, 1f, false, 4);
            GameGlobalDrawUIText("ELIM STREAK", 0.593f, 0.470f, 0.4f, 0.4f, false, 4);
        }
        if (SSkillStreakGainsShowTime > 0)
        {
            // OnTick_Gameplay sets this to 120 when it pays out a streak, so the last gain stays
            // visible until the count runs down.
            SSkillStreakGainsShowTime -= SSfpsMultiplier;
            Function.Call(Hash.SET_TEXT_COLOUR, 0, 161, 255, 255);
            GameGlobalDrawUIText(String.Format("+{0} CCP", SSkillStreakScoreGains), 0.593f, 0.485f, 0.4f, 0.4f, false, 4);
            GameGlobalDrawUIText("ELIM STREAK", 0.593f, 0.470f, 0.4f, 0.4f, false, 4);
        }
    }

    private static void OnTick_SplashUI()
    {
        // Hides HUD and radar for this frame, dims the whole screen with a near-black rectangle at
        // alpha 180, then centres the splash image. Because these are per-frame draws, the method
        // must run every tick for the splash to stay up.
        Function.Call(Hash.HIDE_HUD_AND_RADAR_THIS_FRAME);
        Function.Call(Hash.DRAW_RECT, 0.500, 0.500, 1.000, 1.000, 5, 5, 5, 180);
        UI.DrawTexture(@".\THEAETIK\ComplexControl\UI\Sheets\Splash.png", 1, 1, 40, new Point(640, 360), new PointF(0.5f, 0.5f), new Size(671, 261), 0, Color.White);
    }

    private static void OnTick_Gameplay()
    {
        // On death the status becomes -3, the player car is released, ragdoll is re-enabled,
        // SSplayerWeaponPrimary is deleted and the end-game update runs. The in-vehicle, energy
        // and timer steps after this if/else still run on that tick.
        if (!Game.Player.Character.IsAlive)
        {
            SSgameStatus = -3;
            SSplayerCar.MarkAsNoLongerNeeded();
            Game.Player.Character.CanRagdoll = true;
            SSplayerWeaponPrimary.Delete();
            GameGlobalEndGameUpdate(true);
        }
        else
        {
            // While alive, the wanted level is forced to zero and several HUD parts are hidden.
            // These calls only last one frame, so they repeat every tick.
            Game.Player.WantedLevel = 0;
            UI.HideHudComponentThisFrame(HudComponent.StreetName);
            UI.HideHudComponentThisFrame(HudComponent.VehicleName);
            UI.HideHudComponentThisFrame(HudComponent.AreaName);
            UI.HideHudComponentThisFrame(HudComponent.Cash);
            UI.HideHudComponentThisFrame(HudComponent.WantedStars);
            UI.HideHudComponentThisFrame(HudComponent.MpCash);
            UI.HideHudComponentThisFrame(HudComponent.CashChange);
            // Zone counts 1 to 4 pass a shrinking value (180, 110, 60, 30) to the same native
            // call. Any other count makes no call this tick.
            switch (SSmissionZoneCount)
            {
                case 1: Function.Call((Hash)0xCB7CC0D58405AD41, 180.0f); break;
                case 2: Function.Call((Hash)0xCB7CC0D58405AD41, 110.0f); break;
                case 3: Function.Call((Hash)0xCB7CC0D58405AD41, 60.0f); break;
                case 4: Function.Call((Hash)0xCB7CC0D58405AD41, 30.0f); break;
                default: break;
            }
            // Vehicle exit, enter and phone controls are blocked only for the current frame, so
            // they are re-blocked on every live tick.
            Game.DisableControlThisFrame(0, GTA.Control.VehicleExit);
            Game.DisableControlThisFrame(0, GTA.Control.Enter);
            Game.DisableControlThisFrame(0, GTA.Control.Phone);
            Function.Call((Hash)0x560A43136EB58105, Game.Player.Character, false);
            Function.Call((Hash)0x32C62AA929C2DA6A, Game.Player, true);
            Function.Call((Hash)0x5DB660B38DD98A31, Game.Player, 0.0f);
            Function.Call((Hash)0x1DE37BBF9E9CC14A, Game.Player);
            Function.Call((Hash)0x3EDCB0505123623B, Game.Player.Character, true, (int)WeaponPrimaryHash);
            Function.Call((Hash)0x3EDCB0505123623B, Game.Player.Character, true, (int)WeaponAuxiliaryHash);
            // These handlers run in this fixed order on each live tick. OnTick_UI is among them,
            // so this path draws no HUD on the death tick.
            OnTick_ZoneRules();
            OnTick_HealthRegenSystem();
            OnTick_GameGlobalSpecials();
            OnTick_BlinkAIIgnore();
            OnTick_UI();
            OnTick_GameGlobalControllerInput();
            // The empty flag is refreshed before the weapon config step. The enemy sweep, combat
            // roll and roadkill handlers are skipped entirely when the enemy list is empty.
            if (SSEnemyGroup.Count > 0)
            {
                SSenemyGroupEmpty = false;
            }
            else
            {
                SSenemyGroupEmpty = true;
            }
            OnTick_GameGlobalWeaponConfig();
            if (!SSenemyGroupEmpty)
            {
                OnTick_PedsMasterCheck();
                OnTick_AICombatRoll();
                OnTick_RoadkillDrivers();
            }
            // While the air vehicle timer is positive, each tick grants weapon switching, a damage
            // modifier of 100, explosive ammo and an enemy reveal. Once the timer reaches zero or
            // less, the vehicle is despawned. Type 1 also makes everyone ignore the player. With
            // no air vehicle, weapon switching is turned off every tick, so only this window
            // allows it.
            if(AirVehicleActive)
            {
                if(FlyingVehicleType == 1)
                {
                    Function.Call(Hash.SET_EVERYONE_IGNORE_PLAYER, Game.Player, true);
                }
                if (AirVehicleTimer > 0)
                {
                    AirVehicleTimer -= SSfpsMultiplier;
                    Game.Player.Character.CanSwitchWeapons = true;
                    Function.Call(Hash.SET_PLAYER_WEAPON_DAMAGE_MODIFIER, Game.Player, 100.0f);
                    Game.Player.SetExplosiveAmmoThisFrame();
                    OnTick_RevealAllEnemies();
                    UI.DrawTexture(@".\THEAETIK\ComplexControl\UI\jetnotif.png", 26, 26, 40, new Point(640, 680), new PointF(0.5f, 0.5f), new Size(186, 35), 0, Color.White);
                }
                else
                {
                    GameGlobalDespawnAirVehicle();
                }
            }
            else
            {
                Game.Player.Character.CanSwitchWeapons = false;
            }
        }
        // While the player sits in SSplayerCar its blip is hidden. Otherwise the blip is shown,
        // the reticle is drawn and the car's engine is kept running.
        if (Game.Player.Character.IsInVehicle(SSplayerCar))
        {
            SSplayerCarBlip.Alpha = 0;
            Function.Call((Hash)0x6E8834B52EC20C77, Game.Player, false);
            // Every 320 units of delay, each prop within 30 of the player is passed by model hash
            // and position to a native call. The delay is reset before the scan, so the scan runs
            // at most once per interval.
            SSgetDoorsDelay -= SSfpsMultiplier;
            if (SSgetDoorsDelay <= 0)
            {
                SSgetDoorsDelay = 320;
                Prop[] collectabledoors = World.GetNearbyProps(Game.Player.Character.Position, 30.0f);
                for (int i = 0; i < collectabledoors.Length; i += 1)
                {
                    Function.Call((Hash)0xF82D8F1926A02C3D, collectabledoors[i].Model.Hash, collectabledoors[i].Position.X, collectabledoors[i].Position.Y, collectabledoors[i].Position.Z, false, 0.0f, true);
                }
            }
        }
        else
        {
            Function.Call((Hash)0x6E8834B52EC20C77, Game.Player, true);
            SSplayerCarBlip.Alpha = 255;
            UI.ShowHudComponentThisFrame(HudComponent.Reticle);
            SSplayerCar.EngineRunning = true;
        }
        // Charges recharge one at a time. While below 3, the cooldown counts down; each time it
        // reaches zero it refills to SSenergyCooldownBaseValue and adds one charge. From 0
        // charges, three full cooldowns restore all 3.
        if (SSenergyChargesAvailable < 3)
        {
            SSenergyCooldown -= SSfpsMultiplier;
            if (SSenergyCooldown <= 0)
            {
                SSenergyCooldown = SSenergyCooldownBaseValue;
                SSenergyChargesAvailable += 1;
            }
        }
        if (AmpSpawned)
        {
            // The pickup lives for DataPropTime. While that lasts it is lit and tagged on screen,
            // and walking within DataCaptureRange outside a vehicle collects it. Both pickup and
            // expiry delete the prop and clear AmpSpawned, which lets a new one spawn.
            DataPropTime -= SSfpsMultiplier;
            if (DataPropTime > 0)
            {
                World.DrawLightWithRange(DataProp.Position, Color.FromArgb(255, 000, 045, 255), 0.8f, 55f);
                Point screenpos = UI.WorldToScreen(DataProp.Position);
                UI.DrawTexture(@".\THEAETIK\ComplexControl\UI\daticon.png", 1, 1, 40, screenpos, new PointF(0.2f, 0.5f), new Size(49, 18), 0, Color.White);
                if (!Game.Player.Character.IsSittingInVehicle() && DataProp.IsInRangeOf(Game.Player.Character.Position, DataCaptureRange))
                {
                    DataProp.Delete();
                    AmpSpawned = false;
                    // Collecting starts a 600-long amplifier window and loads the message bar with
                    // the same duration, so the bar tracks the amplifier's remaining time.
                    amplifier_time = 600;
                    SSagentkitMessageTimer = amplifier_time;
                    SSagentkitMessageDuration = amplifier_time;
                    MessageString = "AMPLIFIER";
                    GlobalPlaySound("DataPickup");
                }
            }
            else
            {
                DataProp.Delete();
                AmpSpawned = false;
            }
        }
        // While amplifier_time is positive, the player is lit and gets explosive ammo. The TITAN
        // perk in OnTick_PedsMasterCheck sets the same timer.
        if (amplifier_time > 0)
        {
            amplifier_time -= SSfpsMultiplier;
            World.DrawLightWithRange(Game.Player.Character.Position, Color.FromArgb(255, 255, 000, 084), 5f, 35f);
            Game.Player.SetExplosiveAmmoThisFrame();
        }
        if (SSweaponSwitchDelay > 0) { SSweaponSwitchDelay -= SSfpsMultiplier; };
        if (SSvehicleLockDelay > 0) { SSvehicleLockDelay -= SSfpsMultiplier; };
        // SShpAlarm works as a latch. At health 35 or less, the sound and screen effect fire once
        // and disarm the alarm. It re-arms only after health rises above 35, so staying at 30 does
        // not repeat the sound.
        if (SShpAlarm)
        {
            if (Game.Player.Character.Health <= 35)
            {
                GlobalPlaySound("LowHP");
                SShpAlarm = false;
                Function.Call(Hash._START_SCREEN_EFFECT, "MinigameEndTrevor", 1500, false);
            }
        }
        else if (Game.Player.Character.Health > 35)
        {
            SShpAlarm = true;
        }
        if (SSblinkIgnoreTime > 0)
        {
            // Ignoring lasts only while the time is above 100. At 100 or below, the ignore flag is
            // cleared and the time is zeroed, so a starting value of 250 gives about 150 units of
            // ignoring, not 250.
            if (SSblinkIgnoreTime > 100)
            {
                SSblinkIgnoreTime -= SSfpsMultiplier;
                Function.Call(Hash.SET_EVERYONE_IGNORE_PLAYER, Game.Player, true);
            }
            else
            {
                Function.Call(Hash.SET_EVERYONE_IGNORE_PLAYER, Game.Player, false);
                SSblinkIgnoreTime = 0f;
            }
        }
        if (SSkillStreakTimer > 0)
        {
            SSkillStreakTimer -= SSfpsMultiplier;
        }
        else
        {
            // The streak pays out once its timer has run out: 2 kills give 150, 3 give 250, 4 give
            // 350, 5 give 500, 6 give 600, 7 give 800, and 8 or more give 1000. The counter is
            // reset to 0 afterwards, so the payout happens once per streak even though this branch
            // runs on every idle tick.
            if (SSkillStreakCounter > 1)
            {
                switch (SSkillStreakCounter)
                {
                    case 2: { SSkillStreakScoreGains = 150; break; }
                    case 3: { SSkillStreakScoreGains = 250; break; }
                    case 4: { SSkillStreakScoreGains = 350; break; }
                    case 5: { SSkillStreakScoreGains = 500; break; }
                    case 6: { SSkillStreakScoreGains = 600; break; }
                    case 7: { SSkillStreakScoreGains = 800; break; }
                    default: { SSkillStreakScoreGains = 1000; break; }
                }
                SScurrentScore += SSkillStreakScoreGains;
                SSkillStreakRoundScoreGains += SSkillStreakScoreGains;
                SSkillStreakGainsShowTime = 120;
                GlobalPlaySound("KillStreak");
            }
            // Union peds spawn, if unlocked, for any expired streak of at least 3. The check runs
            // before the counter is reset.
            if (union_available && SSkillStreakCounter >= 3)
            {
                GameGlobalSpawnUnionPeds();
                GlobalPlaySound("ScanEvasion");
            }
            SSkillStreakCounter = 0;
        }
        if (weaponlock_timer > 0)
        {
            weaponlock_timer -= SSfpsMultiplier;
            // While weaponlock_timer is positive, firing is blocked for each frame.
            Game.Player.DisableFiringThisFrame();
        }
        if (predatormarker_time > 0)
        {
            predatormarker_time -= SSfpsMultiplier;
            // predatorLoc is marked with a red upside-down cone of size 4 on each tick until
            // predatormarker_time runs out.
            World.DrawMarker(MarkerType.UpsideDownCone, predatorLoc, new Vector3(0f, 0f, 0f), new Vector3(0f, 0f, 0f), new Vector3(4f, 4f, 4f), Color.FromArgb(200, 255, 000, 040));
        }
    }

    /// <summary>
    /// Scans the enemy list for dead peds, credits kills and applies perk effects, then removes
    /// every dead ped from tracking.
    /// </summary>
    private static void OnTick_PedsMasterCheck()
    {
        // Removal inside the loop is paired with i -= 1 at the end, so the ped that shifts into
        // slot i is checked next instead of skipped.
        for (int i = 0; i < SSEnemyGroup.Count; i += 1)
        {
            if (!SSEnemyGroup[i].IsAlive)
            {
                // Player credit only needs the native damage test to report that the player
                // character damaged this ped.
                if (Function.Call<bool>(Hash.HAS_ENTITY_BEEN_DAMAGED_BY_ENTITY, SSEnemyGroup[i], Game.Player.Character, true))
                {
                    SSplayerKillCount += 1;
                    SSkillStreakTimer = SSkillStreakBaseTime;
                    SSkillStreakCounter += 1;
                    // RPG carriers score with argument 2 and drop an amplifier with argument 4 if
                    // none is out. Other kills score with 1, and with prestige active they drop
                    // one only from the third kill of a streak, because the counter has already
                    // been incremented above.
                    if (SSEnemyGroup[i].Weapons.Current.Hash == WeaponHash.RPG)
                    {
                        if (AmpSpawned == false)
                        {
                            GameGlobalAmplifierSpawn((SSEnemyGroup[i].Position), 4);
                        }
                        GameGlobalScoreAdder(2);
                    }
                    else
                    {
                        if ((prestige_active) && (AmpSpawned == false) && (SSkillStreakCounter > 2))
                        {
                            GameGlobalAmplifierSpawn((SSEnemyGroup[i].Position), 1);
                        }
                        GameGlobalScoreAdder(1);
                    }
                    // An enemy whose blip sprite value is 484 adds a second streak step for that
                    // kill.
                    if ((int)SSEnemyGroup[i].CurrentBlip.Sprite == 484)
                    {
                        SSkillStreakCounter += 1;
                        SSkillStreakTimer = SSkillStreakBaseTime;
                    }
                    if ((chaos_available) && (!Game.Player.Character.IsInRangeOf(SSEnemyGroup[i].Position, 12.0f)) && (!SSEnemyGroup[i].IsInVehicle()))
                    {
                        // Chaos makes a player-owned explosion at the body, but only for kills
                        // more than 12 away that were not in a vehicle.
                        World.AddOwnedExplosion(Game.Player.Character, SSEnemyGroup[i].Position, ExplosionType.Rocket, 12.0f, 0.2f);
                    }
                    if (valor_available)
                    {
                        Game.Player.Character.Health += 20;
                        Function.Call(Hash._START_SCREEN_EFFECT, "SwitchHUDFranklinOut", 150, false);
                    }
                    // Several perks below set SSkillStreakTimer, and when more than one applies,
                    // the last assignment in this order wins. A knife kill with commando sets 300,
                    // but a later roadkill match resets it to 180. Commando, shaman and prophet
                    // each also raise GlobalSave entry 10.
                    if ((commando_available) && (Function.Call<bool>((Hash)0x2D343D2219CD027A, SSEnemyGroup[i], (uint)WeaponHash.Knife, 0)))
                    {
                        GlobalPlaySound("Tesla");
                        SSkillStreakTimer = 300;
                        SSkillStreakCounter += 1;
                        GlobalSave[10] += 1;
                    }
                    if ((shaman_available) && (Function.Call<bool>((Hash)0x2D343D2219CD027A, SSEnemyGroup[i], (uint)WeaponHash.BattleAxe, 0)))
                    {
                        // Every other tracked enemy within 30 of the kill is passed to
                        // GameGlobalAIReactAndFlee. Peds in range that are not in SSEnemyGroup are
                        // left alone.
                        Ped[] FearGroup = World.GetNearbyPeds(SSEnemyGroup[i].Position, 30.0f);
                        for (int x = 0; x <= FearGroup.Length - 1; x += 1)
                        {
                            if ((FearGroup[x] != SSEnemyGroup[i]) && (SSEnemyGroup.Contains(FearGroup[x])))
                            {
                                GameGlobalAIReactAndFlee(FearGroup[x]);
                            }
                        }
                        SSkillStreakTimer = 240;
                        SSkillStreakCounter += 1;
                        GlobalSave[10] += 1;
                    }
                    if ((prophet_available) && (Function.Call<bool>((Hash)0x2D343D2219CD027A, SSEnemyGroup[i], (uint)WeaponHash.Bat, 0)))
                    {
                        // The shield starts only if it is not already active, so another bat kill
                        // does not refresh the 300 timer, though the save counter still rises.
                        if (prophetShieldActive == false)
                        {
                            prophetShieldActive = true;
                            prophet_shieldtimer = 300.0f;
                            GlobalPlaySound("Bat");
                        }
                        GlobalSave[10] += 1;
                    }
                    // Scavenger needs ScavengerATime to be exactly 0 and a 1-in-6 roll, since
                    // Next(1, 7) returns 1 to 6. A drop sets the time to 780, which blocks further
                    // drops until the time is back at 0.
                    if ((scavenger_available) && (ScavengerATime == 0.0f) && (_random.Next(1, 7) == 1))
                    {
                        ScavengerArmour = World.CreateAmbientPickup(PickupType.ArmourStandard, SSEnemyGroup[i].Position, "prop_armour_pickup", 75);
                        ScavengerATime = 780.0f;
                    }
                    // Blinkhunter adds a charge only at exactly 100 health and only while below
                    // the 3-charge cap.
                    if ((blinkhunter_available) && (Game.Player.Character.Health == 100) && (SSenergyChargesAvailable < 3))
                    {
                        SSenergyChargesAvailable += 1;
                        GlobalPlaySound("Blinkhunter");
                        Function.Call(Hash._START_SCREEN_EFFECT, "DrugsMichaelAliensFightOut", 50, false);
                    }
                    if ((AirVehicleActive) && (FlyingVehicleType == 1))
                    {
                        SSkillStreakTimer = SSkillStreakBaseTime + 240f;
                        SSkillStreakCounter += 1;
                    }
                    // A roadkill is any credited kill within 3.5 of SSplayerCar while the car
                    // moves faster than 5. It always adds a streak step and raises GlobalSave
                    // entry 9. With TITAN it also repairs and speeds up the car and starts the 600
                    // amplifier window.
                    if ((SSplayerCar.Speed > 5f) && (SSEnemyGroup[i].IsInRangeOf(SSplayerCar.Position, 3.5f)))
                    {
                        if (titan_available)
                        {
                            amplifier_time = 600;
                            SSagentkitMessageTimer = amplifier_time;
                            SSagentkitMessageDuration = amplifier_time;
                            MessageString = "TITAN";
                            GlobalPlaySound("Pull2");
                            GameGlobalStartPTFX("TeleportVehicle");
                            SSplayerCar.Repair();
                            SSplayerCar.Speed += 10.0f;
                            Function.Call(Hash._START_SCREEN_EFFECT, "DrugsMichaelAliensFightOut", 50, false);
                        }
                        SSkillStreakTimer = 180;
                        SSkillStreakCounter += 1;
                        GlobalSave[09] += 1;
                    }
                }
                else if (CompanionGroup.Count > 0)
                {
                    // If the player did not damage the ped, the first companion that did earns the
                    // same basic credit. The break stops a second companion from counting the same
                    // kill.
                    for (int j = 0; j < CompanionGroup.Count; j += 1)
                    {
                        if (SSEnemyGroup[i].HasBeenDamagedBy(CompanionGroup[j]))
                        {
                            SSplayerKillCount += 1;
                            SSkillStreakTimer = SSkillStreakBaseTime;
                            SSkillStreakCounter += 1;
                            GameGlobalScoreAdder(1);
                            break;
                        }
                    }
                }
                // Cleanup runs for every dead enemy, credited or not: the toll count rises,
                // contestants left falls, the blip is removed and the ped is released before it
                // leaves the list.
                Function.Call((Hash)0xB8FEAEEBCC127425, SSEnemyGroup[i]);
                GameGlobalHostileCleanList(i);
                SStollCount += 1;
                SScontestantsLeft -= 1;
                SSEnemyGroup[i].CurrentBlip.Remove();
                SSEnemyGroup[i].MarkAsNoLongerNeeded();
                SSEnemyGroup.RemoveAt(i);
                i -= 1;
            }
        }
    }
}
