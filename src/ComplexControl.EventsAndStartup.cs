/*
 * Spawns hostile groups and a fleeing target during play, adds score, and prepares the player,
 * camera, files and lists when a session starts. GameGlobalEnemyEvents calls
 * GameGlobalNewHostileSpawner and then configures whatever the shared Enemy field holds, so each
 * spawn call must come before the setup meant for that ped. GameGlobalStartupSettings does its
 * first-run work only while oneshotGroup is true. That work includes GlobalUIWakeup, which sets
 * the folder GlobalPlaySound reads from. It then reads and writes the GlobalSave and SSL_ lists
 * through files. GameGlobalSettings sets player protections and relationship groups, whose names
 * GetHash turns into hashes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Media;
using GTA;
using GTA.Native;
using GTA.Math;

public partial class ComplexControl : Script {
    /// <summary>
    /// Spawns one hostile group of the kind given by EventType: 1 to 6 a two-seat car, 7 to 9 three
    /// bikers, 10 a helicopter crew; any other value spawns nothing.
    /// </summary>
    private static void GameGlobalEnemyEvents(int EventType) {
        // Next(1, 11) yields 1 to 10, so a random roll gives the car group 6 chances in 10, bikers
        // 3 in 10 and the helicopter 1 in 10.
        if(EventType == 0) //RANDOM
        { EventType = _random.Next(1, 11); }
        switch(EventType) {
            default:break;
            case 1:
            case 2:
            case 3:
            case 4:
            case 5:
            case 6://RATTAK
            // Next(1, 58) yields 1 to 57, and each of those values has a case, so
            // CurrentVehicleHash is always replaced here.
            switch(_random.Next(1, 58)) {
                case 1:CurrentVehicleHash = (VehicleHash)2123327359; break;
                case 2:CurrentVehicleHash = (VehicleHash)234062309; break;
                case 3:CurrentVehicleHash = (VehicleHash)1426219628; break;
                case 4:CurrentVehicleHash = (VehicleHash)1663218586; break;
                case 5:CurrentVehicleHash = unchecked((VehicleHash)(-1216765807)); break;
                case 6:CurrentVehicleHash = unchecked((VehicleHash)(-1311154784)); break;
                case 7:CurrentVehicleHash = unchecked((VehicleHash)(-1291952903)); break;
                case 8:CurrentVehicleHash = (VehicleHash)408192225; break;
                case 9:CurrentVehicleHash = unchecked((VehicleHash)(-1829802492)); break;
                case 10:CurrentVehicleHash = (VehicleHash)1987142870; break;
                case 11:CurrentVehicleHash = unchecked((VehicleHash)(-1403128555)); break;
                case 12:CurrentVehicleHash = (VehicleHash)384071873; break;
                case 13:CurrentVehicleHash = (VehicleHash)272929391; break;
                case 14:CurrentVehicleHash = (VehicleHash)819197656; break;
                case 15:CurrentVehicleHash = (VehicleHash)1093792632; break;
                case 16:CurrentVehicleHash = (VehicleHash)917809321; break;
                case 17:CurrentVehicleHash = unchecked((VehicleHash)(-1995326987)); break;
                case 18:CurrentVehicleHash = (VehicleHash)1234311532; break;
                case 19:CurrentVehicleHash = unchecked((VehicleHash)(-2022483795)); break;
                case 20:CurrentVehicleHash = unchecked((VehicleHash)(-591610296)); break;
                case 21:CurrentVehicleHash = (VehicleHash)1939284556; break;
                case 22:CurrentVehicleHash = (VehicleHash)1352136073; break;
                case 23:CurrentVehicleHash = unchecked((VehicleHash)(-1757836725)); break;
                case 24:CurrentVehicleHash = unchecked((VehicleHash)(-482719877)); break;
                case 25:CurrentVehicleHash = (VehicleHash)2072687711; break;
                case 26:CurrentVehicleHash = (VehicleHash)719660200; break;
                case 27:CurrentVehicleHash = unchecked((VehicleHash)(-1696146015)); break;
                case 28:CurrentVehicleHash = (VehicleHash)1886268224; break;
                case 29:CurrentVehicleHash = unchecked((VehicleHash)(-1622444098)); break;
                case 30:CurrentVehicleHash = (VehicleHash)108773431; break;
                case 31:CurrentVehicleHash = unchecked((VehicleHash)(-1297672541)); break;
                case 32:CurrentVehicleHash = unchecked((VehicleHash)(-1232836011)); break;
                case 33:CurrentVehicleHash = (VehicleHash)633712403; break;
                case 34:CurrentVehicleHash = (VehicleHash)1392481335; break;
                case 35:CurrentVehicleHash = unchecked((VehicleHash)(-777172681)); break;
                case 36:CurrentVehicleHash = (VehicleHash)482197771; break;
                case 37:CurrentVehicleHash = (VehicleHash)418536135; break;
                case 38:CurrentVehicleHash = (VehicleHash)1549126457; break;
                case 39:CurrentVehicleHash = unchecked((VehicleHash)(-982130927)); break;
                case 40:CurrentVehicleHash = (VehicleHash)1032823388; break;
                case 41:CurrentVehicleHash = unchecked((VehicleHash)(-998177792)); break;
                case 42:CurrentVehicleHash = (VehicleHash)2049897956; break;
                case 43:CurrentVehicleHash = (VehicleHash)2067820283; break;
                case 44:CurrentVehicleHash = (VehicleHash)1504306544; break;
                case 45:CurrentVehicleHash = unchecked((VehicleHash)(-1758137366)); break;
                case 46:CurrentVehicleHash = unchecked((VehicleHash)(-1848994066)); break;
                case 47:CurrentVehicleHash = (VehicleHash)867799010; break;
                case 48:CurrentVehicleHash = unchecked((VehicleHash)(-1529242755)); break;
                case 49:CurrentVehicleHash = unchecked((VehicleHash)(-410205223)); break;
                case 50:CurrentVehicleHash = unchecked((VehicleHash)(-313185164)); break;
                case 51:CurrentVehicleHash = unchecked((VehicleHash)(-391595372)); break;
                case 52:CurrentVehicleHash = (VehicleHash)330661258; break;
                case 53:CurrentVehicleHash = unchecked((VehicleHash)(-2120700196)); break;
                case 54:CurrentVehicleHash = unchecked((VehicleHash)(-986944621)); break;
                case 55:CurrentVehicleHash = unchecked((VehicleHash)(-1134706562)); break;
                case 56:CurrentVehicleHash = (VehicleHash)1031562256; break;
                case 57:CurrentVehicleHash = unchecked((VehicleHash)(-376434238)); break;
            }
            // Next(7, 17) picks a weapon index from 7 to 16 for the next spawn call to use.
            EnemyWeaponIndex = _random.Next(7, 17);
            // Only this first ped, the driver, joins SSEnemyGroupRoadkillDrivers; the passenger
            // spawned further down is not added.
            GameGlobalNewHostileSpawner(false);SSEnemyGroupRoadkillDrivers.Add(Enemy);
            // These combat and steering settings go to the driver alone, because Enemy is replaced
            // by the second spawn call below.
            Function.Call(Hash.SET_PED_COMBAT_ATTRIBUTES, Enemy, 3, false);
            Function.Call(Hash.SET_PED_STEERS_AROUND_PEDS, Enemy, false);
            Function.Call(Hash.SET_PED_STEERS_AROUND_OBJECTS, Enemy, false);
            Function.Call(Hash.SET_DRIVER_ABILITY, Enemy, 1f);
            Function.Call(Hash.SET_DRIVER_AGGRESSIVENESS, Enemy, 1f);
            // The car starts 4 units above the driver so that it does not overlap the ped;
            // PlaceOnNextStreet moves it to a road once both seats are filled.
            Vehicle RattakCar = World.CreateVehicle(CurrentVehicleHash, Enemy.Position + (Enemy.UpVector*4));
            RattakCar.PrimaryColor = (VehicleColor)_random.Next(1, 161);
            RattakCar.SecondaryColor = (VehicleColor)_random.Next(1, 161);
            RattakCar.IsSirenSilent = true;
            RattakCar.EngineRunning = true;
            // Seat -1 is the driver's seat; the passenger goes into seat 0 below.
            Function.Call(Hash.SET_PED_INTO_VEHICLE, Enemy, RattakCar, -1);
            Enemy.Task.FightAgainstHatedTargets(99999);
            Enemy.AlwaysKeepTask = true;
            Enemy.DrivingSpeed = 200;
            // A fresh roll, so the passenger can carry a different weapon from the driver.
            EnemyWeaponIndex = _random.Next(7, 17);
            GameGlobalNewHostileSpawner(false);
            Function.Call(Hash.SET_PED_INTO_VEHICLE, Enemy, RattakCar, 0);
            Enemy.Task.FightAgainstHatedTargets(99999);
            Enemy.AlwaysKeepTask = true;
            Enemy.DrivingSpeed = 200;
            // This runs last so that both peds move with the car when it is placed on the street.
            RattakCar.PlaceOnNextStreet();
            break;
            case 7:
            case 8:
            case 9://BIKER
            // Next(1, 3) yields only 1 or 2, so both bike models are equally likely and all three
            // riders share the chosen model.
            switch(_random.Next(1, 3)) {
                case 1:CurrentVehicleHash = unchecked((VehicleHash)(-114291515)); break;
                case 2:CurrentVehicleHash = (VehicleHash)11251904; break;
            }
            // Each pass spawns one rider with a weapon index from 1 to 8 and gives that rider a
            // bike of their own.
            for(int i = 0; i < 3; i++) {
                EnemyWeaponIndex = _random.Next(1, 9);
                GameGlobalNewHostileSpawner(false);
                {
                    // The bike appears 2 units above the rider and the rider is then put straight
                    // into its driver seat.
                    Vehicle Bike = World.CreateVehicle(CurrentVehicleHash, Enemy.Position + (Enemy.UpVector*2));
                    Bike.PrimaryColor = (VehicleColor)_random.Next(1, 161);
                    Bike.SecondaryColor = (VehicleColor)_random.Next(1, 161);
                    Bike.EngineRunning = true;
                    Function.Call(Hash.SET_PED_INTO_VEHICLE, Enemy, Bike, -1);
                    Enemy.DrivingStyle = (DrivingStyle)537133612;
                    Enemy.Task.FightAgainstHatedTargets(99999);
                    Enemy.AlwaysKeepTask = true;
                    Function.Call(Hash.SET_PED_COMBAT_ATTRIBUTES, Enemy, 3, false);
                    Enemy.CanBeKnockedOffBike = true;
                    Enemy.DrivingSpeed = 200;
                }
            }
            break;
            case 10: {//MOB
                // The pilot gets weapon index 1 and both gunners get 15, so the crew's weapons are
                // fixed rather than rolled.
                EnemyWeaponIndex = 1;
                GameGlobalNewHostileSpawner(false);
                switch(_random.Next(1, 3)) {
                    case 1:CurrentVehicleHash = unchecked((VehicleHash)(-1660661558)); break;
                    case 2:CurrentVehicleHash = VehicleHash.Buzzard2; break;
                }
                // The helicopter is created 150 units above the pilot, so it starts in the air.
                Vehicle MobHelicopter = World.CreateVehicle(CurrentVehicleHash, Enemy.Position + (Enemy.UpVector*150));
                MobHelicopter.PrimaryColor = (VehicleColor)_random.Next(1, 161);
                MobHelicopter.SecondaryColor = (VehicleColor)_random.Next(1, 161);
                MobHelicopter.EngineRunning = true;
                Function.Call(Hash.SET_PED_INTO_VEHICLE, Enemy, MobHelicopter, -1);
                Enemy.Task.FightAgainstHatedTargets(99999);
                Enemy.AlwaysKeepTask = true;
                Function.Call(Hash.SET_PED_COMBAT_ATTRIBUTES, Enemy, 3, false);
                // Each gunner is a new spawn, so the Enemy settings that follow apply only to that
                // gunner.
                EnemyWeaponIndex = 15;
                GameGlobalNewHostileSpawner(false);
                {
                    // The gunners take seats 1 and 2 and get Accuracy 32, while the pilot stays at
                    // whatever accuracy the spawn gave it.
                    Function.Call(Hash.SET_PED_INTO_VEHICLE, Enemy, MobHelicopter, 1);
                    Enemy.Task.FightAgainstHatedTargets(99999);
                    Enemy.AlwaysKeepTask = true;
                    Enemy.Accuracy = 32;
                    Function.Call(Hash.SET_PED_COMBAT_ATTRIBUTES, Enemy, 3, false);
                }
                EnemyWeaponIndex = 15;
                GameGlobalNewHostileSpawner(false);
                {
                    Function.Call(Hash.SET_PED_INTO_VEHICLE, Enemy, MobHelicopter, 2);
                    Enemy.Task.FightAgainstHatedTargets(99999);
                    Enemy.AlwaysKeepTask = true;
                    Enemy.Accuracy = 32;
                    Function.Call(Hash.SET_PED_COMBAT_ATTRIBUTES, Enemy, 3, false);
                }
            }
            break;
        }
    }
    /// <summary>
    /// Places a fleeing target ped in a car on a street inside the next mission zone and marks it
    /// with a blip, storing the ped in CCEventPED.
    /// </summary>
    private static void GameGlobalSpawnRandomEvent()
    { //RANDOM EVENT
        // CCEventStatus is set to 1 right before the switch, so case 1 is the path taken here.
        CCEventStatus = 1;
        GlobalPlaySound("Bounty");
        switch(CCEventStatus) {
            case 1:
                {
                    Vector3 TreacherousGangStandLocation;
                    RaycastResult WorldRay;
                    do {
                        // Picks a point at a random distance of up to SSmissionZoneScale from the
                        // zone center; for example, a scale of 200 and a roll of 0.25 gives a
                        // radius of 50.
                        TreacherousGangStandLocation = SSmissionNextZoneCenter
                            .Around(SSmissionZoneScale * (float)_random.NextDouble());
                        // The ray starts at height 1500 above that point and is cast downward, so
                        // HitCoords lands on the first surface below it.
                        WorldRay = World.Raycast(new Vector3(TreacherousGangStandLocation.X, TreacherousGangStandLocation.Y, 1500), new Vector3(0, 0, -90),99999, IntersectOptions.Everything);
                    } while(World
                        .GetNextPositionOnStreet(WorldRay.HitCoords).DistanceTo(Game.Player
                            .Character.Position) < 80);
                    // Next(1, 6) yields 1 to 5, so each of the five car models is equally likely.
                    switch(_random.Next(1, 6)) {
                        case 1:CurrentVehicleHash = unchecked((VehicleHash)(-376434238)); break;
                        case 2:CurrentVehicleHash = (VehicleHash)1031562256; break;
                        case 3:CurrentVehicleHash = unchecked((VehicleHash)(-1134706562)); break;
                        case 4:CurrentVehicleHash = (VehicleHash)1939284556; break;
                        case 5:CurrentVehicleHash = unchecked((VehicleHash)(-2120700196)); break;
                    }
                    {
                        // The street position is worked out again from the same hit point, giving
                        // the spot the loop tested.
                        Vehicle CCEventVehicle = World.CreateVehicle(CurrentVehicleHash, World.GetNextPositionOnStreet(WorldRay.HitCoords));
                        CCEventVehicle.PrimaryColor = (VehicleColor)_random.Next(1, 161);
                        CCEventVehicle.SecondaryColor = (VehicleColor)_random.Next(1, 161);
                        CCEventPED = CCEventVehicle.CreatePedOnSeat(VehicleSeat.Driver, unchecked((PedHash)(-730659924)));
                        // The ped is told to flee from the player as soon as it appears.
                        CCEventPED.Task.FleeFrom(Game.Player.Character);
                        UI.Notify("VIP SPAWNED");
                        CCEventPED.AddBlip();
                        CCEventPED.CurrentBlip.Sprite = (BlipSprite)468;
                        CCEventPED.CurrentBlip.Color = (BlipColor)58;
                    }
                }
                break;
        }
    }
    /// <summary>
    /// Adds 100 points for type 1 and 300 for type 2; any other type adds nothing and plays no
    /// sound.
    /// </summary>
    private static void GameGlobalScoreAdder(int ScoreType)
    { //SCORE
        switch(ScoreType) {
            // The sound name ends with the value in GlobalSave[50], so a value of 2 plays
            // Elim2.wav.
            case 1:SScurrentScore += 100;GlobalPlaySound("Elim" + GlobalSave[50]); break;
            case 2:SScurrentScore += 300;GlobalPlaySound("Elim" + GlobalSave[50]); break;
        }
    }
    /// <summary>
    /// Moves the player to a fixed start point and sets up a camera in front of the character,
    /// facing back at it.
    /// </summary>
    private static void GameGlobalStartLocation()
    { //STARTGAME
        Game.Player.Character.Position = new Vector3(-720, -1444, 5);
        // The heading must be set before the camera is created, since its position uses the new
        // ForwardVector: 3.6 units ahead and 1.11 below the character, with its yaw turned 180
        // degrees to face the character, and a field of view of 42.
        Game.Player.Character.Heading = 275;uicam = World.CreateCamera(Game.Player.Character.Position + (Game.Player.Character.ForwardVector*3.6f) -
            (Game.Player.Character.UpVector*1.11f), new Vector3(Game.Player.Character.Rotation.X, Game.Player.Character.Rotation.Y, Game.Player.Character.Rotation.Z - 180), 42);
        uicam.ShakeAmplitude = .1f;
        // Making uicam the rendering camera replaces the gameplay view until some other code
        // changes World.RenderingCamera.
        uicam.IsActive = true;World.RenderingCamera = uicam;
    }
    /// <summary>
    /// Resets the session state on every call and locks player control; the block guarded by
    /// oneshotGroup runs only until oneshotGroup is cleared at the end.
    /// </summary>
    private static void GameGlobalStartupSettings() {
        Game.TimeScale = 1;
        SScurrentSelection = 1;
        SSgameStatus = 0;
        loopvar = 0;
        Game.Player.CanControlCharacter = false;
        if(oneshotGroup) { //Start UI
            // This comes first so that SoundFileLocation is set before any GlobalPlaySound call.
            GlobalUIWakeup();
            // Username is read from the file when it exists and upper-cased; otherwise the current
            // Username is written out, creating the file for the next start.
            if(File.Exists(@".\THEAETIK\ComplexControl\Username.txt")) {
                using(StreamReader sr = new StreamReader(@".\THEAETIK\ComplexControl\Username.txt")) {
                    Username = sr.ReadLine().ToUpper();
                    sr.Close();
                }
            }
            else {
                using(StreamWriter sw = new StreamWriter(@".\THEAETIK\ComplexControl\Username.txt")) {
                    sw.WriteLine(Username);
                    sw.Close();
                }
            }
            GameGlobalLastNameList();
            GameGlobalCodeName();
            GameGlobalSpecialDesc();
            GameGlobalPrimaryList();
            GameGlobalAuxiliaryList();
            GameGlobalVehicleList();
            GameGlobalSaveGameManagementOneShot();
            {
                Model coverModel = new Model();
                // Requests each cover prop model and waits one frame at a time until it has
                // loaded, so these props are in memory before play starts.
                for(int i = 1; i < 13; i++) {
                    switch(i) {
                        case 1:coverModel = "prop_barier_conc_02b"; break;
                        case 2:coverModel = "prop_barier_conc_02c"; break;
                        case 3:coverModel = "prop_jyard_block_01a"; break;
                        case 4:coverModel = "prop_plas_barier_01a"; break;
                        case 5:coverModel = "prop_mb_crate_01a"; break;
                        case 6:coverModel = "prop_mb_crate_01a_set"; break;
                        case 7:coverModel = "prop_mb_crate_01b"; break;
                        case 8:coverModel = "gr_prop_gr_rsply_crate04a"; break;
                        case 9:coverModel = "gr_prop_gr_rsply_crate04b"; break;
                        case 10:coverModel = "prop_mb_cargo_02a"; break;
                        case 11:coverModel = "prop_mb_cargo_03a"; break;
                        case 12:coverModel = "prop_mb_cargo_04a"; break;
                        case 13:coverModel = "prop_mb_cargo_04b"; break;
                    };
                    coverModel.Request(10);
                    while(!coverModel.IsLoaded) Script.Wait(0);
                }
            }
        }
        // When Image2.jpg is present, RoyalAvatarOwned is set and the agent selection and
        // character UI position start at 5 and 3.
        if(File.Exists(@".\THEAETIK\ComplexControl\UI\Titles\Image2.jpg")) { //RA Stuff
            RoyalAvatarOwned = true;SScurrentAgentSelection = 5;CharSelectionUIPOS = 3;
        }
        GameGlobalAgentGearRoll();GlobalRefreshRank();
        if(File.Exists(@".\THEAETIK\ComplexControl\UI\Titles\Image2.jpg")) {
            // The file is read as 13 text lines, one integer each; int.Parse throws if a line
            // holds no integer. SSL_Spec5 gets a leading 0 before its three read values.
            using(StreamReader sF = new StreamReader(@".\THEAETIK\ComplexControl\UI\Titles\Image2.jpg")) {
                SSL_Character.Add(int.Parse(sF.ReadLine()));
                SSL_Name.Add(int.Parse(sF.ReadLine()));
                SSL_CodeName1.Add(int.Parse(sF.ReadLine()));
                SSL_CodeName2.Add(int.Parse(sF.ReadLine()));
                SSL_WeaponPrimary.Add(int.Parse(sF.ReadLine()));
                SSL_WeaponAuxiliary.Add(int.Parse(sF.ReadLine()));
                SSL_Vehicle.Add(int.Parse(sF.ReadLine()));
                SSL_Spec5.Add(0);
                SSL_Spec5.Add(int.Parse(sF.ReadLine()));
                SSL_Spec5.Add(int.Parse(sF.ReadLine()));
                SSL_Spec5.Add(int.Parse(sF.ReadLine()));
                SSL_RAStats.Add(int.Parse(sF.ReadLine()));
                SSL_RAStats.Add(int.Parse(sF.ReadLine()));
                SSL_RAStats.Add(int.Parse(sF.ReadLine()));
                sF.Close();
            }
            // Keeps the higher value in GlobalSave[14]; for example, if SSL_RAStats[2] is 900 and
            // GlobalSave[14] is 700, slots 14 to 20 take the new values. This reads index 5 of the
            // SSL lists, so each needs at least six entries by now.
            if(SSL_RAStats[2] > GlobalSave[14]) {
                GlobalSave[14] = SSL_RAStats[2];
                GlobalSave[15] = SSL_Name[5];
                GlobalSave[16] = SSL_CodeName1[5];
                GlobalSave[17] = SSL_CodeName2[5];
                GlobalSave[18] = SSL_Character[5];
                GlobalSave[19] = SSL_RAStats[0];
                GlobalSave[20] = SSL_RAStats[1];
            }
        }
        else {
            // Three zeros keep SSL_RAStats indexes 0 to 2 readable when there is no file to load.
            SSL_RAStats.Add(0);
            SSL_RAStats.Add(0);
            SSL_RAStats.Add(0);
        }
        // GlobalSave[11] keeps the larger of itself and GlobalSave[2].
        if(GlobalSave[2] > GlobalSave[11]) {
            GlobalSave[11] = GlobalSave[2];
        }
        // Writes GlobalSave[0] to GlobalSave[99] as one line each, so GlobalSave must hold at
        // least 100 entries.
        using(StreamWriter outputFile = new StreamWriter(@".\THEAETIK\ComplexControl\UI\Titles\Image.jpg")) {
            for(int i = 0; i < 100; i++) {
                outputFile.WriteLine(GlobalSave[i]);
            }
            outputFile.Close();
        }
        // Entry 0 is 0, followed by one -1 per special; with SStotalSpecialCount 4 the list
        // becomes 0, -1, -1, -1, -1.
        SSL_SpecialsTime.Add(0);
        for(int i = 0; i < SStotalSpecialCount; i++) {
            SSL_SpecialsTime.Add(-1);
        }
        // Clearing the flag makes later calls skip the first-run block above.
        oneshotGroup = false;
    }
    /// <summary>
    /// Sets protections and limits on the player character, removes the wanted level, and sets how
    /// the relationship groups treat each other.
    /// </summary>
    private static void GameGlobalSettings() {
        Game.Player.Character.IsCollisionProof = true;
        Game.Player.Character.CanFlyThroughWindscreen = false;
        Game.Player.Character.CanRagdoll = true;
        Game.Player.Character.CanSufferCriticalHits = false;
        Game.Player.Character.IsFireProof = true;
        Game.Player.Character.RelationshipGroup = GetHash("PLAYER");
        Function.Call(Hash.SET_PLAYER_MELEE_WEAPON_DAMAGE_MODIFIER, Game.Player, 10f);
        Function.Call(unchecked((Hash)(-49618997800714841L)));
        Function.Call(Hash.SET_PLAYER_MAX_ARMOUR, Game.Player, 75);
        Function.Call((Hash)1738039364168966433L, false);
        Function.Call(unchecked((Hash)(-3141920062164735980L)), Game.Player, true);
        // A maximum wanted level of 0, together with clearing the current one, keeps police
        // pursuit from starting.
        Function.Call(Hash.SET_MAX_WANTED_LEVEL, 0);
        Function.Call(Hash.CLEAR_PLAYER_WANTED_LEVEL, Game.Player);
        Function.Call((Hash)1326417132894082308L, false);
        // Each call sets how the first group treats the second, so every direction needs its own
        // call.
        Function.Call(Hash.SET_RELATIONSHIP_BETWEEN_GROUPS, 1, GetHash("SHARK"), GetHash("SHARK"));
        Function.Call(Hash.SET_RELATIONSHIP_BETWEEN_GROUPS, 1, GetHash("COUGAR"), GetHash("COUGAR"));
        Function.Call(Hash.SET_RELATIONSHIP_BETWEEN_GROUPS, 1, GetHash("PLAYER"), GetHash("PLAYER"));
        Function.Call(Hash.SET_RELATIONSHIP_BETWEEN_GROUPS, 1, GetHash("PLAYER"), GetHash("COP"));
        Function.Call(Hash.SET_RELATIONSHIP_BETWEEN_GROUPS, 5, GetHash("SHARK"), GetHash("PLAYER"));
        Function.Call(Hash.SET_RELATIONSHIP_BETWEEN_GROUPS, 5, GetHash("SHARK"), GetHash("COUGAR"));
        Function.Call(Hash.SET_RELATIONSHIP_BETWEEN_GROUPS, 5, GetHash("COUGAR"), GetHash("SHARK"));
        Function.Call(Hash.SET_RELATIONSHIP_BETWEEN_GROUPS, 5, GetHash("COUGAR"), GetHash("SHARK"));
        Function.Call(Hash.SET_RELATIONSHIP_BETWEEN_GROUPS, 5, GetHash("PLAYER"), GetHash("COUGAR"));
        Function.Call(Hash.SET_RELATIONSHIP_BETWEEN_GROUPS, 5, GetHash("PLAYER"), GetHash("SHARK"));
    }
    /// <summary>
    /// Resolves the sound folder to a full path once, ending in a separator so GlobalPlaySound can
    /// append a file name to it.
    /// </summary>
    private static void GlobalUIWakeup() { //UI FOLDERS
        SoundFileLocation = Path.GetFullPath(@".\THEAETIK\ComplexControl\Sounds\");
    }
    /// <summary>
    /// Plays SoundName.wav from the sound folder, and plays nothing when GlobalSave[53] is 1.
    /// </summary>
    private static void GlobalPlaySound(string SoundName) { //CUSTOM SOUNDS
        if(GlobalSave[53] == 1) { return; } //MUTE CUSTOM SOUNDS
        SoundPlayer CustomSound = new SoundPlayer(SoundFileLocation + SoundName + ".wav");
        // SoundPlayer.Play loads and plays the file without blocking the calling code.
        CustomSound.Play();
    }
    /// <summary>
    /// Turns a name into the game's hash key, used here for relationship group names.
    /// </summary>
    private static int GetHash(string HashName) { //GAME HASH
        return Function.Call<int>(Hash.GET_HASH_KEY, HashName);
    }
}
