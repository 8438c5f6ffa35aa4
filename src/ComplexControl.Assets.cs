/*
 * Preloads a fixed set of vehicle models and weapon assets, waiting frame by frame until each one
 * is ready and showing a running count as a subtitle. It also reads a version number from an
 * online address, clamps saved progress values into rank and level classes, and appends display
 * texts to the SSL_ lookup lists. Everything works through shared static fields:
 * SelectedVehicleModelName, vehiclereq and weaponhashreq carry the asset being loaded, GlobalSave
 * holds progress, and the list methods append to lists each time they run. The list fillers put
 * "UNKNOWN" at index 0, so real entries start at 1 when the lists begin empty.
 */
using GTA;
using GTA.Native;
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;

public partial class ComplexControl : Script
{
    /// <summary>
    /// Loads vehicles first and then weapons, one at a time. Each load blocks the script until it
    /// finishes, so the two loops together shape how long startup takes.
    /// </summary>
    private static void GlobalAssetsWakeup()
    {
        // i runs 1–77 here and continues 78–109 in the weapon loop, so one counter drives both
        // switches and the shared "/109" progress text (77 vehicles plus 32 weapons).
        for (int i = 1; i < 78; i++)
        {
            // Position n in SSL_VehicleNames sits beside case n for n from 1 to 57. For example,
            // case 57 loads Tyrant and index 57 there holds "TYRANT".
            switch (i)
            {
                case 1: SelectedVehicleModelName = "Prototipo"; break;
                case 2: SelectedVehicleModelName = "Reaper"; break;
                case 3: SelectedVehicleModelName = "FMJ"; break;
                case 4: SelectedVehicleModelName = "T20"; break;
                case 5: SelectedVehicleModelName = "Adder"; break;
                case 6: SelectedVehicleModelName = "Cheetah"; break;
                case 7: SelectedVehicleModelName = "EntityXF"; break;
                case 8: SelectedVehicleModelName = "Turismor"; break;
                case 9: SelectedVehicleModelName = "Pfister811"; break;
                case 10: SelectedVehicleModelName = "Osiris"; break;
                case 11: SelectedVehicleModelName = "Zentorno"; break;
                case 12: SelectedVehicleModelName = "Surano"; break;
                case 13: SelectedVehicleModelName = "Tempesta"; break;
                case 14: SelectedVehicleModelName = "Sheava"; break;
                case 15: SelectedVehicleModelName = "Nero2"; break;
                case 16: SelectedVehicleModelName = "XA21"; break;
                case 17: SelectedVehicleModelName = "Feltzer2"; break;
                case 18: SelectedVehicleModelName = "GP1"; break;
                case 19: SelectedVehicleModelName = "Comet3"; break;
                case 20: SelectedVehicleModelName = "F620"; break;
                case 21: SelectedVehicleModelName = "Vagner"; break;
                case 22: SelectedVehicleModelName = "SC1"; break;
                case 23: SelectedVehicleModelName = "Seven70"; break;
                case 24: SelectedVehicleModelName = "ItaliGTB2"; break;
                case 25: SelectedVehicleModelName = "Carbonizzare"; break;
                case 26: SelectedVehicleModelName = "Ruston"; break;
                case 27: SelectedVehicleModelName = "Bullet"; break;
                case 28: SelectedVehicleModelName = "Specter"; break;
                case 29: SelectedVehicleModelName = "Voltic"; break;
                case 30: SelectedVehicleModelName = "Coquette"; break;
                case 31: SelectedVehicleModelName = "Jester"; break;
                case 32: SelectedVehicleModelName = "LE7B"; break;
                case 33: SelectedVehicleModelName = "Banshee2"; break;
                case 34: SelectedVehicleModelName = "Cyclone"; break;
                case 35: SelectedVehicleModelName = "Omnis"; break;
                case 36: SelectedVehicleModelName = "Lynx"; break;
                case 37: SelectedVehicleModelName = "Infernus"; break;
                case 38: SelectedVehicleModelName = "Brioso"; break;
                case 39: SelectedVehicleModelName = "Turismo2"; break;
                case 40: SelectedVehicleModelName = "Ninef"; break;
                case 41: SelectedVehicleModelName = "Visione"; break;
                case 42: SelectedVehicleModelName = "RapidGT3"; break;
                case 43: SelectedVehicleModelName = "Tyrus"; break;
                case 44: SelectedVehicleModelName = "Torero"; break;
                case 45: SelectedVehicleModelName = "Penetrator"; break;
                case 46: SelectedVehicleModelName = "Neon"; break;
                case 47: SelectedVehicleModelName = "Pariah"; break;
                case 48: SelectedVehicleModelName = "Raiden"; break;
                case 49: SelectedVehicleModelName = "Revolter"; break;
                case 50: SelectedVehicleModelName = "Autarch"; break;
                case 51: SelectedVehicleModelName = "Viseris"; break;
                case 52: SelectedVehicleModelName = "CogCabrio"; break;
                case 53: SelectedVehicleModelName = "Entity2"; break;
                case 54: SelectedVehicleModelName = "Dominator3"; break;
                case 55: SelectedVehicleModelName = "Taipan"; break;
                case 56: SelectedVehicleModelName = "Tezeract"; break;
                case 57: SelectedVehicleModelName = "Tyrant"; break;
                case 58: SelectedVehicleModelName = "Deluxo"; break;
                case 59: SelectedVehicleModelName = "Mesa3"; break;
                case 60: SelectedVehicleModelName = "Bati"; break;
                case 61: SelectedVehicleModelName = "CarbonRS"; break;
                case 62: SelectedVehicleModelName = "Chernobog"; break;
                case 63: SelectedVehicleModelName = "Barracks3"; break;
                case 64: SelectedVehicleModelName = "Crusader"; break;
                case 65: SelectedVehicleModelName = "TrophyTruck2"; break;
                case 66: SelectedVehicleModelName = "Mesa3"; break;
                case 67: SelectedVehicleModelName = "Brawler"; break;
                case 68: SelectedVehicleModelName = "Riata"; break;
                case 69: SelectedVehicleModelName = "Hauler2"; break;
                case 70: SelectedVehicleModelName = "Phantom3"; break;
                case 71: SelectedVehicleModelName = "Brickade"; break;
                case 72: SelectedVehicleModelName = "Guardian"; break;
                case 73: SelectedVehicleModelName = "Marshall"; break;
                case 74: SelectedVehicleModelName = "Maverick"; break;
                case 75: SelectedVehicleModelName = "Buzzard2"; break;
                case 76: SelectedVehicleModelName = "Hydra"; break;
                case 77: SelectedVehicleModelName = "Kalahari"; break;

            }
            // Assigning the name to vehiclereq turns it into the model that is requested next. If
            // the loop ever ran with a case outside the switch, the previous name would be
            // requested again.
            vehiclereq = SelectedVehicleModelName;
            // The request is made with a 1000 argument, but the wait below is what actually holds
            // the loop until the model is ready.
            vehiclereq.Request(1000);

            // Yields one frame per check and has no upper bound, so the loop continues until the
            // model reports it is loaded.
            while (!vehiclereq.IsLoaded)
            {
                Script.Wait(0);
            }
            // The subtitle is refreshed after every asset, so the player sees 1/109 through 77/109
            // during the vehicle phase.
            UI.ShowSubtitle("Complex Control - " + i + "/109 Assets Preloaded");

        }
        // Continues the same numbering from 78, so the subtitle keeps counting up to 109/109
        // without restarting.
        for (int i = 78; i < 110; i++)
        {
            switch (i)
            {
                case 78: weaponhashreq = WeaponHash.Pistol50; break;
                case 79: weaponhashreq = WeaponHash.RevolverMk2; break;
                case 80: weaponhashreq = WeaponHash.APPistol; break;
                case 81: weaponhashreq = WeaponHash.PistolMk2; break;
                case 82: weaponhashreq = WeaponHash.MicroSMG; break;
                case 83: weaponhashreq = WeaponHash.MachinePistol; break;
                case 84: weaponhashreq = WeaponHash.SMG; break;
                case 85: weaponhashreq = WeaponHash.SMGMk2; break;
                case 86: weaponhashreq = WeaponHash.MG; break;
                case 87: weaponhashreq = WeaponHash.CombatMG; break;
                case 88: weaponhashreq = WeaponHash.CombatMGMk2; break;
                case 89: weaponhashreq = WeaponHash.Gusenberg; break;
                case 90: weaponhashreq = WeaponHash.MiniSMG; break;
                case 91: weaponhashreq = WeaponHash.AssaultRifle; break;
                case 92: weaponhashreq = WeaponHash.AssaultRifleMk2; break;
                case 93: weaponhashreq = WeaponHash.CarbineRifle; break;
                case 94: weaponhashreq = WeaponHash.CarbineRifleMk2; break;
                case 95: weaponhashreq = WeaponHash.AdvancedRifle; break;
                case 96: weaponhashreq = WeaponHash.SpecialCarbine; break;
                case 97: weaponhashreq = WeaponHash.BullpupRifle; break;
                case 98: weaponhashreq = WeaponHash.AssaultSMG; break;
                case 99: weaponhashreq = WeaponHash.HeavySniperMk2; break;
                case 100: weaponhashreq = WeaponHash.MarksmanRifleMk2; break;
                case 101: weaponhashreq = WeaponHash.PumpShotgunMk2; break;
                case 102: weaponhashreq = WeaponHash.BullpupRifleMk2; break;
                case 103: weaponhashreq = WeaponHash.HomingLauncher; break;
                case 104: weaponhashreq = WeaponHash.Railgun; break;
                case 105: weaponhashreq = WeaponHash.Minigun; break;
                case 106: weaponhashreq = WeaponHash.RPG; break;
                case 107: weaponhashreq = WeaponHash.BattleAxe; break;
                case 108: weaponhashreq = WeaponHash.SwitchBlade; break;
                case 109: weaponhashreq = WeaponHash.Knife; break;
            }
            // The weapon hash is passed to the native request as an unsigned value, and the loop
            // below waits for the same hash.
            Function.Call(Hash.REQUEST_WEAPON_ASSET, (uint)weaponhashreq, 31, 0);
            // Polls the native loaded check once per frame. Like the vehicle wait, it only ends
            // once the asset reports loaded.
            while (!Function.Call<bool>(Hash.HAS_WEAPON_ASSET_LOADED, (uint)weaponhashreq))
            {
                Script.Wait(0);
            }
            UI.ShowSubtitle("Complex Control - " + i + "/109 Assets Preloaded");
        }

        // Replaces the last progress subtitle once all 109 assets are in memory.
        UI.ShowSubtitle(CCVERSION);
    }
    /// <summary>
    /// Leaves OnlineVersion unchanged whenever any step fails, so callers keep whatever value it
    /// held before.
    /// </summary>
    private static void GlobalOnlineFetchVersion()
    {
        // Any exception is swallowed by the empty catch. This covers a network error, a
        // WebException that GetResponse throws for an error status, or a first line that
        // Int32.Parse rejects (a null line or non-numeric text).
        try
        {
            // UPDATE VERSION First //
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(OnlineVersionURL);

            // A HEAD request checks that the address answers without downloading the body. The
            // body is fetched separately below only when the status is OK.
            request.Method = "HEAD";

            using HttpWebResponse response = (HttpWebResponse)request.GetResponse();
            // Only a 200 status leads to the download. Any other status that doesn't throw simply
            // skips it.
            if (response.StatusCode == HttpStatusCode.OK)
            {
                using (WebClient wc = new WebClient())
                {
                    using (Stream stream = wc.OpenRead(OnlineVersionURL))
                    {
                        if (wc != null)
                        {
                            using (StreamReader sr = new StreamReader(stream))
                            {
                                // Only the first line of the response is read. It must be a plain
                                // integer such as "42", or Parse throws and the catch above
                                // discards the result.
                                OnlineVersion = Int32.Parse(sr.ReadLine());
                                sr.Close();
                            }
                        }
                        stream.Dispose();
                    }
                    wc.Dispose();
                }
            }
            response.Dispose();
        }
        catch
        {

        }
    }

    /// <summary>
    /// Writes the clamped value back into GlobalSave[5], so later code sees a value in 1–7.
    /// </summary>
    private static void GlobalRefreshRank()
    {
        // A flag value of 1 in GlobalSave[51] resets the stored rank value to 1 before clamping.
        if (GlobalSave[51] == 1) { GlobalSave[5] = 1; }
        if (GlobalSave[5] < 1) { GlobalSave[5] = 1; }
        if (GlobalSave[5] > 7) { GlobalSave[5] = 7; }
        // Maps the value 1 to rank 1, 2–3 to rank 2, 4–6 to rank 3, and 7 to rank 4. For example,
        // 5 gives rank 3, and 9 is first clamped to 7 and gives rank 4.
        if (GlobalSave[5] < 2) { SSplayerCurrentRank = 1; }
        else
            if (GlobalSave[5] < 4) { SSplayerCurrentRank = 2; }
        else
            if (GlobalSave[5] < 7) { SSplayerCurrentRank = 3; }
        else
            if (GlobalSave[5] == 7) { SSplayerCurrentRank = 4; }
    }

    /// <summary>
    /// Derives both a class from 1 to 12 and a level from the points total in GlobalSave[1]. Every
    /// input value lands in exactly one class.
    /// </summary>
    private static void GlobalRefreshLevel()
    {
        //refresh level according to level classification
        if (GlobalSave[1] < 100000) { SSplayerCurrentLevelClass = 1; }
        else
        if (GlobalSave[1] < 200000) { SSplayerCurrentLevelClass = 2; }
        else
        if (GlobalSave[1] < 400000) { SSplayerCurrentLevelClass = 3; }
        else
        if (GlobalSave[1] < 600000) { SSplayerCurrentLevelClass = 4; }
        else
        if (GlobalSave[1] < 800000) { SSplayerCurrentLevelClass = 5; }
        else
        if (GlobalSave[1] < 1000000) { SSplayerCurrentLevelClass = 6; }
        else
        if (GlobalSave[1] < 1200000) { SSplayerCurrentLevelClass = 7; }
        else
        if (GlobalSave[1] < 1400000) { SSplayerCurrentLevelClass = 8; }
        else
        if (GlobalSave[1] < 1600000) { SSplayerCurrentLevelClass = 9; }
        else
        if (GlobalSave[1] < 1800000) { SSplayerCurrentLevelClass = 10; }
        else
        if (GlobalSave[1] < 2000000) { SSplayerCurrentLevelClass = 11; }

        else
        if (GlobalSave[1] >= 2000000) { SSplayerCurrentLevelClass = 12; }

        // Integer division drops the remainder. For example, 453210 gives level 45 and falls in
        // class 4 because it is at least 400000 and below 600000. Class 1 covers everything below
        // 100000, including negative totals, and a value such as -5000 gives level 0.
        SSplayerCurrentLevel = GlobalSave[1] / 10000; //refresh level proper
    }

    //GamePowersList

    private static void GameGlobalSpecialDesc()
    {
        // Inserting at Count appends, so calling this more than once adds the whole set again
        // after the first. "UNKNOWN" fills index 0 and the 50 descriptions take indices 1–50.
        SSL_SpecialDesc.InsertRange(SSL_SpecialDesc.Count, new List<string> {
        "UNKNOWN",
        "Teleport behind target, Equips Combat Knife, fast cooldown + X1 Streak on melee",
        "Lazer jet for 50 seconds after 10 elims + X1 Streak on elim",
        "While on 1 Second of activation - gain AMP if enemies damage the user",
        "Make an enemy submit at pointblank while aiming + AMP drop on kill",
        "Emits a flashbang effect affecting enemies within medium range and in LOS",
        "Activate slow motion for 6 secs",
        "A single allied paratrooper appears every 3X Streaks",
        "Spawn proximity mine on foot or behind vehicle + 1X Streak on kills from 30m away",
        "Elites will always be visible on screen",
        "Teleports personal vehicle in front of the user",
        "Violently accelerates the targeted vehicle before detonating it",
        "While on 2 Seconds of activation - enemies damaging the user are disarmed + feared",
        "Teleport behind target, Equips Tomahawk, melee elims Fear nearby enemies + X1 Streak",
        "Highlights all enemies on screen for 12 seconds - consumes 1 energy",
        "Pulls a random visible target vertically with fast cooldown",
        "Replaces vehicle with Luxuo Flying car [X to fly by default]",
        "All but driving enemies will explode on death while away from the user",
        "Mark up to 3 enemies on screen to 1HP",
        "Pulls all nearby enemies in medium range to the user",
        "Fast accurate drone missile at crosshair location",
        "Reveals the location of all medium ranged enemies on screen",
        "Allowed an extra 10 seconds outside of active zones",
        "Two decoy-type Husky companions teleports with the user",
        "Enter prone position on activation",
        "3 wide-spread Drone missiles fired around crosshair location",
        "Pushes any Enemies away from the agent in medium range",
        "Consumes 1 energy for 50% health recovery",
        "3 seconds of invincibility on activation",
        "Convert 20% health into 1 energy charge",
        "Recover 30% health after blink teleport",
        "Gain instant speed boost while activated in vehicle",
        "Pulls up to 3 targets on screen with longer cooldown than V1",
        "Equips minigun - Has limited ammo",
        "Trade place with a random enemy on foot within the circle",
        "Spawn large cover at crosshair at any range",
        "Instantly gain 20% health per enemy killed",
        "Gain AMP from any Roadkills + vehicle repair",
        "Enemies are more likely to die from headshots",
        "Fire rounds active while below 70% health",
        "Control the Khanjiali for 20 seconds after 30 elims",
        "Enemies drop armor occasionally",
        "Enemy elims restores 1 energy while on 100% health",
        "Spawns an armed companion on the passenger seat",
        "Sphere Drone protects and fires at random enemies + Invincible vehicle",
        "Teleport behind target, Equips Bat, grants 5 second invincibility every Bat elims",
        "Return to your last pre-blink location - costs no energy",
        "Equips Homing Launcher - Has limited ammo",
        "Enemies drop Amplifiers at every X3 streaks",
        "Equips Railgun everytime the user exits their vehicle",
        "Enemies will flee when the user blinks next to them"});

    }
    /// <summary>
    /// Appends 58 names, with "UNKNOWN" at 0 and vehicle names at 1–57. Repeat calls add duplicates
    /// after the existing entries.
    /// </summary>
    private static void GameGlobalVehicleList()
    {
        SSL_VehicleNames.InsertRange(SSL_VehicleNames.Count, new List<string> {
    "UNKNOWN","PROTOTYPO","REAPER","FMJ","T20",
    "ADDER","CHEETAH","ENTITY XF","TURISMOR","PFISTER 811",
    "OSIRIS","ZENTORNO","SURANO","TEMPESTA","SHEAVA",
    "NERO X","XA21","FLTZER R","GP1","COMET R",
    "F620","VAGNER","SC1","SEVEN70","ITALI GTB",
    "CARBONIZZAR","RUSTON","BULLET","SPECTER","VOLTIC",
    "COQUETTE","JESTER","LE7B","BANSHEE R","CYCLONE",
    "OMNIS","LYNX","INFERNUS","BRIOSO","TURISMO R",
    "NINE F","VISIONE","RAPID GT3","TYRUS","TORERO",
    "M12","NEON","PARIAH","RAIDEN","REVOLTER",
    "AUTARCH","VISERIS","CABRIO C","ENTITY XXR","DOMINATOR R2",
    "TAIPAN","TEZERACT","TYRANT"});
    }

    /// <summary>
    /// Appends 15 entries, with "UNKNOWN" at 0 and 14 primary weapon names at indices 1–14.
    /// </summary>
    private static void GameGlobalPrimaryList()
    {
        SSL_PrimWeaponNames.InsertRange(SSL_PrimWeaponNames.Count, new List<string> {
    "UNKNOWN","AK 200","M4 PTR","AKM-S","M4A1-S",
    "QBZ95-S","KT RFB","G36X","FAMAS","MPX",
    "G36C-S","R870X","M14","BM82","MP5"});
    }

    /// <summary>
    /// Appends 9 entries, with "UNKNOWN" at 0 and auxiliary weapon names at indices 1–8.
    /// </summary>
    private static void GameGlobalAuxiliaryList()
    {
        SSL_AuxWeaponNames.InsertRange(SSL_AuxWeaponNames.Count, new List<string> {
    "UNKNOWN","DEAGLE","CZP09","TEC9","OTS33",
    "SCORP","UZI-S","TRB","S-DEAGLE"});
    }
}
