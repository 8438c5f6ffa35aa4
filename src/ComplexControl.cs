/*
 * Runs a game-mode script on the GTA script host: the constructor hooks the per-frame Tick and
 * KeyUp events, and OnTick dispatches each frame by the shared SSgameStatus value to intro, agent
 * menu, gameplay, victory, splash or reset handlers. Before a match, GameGlobalAgentGearRoll fills
 * the SSL_ lists with random, mostly distinct indices for up to five agents, and the agent menu
 * reads them back by agent number. GameGlobalCreateMission finds a road-side start point from a
 * mask image, warps the player into the car and opens the first zone. The event director then
 * shrinks the zone in steps, spawns enemies on timers and ends the match when the player holds the
 * final zone.
 */
using GTA;
using GTA.Math;
using GTA.Native;
using System;
using System.Linq;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

public partial class ComplexControl : Script
{
    /// <summary>
    /// Only wires up the event handlers; all game state lives in static members that OnTick drives
    /// from then on.
    /// </summary>
    public ComplexControl()
    {// Main

        GameGlobalCheckForInput(); // Input!

    }

    /// <summary>
    /// Call this once: each extra call would subscribe the handlers again, so every event would run
    /// them twice.
    /// </summary>
    private void GameGlobalCheckForInput()
    {// The script host raises Tick every frame and KeyUp on each key

        Tick += OnTick;
        KeyUp += OnKeyUp;
    }

    /// <summary>
    /// Fills each per-agent SSL_ list so that agent n reads its value at index n; each list first
    /// gets a 0 at index 0 so the real entries start at index 1. Lists of indices are rerolled
    /// until distinct, except the vehicle and weapon lists. The method pauses 10 ms before every
    /// draw, so it must run on the script fiber where Wait is allowed.
    /// </summary>
    private static void GameGlobalAgentGearRoll()
    {// A... Squad! Assemble!

        // Index 0 is a placeholder, so it also takes part in the Contains check, which is why
        // draws start at 1.
        SSL_Character.Add(0);
        for (int i = 0; i < 4; i++)
        {
            Wait(10);
            // Random.Next excludes its upper bound, so the +1 makes SStotalAvatarCount itself a
            // possible pick: with a count of 10 the draw is 1 to 10.
            QIndex = _random.Next(1, SStotalAvatarCount + 1);

            if (SSL_Character.Contains(QIndex))
            {
                // A duplicate is thrown away and the step repeated by stepping i back, so the loop
                // ends only after four distinct values have been added.
                i--;
                continue;
            }

            SSL_Character.Add(QIndex);
        }

        SSL_Name.Add(0);
        for (int i = 0; i < 4; i++)
        {
            Wait(10);
            // Here the bound is the list size without +1, so with 30 last names the draw is 1 to
            // 29 and index 0 is never picked.
            QIndex = _random.Next(1, SSL_LastNames.Count);

            if (SSL_Name.Contains(QIndex))
            {
                i--;
                continue;
            }

            SSL_Name.Add(QIndex);
        }

        SSL_CodeName1.Add(0);
        for (int i = 0; i < 4; i++)
        {
            Wait(10);
            QIndex = _random.Next(1, SSL_CodeNames.Count);

            if (SSL_CodeName1.Contains(QIndex))
            {
                i--;
                continue;
            }

            SSL_CodeName1.Add(QIndex);
        }

        SSL_CodeName2.Add(0);
        for (int i = 0; i < 4; i++)
        {
            Wait(10);
            QIndex = _random.Next(1, SSL_CodeNames.Count);

            if (SSL_CodeName2.Contains(QIndex))
            {
                i--;
                continue;
            }

            SSL_CodeName2.Add(QIndex);
        }

        SSL_Vehicle.Add(0);
        for (int i = 0; i < 4; i++)
        {
            Wait(10);
            // Vehicle picks are 1 to 57 and are not checked for duplicates, so two agents can
            // share one vehicle index.
            QIndex = _random.Next(1, 58);

            SSL_Vehicle.Add(QIndex);
        }

        SSL_Spec1.Add(0);
        for (int i = 0; i < 3; i++)
        {
            Wait(10);
            // Each agent gets three distinct specials, filling indices 1 to 3 that the agent menu
            // reads as Spec01 to Spec03.
            QIndex = _random.Next(1, SStotalSpecialCount + 1);

            if (SSL_Spec1.Contains(QIndex))
            {
                i--;
                continue;
            }

            SSL_Spec1.Add(QIndex);
        }

        SSL_Spec2.Add(0);
        for (int i = 0; i < 3; i++)
        {
            Wait(10);
            QIndex = _random.Next(1, SStotalSpecialCount + 1);

            if (SSL_Spec2.Contains(QIndex))
            {
                i--;
                continue;
            }

            SSL_Spec2.Add(QIndex);
        }

        SSL_Spec3.Add(0);
        for (int i = 0; i < 3; i++)
        {
            Wait(10);
            QIndex = _random.Next(1, SStotalSpecialCount + 1);

            if (SSL_Spec3.Contains(QIndex))
            {
                i--;
                continue;
            }

            SSL_Spec3.Add(QIndex);
        }

        SSL_Spec4.Add(0);
        for (int i = 0; i < 3; i++)
        {
            Wait(10);
            QIndex = _random.Next(1, SStotalSpecialCount + 1);

            if (SSL_Spec4.Contains(QIndex))
            {
                i--;
                continue;
            }

            SSL_Spec4.Add(QIndex);
        }

        SSL_WeaponPrimary.Add(0);
        for (int i = 0; i < 4; i++)
        {
            Wait(10);
            // Weapon picks allow duplicates: primary draws 1 to 14, auxiliary 1 to 8.
            SSL_WeaponPrimary.Add(_random.Next(1, 15));
        }

        SSL_WeaponAuxiliary.Add(0);
        for (int i = 0; i < 4; i++)
        {
            Wait(10);
            SSL_WeaponAuxiliary.Add(_random.Next(1, 9));
        }

        // A fifth agent slot is added only when RoyalAvatarOwned is false; every one of its
        // entries is 0, and SSL_Spec5 gets its placeholder plus three zeros so indices 1 to 3
        // exist for the agent menu.
        if (!RoyalAvatarOwned)
        {
            SSL_Character.Add(0);
            SSL_Name.Add(0);
            SSL_CodeName1.Add(0);
            SSL_CodeName2.Add(0);
            SSL_WeaponPrimary.Add(0);
            SSL_WeaponAuxiliary.Add(0);
            SSL_Vehicle.Add(0);
            SSL_Spec5.Add(0);
            SSL_Spec5.Add(0);
            SSL_Spec5.Add(0);
            SSL_Spec5.Add(0);
        }
    }

    /// <summary>
    /// Picks a start point on the map, places the player's car on the nearest vehicle node there,
    /// warps the player in and draws the first zone around that point. It blocks the script with
    /// Wait calls until a point is found, so it can take several seconds.
    /// </summary>
    private static void GameGlobalCreateMission()
    {// Mission Spawn and Start

        Blip[] activeBlips = World.GetActiveBlips(); //Get rid of blips

        for (int i = 0; i < activeBlips.Length; i++)
        {
            // Only the player's car blip stays visible; every other active blip is hidden by
            // setting its alpha to 0 rather than being removed.
            if (activeBlips[i] != SSplayerCarBlip)
            {
                activeBlips[i].Alpha = 0;
            }
        }

        // The image is a mask of the map: a fully black pixel marks a cell where no start point
        // may be chosen.
        using (Bitmap b = new Bitmap(".\\THEAETIK\\ComplexControl\\UI\\MG.png")) //get rid of invalid navs in map
        {
            int x = 0;
            int y = 0;

            OutputArgument playerCarPos = null;
            OutputArgument playerCarHeading = null;
            bool found = false;

            while (!found)
            {
                do
                {
                    Wait(2);

                    // Draws cover pixels 2 to 393 and 2 to 477, and the loop repeats until it
                    // lands on a pixel that is not opaque black.
                    x = _random.Next(2, 394);
                    y = _random.Next(2, 478);

                }
                while (b.GetPixel(x, y) == Color.FromArgb(255, 0, 0, 0));

                // Each pixel stands for a 25 by 25 cell of world space, shifted by the fixed
                // offsets: pixel (100, 200) gives x = 100 * 25 - 3900 = -1400 and y = 200 * 25 -
                // 4000 = 1000.
                x *= 25;
                x = x - 3900;
                y *= 25;
                y = y - 4000;

                // Adds 0 to 24 to each axis so the point lands anywhere inside its 25 unit cell,
                // not only on the cell corner.
                x = x + _random.Next(0, 25);
                y = y + _random.Next(0, 25);

                playerCarPos = new OutputArgument();
                playerCarHeading = new OutputArgument();
                int posCounter = 1;

                Game.Player.Character.Position = new Vector3(x, y, 200);

                // The player is moved to the point first and left there 3 seconds before any
                // raycast, so the ground under the point is present when the ray is cast.
                Wait(3000);

                do
                {
                    Game.Player.Character.Position = new Vector3(x, y, 200);

                    // Casts straight down from height 1000 just beside the point to find the
                    // ground surface that the node search starts from.
                    RaycastResult hit = World.Raycast(new Vector3(Game.Player.Character.Position.X + 1, Game.Player.Character.Position.Y, 1000), new Vector3(0, 0, -90), 99999, IntersectOptions.Everything);

                    Function.Call(Hash.GET_CLOSEST_VEHICLE_NODE_WITH_HEADING, hit.HitCoords.X, hit.HitCoords.Y, hit.HitCoords.Z, playerCarPos, playerCarHeading, 1, 3.0f, 0);

                    // A node more than 260 units from the point in 2D is rejected; the point is
                    // pushed 30 to 149 units on both axes and retried, at most 6 tries, after
                    // which the outer loop draws a new pixel.
                    if (playerCarPos.GetResult<Vector3>().DistanceTo2D(new Vector3(x, y, 0)) > 260)
                    {
                        x += _random.Next(30, 150);
                        y += _random.Next(30, 150);

                        posCounter++;

                        continue;
                    }

                    // Setting found also stops the outer loop, so playerCarPos and
                    // playerCarHeading below hold the accepted node.
                    found = true;
                    break;

                } while (posCounter <= 6);
            }

            SSplayerCar.Position = playerCarPos.GetResult<Vector3>();
            Function.Call(Hash.TASK_WARP_PED_INTO_VEHICLE, Game.Player.Character, SSplayerCar, -1);
            // Position and heading are kept in SScarPosition and SScarHeading; the heading from
            // the node search is stored here but not applied to the car.
            SScarPosition = SSplayerCar.Position;
            SScarHeading = playerCarHeading.GetResult<float>();

            SSplayerCar.EngineRunning = true;

            SScurrentMissionActive = 1;

            Function.Call(Hash.SET_PED_COMPONENT_VARIATION, Game.Player.Character, 5, 0, 0, -1);

            // The zone is centered on the last tried point, including any shifts made above, not
            // on the car's node.
            SSmissionZoneCenter = new Vector3(x, y, 0);

            SSmissionBaseZoneBlip = Function.Call<Blip>(Hash.ADD_BLIP_FOR_RADIUS, SSmissionZoneCenter.X, SSmissionZoneCenter.Y, 0, SSmissionZoneScale);
            SSmissionBaseZoneBlip.Alpha = 60;
            SSmissionBaseZoneBlip.Color = (BlipColor)38;
        }
    }

    /// <summary>
    /// Runs every gameplay frame and counts down four timers in SSeventDirectorTimers, each reduced
    /// by SSfpsMultiplier so they fall by 60 per real second: 0 fires enemy events, 1 spawns
    /// squads, 2 moves the zone through SSmissionZoneStep, and 3 cleans up vehicles and enemies.
    /// </summary>
    private static void OnTick_GameGlobalEventDirector()
    {// In-Game Director On Tick

        // Enemy events and squad spawns stop once the third zone is reached, so the final stages
        // get no new waves from here.
        if (SSmissionZoneCount < 3)
        {
            SSeventDirectorTimers[0] -= SSfpsMultiplier;
            if (SSeventDirectorTimers[0] <= 0) //time out
            {

                // The team only flips between 1 and 2; any other SScurrentTeamID value is left as
                // it is.
                if (SScurrentTeamID == 1)
                {
                    SScurrentTeamID = 2;
                }
                else if (SScurrentTeamID == 2)
                {
                    SScurrentTeamID = 1;
                }

                GameGlobalEnemyEvents(0);
                // 600 to 2399 timer units is 10 to about 40 seconds at the rate of 60 units per
                // second.
                SSeventDirectorTimers[0] = _random.Next(600, 2400);
            }

            SSeventDirectorTimers[1] -= SSfpsMultiplier;
            if (SSeventDirectorTimers[1] <= 0)
            {
                SSeventDirectorTimers[1] = _random.Next(600, 1400);

                if (SScurrentTeamID == 1)
                {
                    SScurrentTeamID = 2;
                }
                else if (SScurrentTeamID == 2)
                {
                    SScurrentTeamID = 1;
                }

                // Five enemies are spawned at once, so spawning only while the group is at least 5
                // below the limit keeps it from going over the limit.
                if (SSEnemyGroup.Count < SSmissionAmbientAILimit - 5)
                {
                    // The squad center is a random point up to one zone radius from the zone
                    // center.
                    SSmissionSquadCenter = SSmissionZoneCenter.Around(SSmissionZoneScale * (float)_random.NextDouble());

                    for (int i = 0; i < 5; i++)
                    {
                        GameGlobalNewHostileSpawner(true);
                    }
                }
            }
        }

        SSeventDirectorTimers[2] -= SSfpsMultiplier;
        switch (SSmissionZoneStep)
        {
            // Step 1 waits until timer 2 drops below SSmissionDelayToNextZone, then marks the next
            // zone and moves to step 2, where the countdown is shown.
            case 1:
                if (SSeventDirectorTimers[2] < SSmissionDelayToNextZone)
                {
                    float f = 100f;

                    // The next zone radius f is chosen by the current zone count: 140 after zone
                    // 1, 40 after zone 2, 5 after zone 3. The delay for the next reveal is set
                    // here for the following round.
                    switch (SSmissionZoneCount)
                    {
                        case 1:
                            f = 140; SSmissionDelayToNextZone = 1200; break;
                        case 2:
                            f = 40; SSmissionDelayToNextZone = 600; break;
                        case 3:
                            f = 5; break;
                    }

                    SSmissionZoneStep = 2;
                    SSmissionNextZoneBlip.Remove(); //time to remove 
                    RaycastResult hit;
                    // Random points within f of the center are tried until the ground hit is above
                    // height 1 and at most 40 units above the nearest street position, which
                    // rejects misses and rooftops; the loop has no limit on tries.
                    do
                    {
                        hit = World.Raycast(SSmissionZoneCenter.Around(f) + new Vector3(0, 0, 1200), new Vector3(0, 0, -90), 99999, IntersectOptions.Map);
                    }
                    while (hit.HitCoords.Z < 1 || hit.HitCoords.Z - World.GetNextPositionOnStreet(hit.HitCoords).Z > 40);

                    SSmissionNextZoneCenter = hit.HitCoords;

                    SSmissionNextZoneBlip = Function.Call<Blip>(Hash.ADD_BLIP_FOR_RADIUS, SSmissionNextZoneCenter.X, SSmissionNextZoneCenter.Y, 0, f);
                    SSmissionNextZoneBlip.Alpha = 60;
                    SSmissionNextZoneBlip.Color = (BlipColor)4;

                    GlobalPlaySound("NextZone");

                    if (SSmissionZoneCount == 2)
                    {
                        break;
                    }

                }
                else
                {
                    break;
                }

                break;



            // Step 2 shows the countdown and, once timer 2 goes below 0, makes the marked zone the
            // current one.
            case 2:
                // Timer units divide by 60 to give seconds: a timer of 1800 shows 30.
                GameGlobalDrawUIText(string.Format("NEXT ZONE IN {0} SECONDS..", (int)(SSeventDirectorTimers[2] / 60)), 0.5f, 0.07f, 0.7f, 0.7f, true, 4);

                if (SSeventDirectorTimers[2] < 0) //Zone Move
                {
                    GlobalPlaySound("ScanEvasion");

                    SSmissionZoneStep = 1;
                    SSmissionZoneCount++;

                    // The new count sets the wait before the next reveal and the radius of the
                    // zone just entered. Count 4 is the final 5-unit zone: it switches to step 3
                    // with an end counter of 300, which is 5 seconds.
                    switch (SSmissionZoneCount)
                    {
                        case 2:
                            {
                                SSmissionZoneCreationDelay = 3000;
                                SSmissionZoneScale = 140;
                                break;
                            }
                        case 3:
                            {
                                SSmissionZoneCreationDelay = 1800;
                                SSmissionZoneScale = 40;
                                break;
                            }
                        case 4:
                            {
                                SSmissionZoneCreationDelay = 1000;
                                SSmissionZoneScale = 5;
                                SSmissionZoneStep = 3;
                                SSmissionEndCounter = 300;
                                break;
                            }
                    }
                    // Timer 2 restarts from the creation delay, so with 3000 units it is 50
                    // seconds before step 1 can reveal the next zone.
                    SSeventDirectorTimers[2] = SSmissionZoneCreationDelay;

                    // The base zone blip is rebuilt at the new center and radius, and the
                    // next-zone blip is hidden here and removed at the next reveal.
                    SSmissionZoneCenter = SSmissionNextZoneCenter;
                    SSmissionBaseZoneBlip.Remove();
                    SSmissionBaseZoneBlip = Function.Call<Blip>(Hash.ADD_BLIP_FOR_RADIUS, SSmissionZoneCenter.X, SSmissionZoneCenter.Y, 0, SSmissionZoneScale);
                    SSmissionBaseZoneBlip.Alpha = 60;
                    SSmissionBaseZoneBlip.Color = (BlipColor)38;
                    SSmissionNextZoneBlip.Alpha = 0;
                }
                break;

            // Step 3 draws a marker and light at the final center at the player's height and
            // counts down only while the player stands within 5 units of it in 2D.
            case 3:
                World.DrawMarker(MarkerType.VerticalCylinder, new Vector3(SSmissionZoneCenter.X, SSmissionZoneCenter.Y, Game.Player.Character.Position.Z - 2), new Vector3(0, 0, 0), new Vector3(0f, 0f, 0f), new Vector3(8.5f, 8.5f, 3), Color.FromArgb(200, 000, 160, 255));
                World.DrawMarker(MarkerType.VerticalCylinder, new Vector3(SSmissionZoneCenter.X, SSmissionZoneCenter.Y, Game.Player.Character.Position.Z - 2.001f), new Vector3(0, 0, 0), new Vector3(0f, 180f, 0f), new Vector3(8.5f, 8.5f, 3), Color.FromArgb(200, 000, 160, 255));
                World.DrawLightWithRange(new Vector3(SSmissionZoneCenter.X, SSmissionZoneCenter.Y, Game.Player.Character.Position.Z), Color.FromArgb(255, 000, 050, 255), 8, 25);

                if (Game.Player.Character.Position.DistanceTo2D(SSmissionZoneCenter) < 5)
                {// We are in it
                    SSmissionEndCounter -= SSfpsMultiplier;
                    GameGlobalDrawUIText(string.Format("VICTORY IN {0} SECONDS..", (int)(SSmissionEndCounter / 60)), 0.5f, 0.07f, 1.2f, 1.2f, true, 4);

                    if (SSmissionEndCounter <= 0)
                    {
                        // Winning updates the end-game state first and then sets status 3, so
                        // OnTick runs the victory handler from the next frame.
                        GameGlobalEndGameUpdate(false);
                        SSgameStatus = 3;
                    }
                }
                break;

        }

        // Cleanup runs every 800 timer units, about 13 seconds.
        SSeventDirectorTimers[3] -= SSfpsMultiplier;
        if (SSeventDirectorTimers[3] <= 0)
        {
            // Release empty vehicles
            foreach (Vehicle veh in World.GetAllVehicles())
            {
                // Vehicles with no passengers are handed back to the game, except the player's
                // car.
                if (veh.PassengerCount == 0 && veh != SSplayerCar)
                {
                    veh.MarkAsNoLongerNeeded();
                }
            }

            for (int i = 0; i < SSEnemyGroup.Count; i++)
            {
                // An enemy below height 0 is moved back before any other check.
                if (SSEnemyGroup[i].Position.Z < 0)
                {//fall positive guard...
                    GameGlobalRelocateNPC(SSEnemyGroup[i]);
                    continue;
                }

                // An enemy is handled only if all four hold: more than 150 from the player,
                // outside the zone radius, on foot, and not in line of sight from the player. A
                // fleeing enemy is killed, others are relocated.
                if (!SSEnemyGroup[i].IsInRangeOf(Game.Player.Character.Position, 150) && !SSEnemyGroup[i].IsInRangeOf(SSmissionZoneCenter, SSmissionZoneScale) && !SSEnemyGroup[i].IsInVehicle() && !Function.Call<bool>(Hash.HAS_ENTITY_CLEAR_LOS_TO_ENTITY, Game.Player.Character, SSEnemyGroup[i], 17))
                {// is npc further than 150/zone
                    if (SSEnemyGroup[i].IsFleeing)
                    {
                        SSEnemyGroup[i].Kill();
                        continue;
                    }
                    GameGlobalRelocateNPC(SSEnemyGroup[i]);
                }
            }

            SSeventDirectorTimers[3] = 800;
        }
    }


    /// <summary>
    /// Runs every frame on the script host and hands control to the handler for SSgameStatus;
    /// status -1 skips both the per-frame world settings and every handler.
    /// </summary>
    private static void OnTick(object sender, EventArgs e)
    {// Main On Tick Launcher

        if (SSgameStatus != -1)
        {
            // SSfpsMultiplier scales per-frame countdowns to 60 units per second: at 30 FPS it is
            // 2, at 120 FPS it is 0.5.
            SSfpsMultiplier = 60f / Game.FPS;

            // The density settings apply to this frame only, so they must be set again on every
            // frame for traffic and pedestrians to stay reduced.
            Function.Call(Hash.DISPLAY_RADAR, true);
            Function.Call(Hash.SET_PARKED_VEHICLE_DENSITY_MULTIPLIER_THIS_FRAME, 0f);
            Function.Call(Hash.SET_VEHICLE_DENSITY_MULTIPLIER_THIS_FRAME, 0.1f);
            Function.Call(Hash.SET_PED_DENSITY_MULTIPLIER_THIS_FRAME, 0f);
            Function.Call(Hash.SET_RANDOM_VEHICLE_DENSITY_MULTIPLIER_THIS_FRAME, 0.1f);
            Function.Call(Hash.SET_SCENARIO_PED_DENSITY_MULTIPLIER_THIS_FRAME, 0f, 0f);
            Function.Call(Hash.SET_DISTANT_CARS_ENABLED, false);
        }

        switch (SSgameStatus)
        {
            case 0:
                OnTick_Intro();
                Function.Call(Hash.SET_PED_DENSITY_MULTIPLIER_THIS_FRAME, 0f);
                break;

            case 1:
                OnTick_AgentUI();
                Function.Call(Hash.SET_PED_DENSITY_MULTIPLIER_THIS_FRAME, 0f);
                break;

            // Status 2 is the live match; status 4 runs gameplay and weapon setup without the
            // director, so zones and spawns stop.
            case 2:
                OnTick_Gameplay();
                OnTick_GameGlobalWeaponConfig();
                OnTick_GameGlobalEventDirector();
                break;

            case 3:
                OnTick_GameGlobalWeaponConfig();
                OnTick_Victory();
                break;

            case 4:
                OnTick_GameGlobalWeaponConfig();
                OnTick_Gameplay();
                break;

            case 10:
                Function.Call(Hash.SET_PED_DENSITY_MULTIPLIER_THIS_FRAME, 0f);
                OnTick_SplashUI();
                break;
            case -2:
                OnTick_Intro2();
                Function.Call(Hash.SET_PED_SUFFERS_CRITICAL_HITS, Game.Player.Character, false);
                break;
            // While the reset delay runs, the out-of-zone death message is shown only when the
            // out-of-zone timer has run out.
            case -3: //RESET# X-TIME OUT
                OnTick_ResetGameplayDelay();
                if (SSmissionTimeOutOfZone <= 0)
                {
                    Function.Call(Hash.SET_TEXT_COLOUR, 240, 0, 44, 255);
                    GameGlobalDrawUIText("KILLED BY OUT OF ZONE TIMER", 0.5f, 0.1f, 1.5f, 1.5f, true, 4);
                }
                break;
        }
    }

    /// <summary>
    /// Draws the agent menu each frame: the top bar with tabs, rank, level, credits and the open
    /// sub-screen, or, when SpecialInfoScreen is set, the three specials of the chosen agent.
    /// </summary>
    private static void OnTick_AgentUI()
    {// Agent UI Selector

        Function.Call(Hash.HIDE_HUD_AND_RADAR_THIS_FRAME);

        Function.Call(Hash.DRAW_RECT, 0.5f, 0.038f, 1.0f, 0.077f, 6, 6, 6, 255); //top border
        Function.Call(Hash.DRAW_RECT, 0.5f, 0.982f, 1.0f, 0.037f, 6, 6, 6, 255);//bottom border

        if (!SpecialInfoScreen)
        {

            UI.DrawTexture(@".\THEAETIK\ComplexControl\UI\tlog1.png", 0, 0, 40, new Point(0, 0), new PointF(0f, 0f), new Size(125, 54), 0.0f, Color.White);
            UI.DrawTexture(@".\THEAETIK\ComplexControl\UI\tlog2.png", 0, 0, 40, new Point(1280, 720), new PointF(1f, 1f), new Size(20, 20), 0.0f, Color.White);
            // The tab image is picked by number, so each SScurrentSelection value needs a matching
            // selectiontab file.
            UI.DrawTexture(string.Format(@".\THEAETIK\ComplexControl\UI\selectiontab{0}.png", SScurrentSelection), 0, 0, 40, new Point(125, 0), new PointF(0f, 0f), new Size(253, 54), 0.0f, Color.White);

            GameGlobalDrawUIText(Username, 0.896f, 0.015f, 0.75F, 0.75f, false, 4);

            UI.DrawTexture(string.Format(@".\THEAETIK\ComplexControl\UI\R{0}.png", SSplayerCurrentRank), 0, 0, 40, new Point(1040, 0), new PointF(0f, 0f), new Size(104, 55), 0.0f, Color.White);

            Function.Call(Hash.SET_TEXT_COLOUR, 2, 182, 255, 255);
            // Credits are shown divided by 1000 with a K suffix.
            GameGlobalDrawUIText(string.Format("{0}K", GlobalSave[1] / 1000), 0.726f, 0.024f, 0.4F, 0.4f, false, 4); //credits
            Function.Call(Hash.SET_TEXT_COLOUR, 255, 204, 4, 255);
            GameGlobalDrawUIText(string.Format("{0}", GlobalSave[3]), 0.792f, 0.024f, 0.4F, 0.4f, false, 4); //vp
            Function.Call(Hash.DRAW_RECT, 0.755f, 0.039f, 0.117f, 0.038f, 255, 255, 255, 17); //topright

            UI.DrawTexture(@".\THEAETIK\ComplexControl\UI\TopRightGuide.png", 0, 0, 40, new Point(891, 0), new PointF(0f, 0f), new Size(150, 55), 0.0f, Color.White);


            UI.DrawTexture(string.Format(@".\THEAETIK\ComplexControl\UI\Sheets\CCLT_{0}.png", SSplayerCurrentLevelClass), 0, 0, 40, new Point(619, 0), new PointF(0f, 0f), new Size(173, 55), 0.0f, Color.White);

            Function.Call(Hash.SET_TEXT_COLOUR, 255, 255, 255, 255);
            GameGlobalDrawUIText(string.Format("{0}", SSplayerCurrentLevel), 0.624f, 0.015f, 0.9f, 0.9f, false, 4); //level
            Function.Call(Hash.SET_TEXT_COLOUR, 255, 255, 255, 50);
            GameGlobalDrawUIText("A GTAV MOD BY", 0.940f, 0.975f, 0.2F, 0.2f, false, 4);
            Function.Call(Hash.SET_TEXT_COLOUR, 255, 255, 255, 100);
            GameGlobalDrawUIText("SYVEVIO", 0.965f, 0.975f, 0.2F, 0.2f, false, 4);

            // Only selections 1 to 4 open a sub-screen; any other value with the submenu flag set
            // draws nothing below the bar.
            if (SSsubMenuActive)
            {// submenu open
                switch (SScurrentSelection)
                {
                    case 1:
                        {//Agent List
                            OnTick_AgentInformationUI();
                            break;
                        }
                    case 2:
                        {
                            OnTick_StatsInformationUI();
                            break;
                        }
                    case 3:
                        {
                            OnTick_SettingsUI();
                            break;
                        }
                    case 4:
                        {
                            OnTick_DataInformationUI();
                            break;
                        }
                }
            }
            else
            {
                UI.DrawTexture(@".\THEAETIK\ComplexControl\UI\PressEnter.png", 0, 0, 40, new Point(1207, 673), new PointF(0.5f, 0.5f), new Size(130, 21), 0.0f, Color.White);
            }

        }
        else
        { // display agent information
            Function.Call(Hash.DRAW_RECT, 0.5f, 0.5f, 1f, 1f, 16, 16, 16, 230);

            // Agent numbers 1 to 5 map to the SSL_Spec lists; indices 1 to 3 are read because
            // index 0 holds the placeholder from the roll. Any other value keeps the previous
            // Spec01 to Spec03.
            switch (SScurrentAgentSelection)
            {
                case 1:
                    {
                        Spec01 = SSL_Spec1[1];
                        Spec02 = SSL_Spec1[2];
                        Spec03 = SSL_Spec1[3];
                        break;
                    }
                case 2:
                    {
                        Spec01 = SSL_Spec2[1];
                        Spec02 = SSL_Spec2[2];
                        Spec03 = SSL_Spec2[3];
                        break;
                    }
                case 3:
                    {
                        Spec01 = SSL_Spec3[1];
                        Spec02 = SSL_Spec3[2];
                        Spec03 = SSL_Spec3[3];
                        break;
                    }
                case 4:
                    {
                        Spec01 = SSL_Spec4[1];
                        Spec02 = SSL_Spec4[2];
                        Spec03 = SSL_Spec4[3];
                        break;
                    }
                case 5:
                    {
                        Spec01 = SSL_Spec5[1];
                        Spec02 = SSL_Spec5[2];
                        Spec03 = SSL_Spec5[3];
                        break;
                    }
            }
            //special 1
            UI.DrawTexture(string.Format(@".\THEAETIK\ComplexControl\UI\special{0}.png", Spec01), 1, 1, 40, new Point(441, 275), new PointF(0.5f, 0.5f), new Size(67, 57), 0.0f, Color.FromArgb(255, 255, 255, 255));
            // The special number doubles as the index into SSL_SpecialDesc, so that list must have
            // an entry for every special number drawn.
            GameGlobalDrawUIText(SSL_SpecialDesc[Spec01], 0.379f, 0.356f, 0.6f, 0.6f, false, 4);

            //special 2
            UI.DrawTexture(string.Format(@".\THEAETIK\ComplexControl\UI\special{0}.png", Spec02), 2, 2, 40, new Point(441, 332), new PointF(0.5f, 0.5f), new Size(67, 57), 0.0f, Color.FromArgb(255, 255, 255, 255));
            GameGlobalDrawUIText(SSL_SpecialDesc[Spec02], 0.379f, 0.435f, 0.6f, 0.6f, false, 4);

            //special 3
            UI.DrawTexture(string.Format(@".\THEAETIK\ComplexControl\UI\special{0}.png", Spec03), 3, 3, 40, new Point(441, 389), new PointF(0.5f, 0.5f), new Size(67, 57), 0.0f, Color.FromArgb(255, 255, 255, 255));
            GameGlobalDrawUIText(SSL_SpecialDesc[Spec03], 0.379f, 0.514f, 0.6f, 0.6f, false, 4);
        }

        // The version check waits for newversion_timer to fall below 60, then sets it to -1 so the
        // notice can show at most once.
        if (newversion_timer > 0)
        {
            newversion_timer -= SSfpsMultiplier;
            if (newversion_timer < 60)
            {
                newversion_timer = -1;
                if (OnlineVersion > CurrentVersion)
                {
                    UI.DrawTexture(@".\THEAETIK\ComplexControl\UI\NewUp.png", 28, 28, 12000, new Point(8, 60), new Size(219, 40), 0.0f, Color.White);
                    GlobalPlaySound("Special");
                    UI.Notify("NEW VERSION AVAILABLE!", true);
                }
            }
        }
    }
}
