/*
 * Shared static helpers for the script. They dress a freemode ped as the player or as a spawned
 * enemy, draw HUD text and timed messages, fire particle effects and place credit cache props in
 * the mission zone. Other helpers release world entities, reset every gameplay field to its
 * starting value and pick an idle animation. All of them read and write static fields of the
 * partial class, so their effects carry between calls: GameGlobalCreateCreditCaches appends to
 * SScreditCacheProps, and GameGlobalResetGameplay later empties and replaces that list. Several
 * methods block in Script.Wait loops while models or particle assets load, so they have to run on
 * the script's own thread.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using GTA;
using GTA.Math;
using GTA.Native;

public partial class ComplexControl : Script
    {
/// <summary>
/// Loads the freemode male or female model, then either swaps the player onto it or spawns it as
/// Enemy at EnemySpawnLoc. It then applies head blend, hair, clothing, props, eye colour and face
/// overlays to that ped. Each clothing pair (MASK/MASK2 and so on) is a drawable index followed by
/// its texture index for one fixed slot. Only when isplayer is true does it also store the vehicle
/// colours and weapon tint in static fields and make the character visible; the method itself never
/// applies those stored values.
/// </summary>
static void GameGlobalPedAppearanceMP(bool isplayer, string CharacterGender, int MASK, int MASK2, int ARMS, int ARMS2, int PANTS, int PANTS2, int SHOES, int SHOES2, int ACCS, int ACCS2, int UNDER, int UNDER2, int ARMOR, int ARMOR2, int TORSO, int TORSO2, int HATS, int HATS2, int GLASSES, int GLASSES2, int EARS, int EARS2, int WRIST, int WRIST2,  int MOTHER, int FATHER, float HEADB, float SKINB, int EYECOLOR, int HAIR, int HAIR2, int HAIRHIGH, int EYEBROWS, int EYEBROWS2, int BEARD, int MAKEUP, int LIPSTICK, int LIPSTICK2, GTA.VehicleColor VCol1, GTA.VehicleColor VCol2, GTA.WeaponTint WTint)
        {
            // Handle 0 is only a placeholder. Both branches of the isplayer check below replace it
            // before any native is called on it.
            Ped pedentity = new Ped(0);

            // SSplayerModel is a static field, so a gender string other than "male" or "female"
            // leaves whatever model the previous call chose.
            switch(CharacterGender)
            {
                case "male":
                    SSplayerModel = new Model( PedHash.FreemodeMale01) ;
                    break;
                case "female":
                    SSplayerModel = new Model( PedHash.FreemodeFemale01);
                    break;
            }

            // The wait loop below runs only for a valid model found in the game archives. It has
            // no timeout, so it blocks until the model loads. An invalid model skips the wait and
            // is used unloaded.
            SSplayerModel.Request(10);
            if (SSplayerModel.IsInCdImage && SSplayerModel.IsValid)
            {
                // Load the model
                while (!SSplayerModel.IsLoaded) Script.Wait(1);
            }



            if (isplayer == true)
            {
                // SET_PLAYER_MODEL replaces the player's ped, so Game.Player.Character has to be
                // read after this call to get the new ped.
                Function.Call(Hash.SET_PLAYER_MODEL, Game.Player, SSplayerModel.Hash);
                pedentity = Game.Player.Character;
            }
            else
            {
                // The spawned ped is also kept in the Enemy field, so the reference outlives this
                // method.
                Enemy = World.CreatePed(SSplayerModel.Hash,EnemySpawnLoc);
                pedentity = Enemy;
            }
            
             // These seeing and hearing ranges are applied to the player's ped as well as to an
             // enemy, because both branches share pedentity.
             Function.Call(Hash.SET_PED_SEEING_RANGE, pedentity, 1.0f);
             Function.Call(Hash.SET_PED_HEARING_RANGE, pedentity, 1.0f);

            // The model is released only after the ped exists. The ped keeps its model, and the
            // request is freed.
            SSplayerModel.MarkAsNoLongerNeeded();

            
            



            //head data assign;                                              [MOTHER], [FATHER],[0],[MOTHER], [FATHER], [0], [HEADB,] [SKINB] [0.0] [false])
            Function.Call(Hash.SET_PED_HEAD_BLEND_DATA, pedentity, MOTHER, FATHER, 0, MOTHER, FATHER, 0, HEADB, SKINB, 0f, false);
            // Component slot 2 is hair, always with texture 0. HAIR2 is the main hair colour and
            // HAIRHIGH the highlight colour.
            Function.Call(Hash.SET_PED_COMPONENT_VARIATION, pedentity, 2, HAIR, 0, -1); 
            Function.Call(Hash.SET_PED_HAIR_COLOR, pedentity, HAIR2, HAIRHIGH);

           

            //other data assign
            Function.Call(Hash.SET_PED_COMPONENT_VARIATION, pedentity, 1, MASK, MASK2, -1);
            // Slots follow the parameter names: 1 mask, 3 arms, 4 pants, 6 shoes, 7 accessories, 8
            // undershirt, 9 armour, 11 torso. Slots 5 and 10 are left as the model's defaults.
            Function.Call(Hash.SET_PED_COMPONENT_VARIATION, pedentity, 3, ARMS, ARMS2, -1);
            Function.Call(Hash.SET_PED_COMPONENT_VARIATION, pedentity, 4, PANTS, PANTS2, -1);
            Function.Call(Hash.SET_PED_COMPONENT_VARIATION, pedentity, 6, SHOES, SHOES2, -1);
            Function.Call(Hash.SET_PED_COMPONENT_VARIATION, pedentity, 7, ACCS, ACCS2, -1);
            Function.Call(Hash.SET_PED_COMPONENT_VARIATION, pedentity, 8, UNDER, UNDER2, -1);
            Function.Call(Hash.SET_PED_COMPONENT_VARIATION, pedentity, 9, ARMOR, ARMOR2, -1);
            Function.Call(Hash.SET_PED_COMPONENT_VARIATION, pedentity, 11, TORSO, TORSO2, -1);
            // Prop anchors 0, 1 and 2 take the hat, glasses and ear items, with the second value
            // of each pair as the texture.
            Function.Call(Hash.SET_PED_PROP_INDEX, pedentity, 0, HATS, HATS2, true);
            Function.Call(Hash.SET_PED_PROP_INDEX, pedentity, 1, GLASSES, GLASSES2, true);
            Function.Call(Hash.SET_PED_PROP_INDEX, pedentity, 2, EARS, EARS2, true);
            Function.Call(Hash.SET_HEAD_BLEND_EYE_COLOR, pedentity, EYECOLOR);
             // Overlay indices 1, 2, 4 and 8 are beard, eyebrows, makeup and lipstick. Each is
             // drawn at full opacity 1f.
             Function.Call(Hash.SET_PED_HEAD_OVERLAY, pedentity, 1, BEARD, 1f); //head overlay assign
            Function.Call(Hash.SET_PED_HEAD_OVERLAY, pedentity, 2, EYEBROWS, 1f);//head overlay assign
            Function.Call(Hash.SET_PED_HEAD_OVERLAY, pedentity, 4, MAKEUP, 1f);//head overlay assign
            Function.Call(Hash.SET_PED_HEAD_OVERLAY, pedentity, 8, LIPSTICK, 1f);//head overlay assign
            // Colour type 1 is used for hair-like overlays and type 2 for lipstick. There is no
            // separate beard colour, so the beard overlay takes EYEBROWS2 as well.
            Function.Call(Hash.SET_PED_HEAD_OVERLAY_COLOR, pedentity, 1, 1, EYEBROWS2, 0);//head overlay assign
            Function.Call(Hash.SET_PED_HEAD_OVERLAY_COLOR, pedentity, 2, 1, EYEBROWS2, 0);//head overlay assign
            Function.Call(Hash.SET_PED_HEAD_OVERLAY_COLOR, pedentity, 8, 2, LIPSTICK2, 0);//head overlay assign


            if (isplayer == true) 
            {
                SSplayerCarCPrimary = VCol1;
                SSplayerCarCSecondary = VCol2;
                wTintIndex = WTint;

                // Leaves the player's new ped visible after the model swap.
                Game.Player.Character.IsVisible = true;
            }

        }


        /// <summary>
        /// Draws one line of text for the current frame only, so a caller must repeat it every tick
        /// to keep it on screen. Positions and scale are screen fractions, for example posX 0.5
        /// with centerText true centres the text horizontally. The style natives must come before
        /// the BEGIN/ADD/END sequence because that sequence consumes the pending style.
        /// </summary>
        static void GameGlobalDrawUIText(string textMessage, float posX, float posY, float scaleX, float scaleY, bool centerText = false, int fontType = 4)
        {
            Function.Call(Hash.SET_TEXT_FONT, fontType);
            Function.Call(Hash.SET_TEXT_SCALE, scaleX, scaleY);
            // A wrap range of 0.0 to 1.0 lets the text run across the full screen width before it
            // breaks.
            Function.Call(Hash.SET_TEXT_WRAP, 0.0, 1.0);
            Function.Call(Hash.SET_TEXT_CENTRE, centerText);
            // Adds a 1-pixel black edge at alpha 205 around the glyphs.
            Function.Call(Hash.SET_TEXT_EDGE, 1, 0, 0, 0, 205);
            // The "STRING" label plus a player-name substring passes textMessage through as
            // literal text.
            Function.Call(Hash.BEGIN_TEXT_COMMAND_DISPLAY_TEXT, "STRING");
            Function.Call(Hash.ADD_TEXT_COMPONENT_SUBSTRING_PLAYER_NAME, textMessage);
            Function.Call(Hash.END_TEXT_COMMAND_DISPLAY_TEXT,  posX,  posY);
        }

        static void GameGlobalMessage(string textMessage)
        {
            //shown by OnTick_UI while the display time runs down
            SSmessage = textMessage;
            // A new call replaces any message that is still showing and restarts the full 120
            // display time.
            SSmessageDisplayTime = 120f;
        }

        static void GameGlobalActiveStatus(string statusText, int specialIndex)
        {
            //drawn above the special's slot of the HUD
            float[] slotPosX = { 0f, 0.855f, 0.904f, 0.954f };
            // specialIndex must be present in SSL_Specials. Otherwise IndexOf returns -1 and the
            // array lookup throws. Example: SSL_Specials {4, 9, 2, 7} with specialIndex 2 gives
            // IndexOf 2, so x is 0.904. List positions 1 to 3 map to the three HUD slots, and
            // position 0 maps to x 0.
            GameGlobalDrawUIText(statusText, slotPosX[SSL_Specials.IndexOf(specialIndex)], 0.81f, 0.3f, 0.3f, true, 4);
        }

        /// <summary>
        /// Every effect comes from the same asset, so ptfxName only selects which effect starts and
        /// where it starts. The asset request blocks until the asset loads. An unmatched name still
        /// loads the asset but starts nothing.
        /// </summary>
        static void GameGlobalStartPTFX(string ptfxName)
        {
            Function.Call(Hash.REQUEST_NAMED_PTFX_ASSET, "scr_rcbarry2");
            while (!Function.Call<bool>(Hash.HAS_NAMED_PTFX_ASSET_LOADED, "scr_rcbarry2")) Script.Wait(0);
            // This selects the asset for the very next particle call only, so it must stay
            // directly before the switch's START call.
            Function.Call(Hash._SET_PTFX_ASSET_NEXT_CALL, "scr_rcbarry2");

            switch (ptfxName)
            {
                case "Teleport":
                    // The -0.5 z offset puts the effect below the player's origin. The vehicle
                    // variant plays at scale 2.0 on SSplayerCar.
                    Function.Call(Hash.START_PARTICLE_FX_NON_LOOPED_ON_ENTITY, "scr_clown_appears", Game.Player.Character, 0f, 0f, -0.5f, 0f, 0f, 0f, 1.0f, false, false, false);
                    break;
                case "TeleportVehicle":
                    Function.Call(Hash.START_PARTICLE_FX_NON_LOOPED_ON_ENTITY, "scr_clown_appears", SSplayerCar, 0f, 0f, 0f, 0f, 0f, 0f, 2.0f, false, false, false);
                    break;
                case "Clean":
                    Function.Call(Hash.START_PARTICLE_FX_NON_LOOPED_ON_ENTITY, "scr_clown_death", Game.Player.Character, 0f, 0f, 0f, 0f, 0f, 0f, 0.6f, false, false, false);
                    break;
                case "TargetedPed":
                    Function.Call(Hash.START_PARTICLE_FX_NON_LOOPED_ON_ENTITY, "scr_clown_appears", TargetedPed, 0f, 0f, 0f, 0f, 0f, 0f, 0.8f, false, false, false);
                    break;
                case "E-Nova":
                    // Plays at the world point held in ENova, not on an entity, so ENova must be
                    // set before this case runs.
                    Function.Call(Hash.START_PARTICLE_FX_NON_LOOPED_AT_COORD, "scr_clown_bul", ENova.X, ENova.Y, ENova.Z, 0f, 0f, 0f, 1.0f, false, false, false);
                    break;
                case "Test":
                    Function.Call(Hash.START_PARTICLE_FX_NON_LOOPED_AT_COORD, "scr_exp_clown", Game.Player.Character.Position.X, Game.Player.Character.Position.Y, Game.Player.Character.Position.Z, 0f, 0f, 0f, 2.0f, false, false, false);
                    break;
            }
        }

        static void GameGlobalCreateObjectiveBlip(string Name)
        {

        }

        /// <summary>
        /// Places one credit cache prop at a random ground point in the mission zone and registers
        /// it with a short-range blip. Each attempt picks a point, raycasts down to find the
        /// ground, and spawns the prop there. It retries until the prop is more than 50 units from
        /// the player and more than 70 from DestCrateLoc. There is no attempt limit, so a zone too
        /// small to meet both distances keeps the loop running.
        /// </summary>
        static void GameGlobalCreateCreditCaches()
        {
            Vector3 TargetPOS;
            RaycastResult raycast;
            Model model;
            Prop credcache;

      

            while (true)
            {
                //pick a spot around zone center, then shoot an invisible raycast downwards.
                TargetPOS = SSmissionZoneCenter.Around(_random.Next(0, (int)SSmissionZoneScale));
                // The radius is an integer from 0 up to the scale minus one. With
                // SSmissionZoneScale at its reset value of 260, the point lies 0 to 259 units from
                // the centre. The ray starts at height 1500 and is cast straight down.
                raycast = World.Raycast(new Vector3(TargetPOS.X, TargetPOS.Y, 1500), new Vector3(0, 0, -90), 99999, IntersectOptions.Everything);

                //create the actual cache
                model = new Model("ex_prop_adv_case_sm_03");
                // The model is requested on every attempt, but the load wait returns immediately
                // once the model is already loaded.
                model.Request(10);
                while (!model.IsLoaded) Script.Wait(0);

                // The prop is created 1 unit above the ray's hit point.
                credcache = World.CreateProp(model, new Vector3(raycast.HitCoords.X, raycast.HitCoords.Y, raycast.HitCoords.Z + 1.0f) ,false , false);

                //check its not too close to player or destination, if so delete it and restart.

                if (credcache.IsInRangeOf(Game.Player.Character.Position, 50f) || credcache.IsInRangeOf(DestCrateLoc, 70f))
                {
                    // The rejected prop is deleted before retrying, so each failed attempt leaves
                    // nothing behind in the world.
                    credcache.Delete();
                    continue;
                }

                break;
            }

            model.MarkAsNoLongerNeeded();
            credcache.ApplyForce(new Vector3(0, 0, 0), new Vector3(0, 0, 0), ForceType.MinForce);
            credcache.Health = 30; //'legacy
            credcache.AddBlip();
            credcache.CurrentBlip.Sprite = BlipSprite.IncomingCall;
            credcache.CurrentBlip.Scale = 0.8f;
            // A short-range blip shows on the minimap only when the player is near the cache.
            credcache.CurrentBlip.IsShortRange = true;
            // The list keeps every cache placed since the last GameGlobalResetGameplay, which
            // empties it.
            SScreditCacheProps.Add(credcache);

            
            
        }


        /// <summary>
        /// Hands every vehicle, ped and prop back to the game so it may despawn them, and removes
        /// all active blips. Props within 2 units of the player are first detached and moved to the
        /// world origin. The final pass over all props marks them as no longer needed again.
        /// </summary>
        static void GameGlobalGenericCleanup()
        {
            foreach (Vehicle p in World.GetAllVehicles())
            {
                p.MarkAsNoLongerNeeded();
            }

            foreach (Ped p in World.GetAllPeds())
            {
                p.MarkAsNoLongerNeeded();
            }

            foreach (Blip p in World.GetActiveBlips())
            {
                p.Remove();
            }

            foreach (Prop p in World.GetNearbyProps(Game.Player.Character.Position, 2))
            {
                p.Detach();
                p.Position = new Vector3(0, 0, 0);
                p.MarkAsNoLongerNeeded();
            }

            foreach (Prop p in World.GetAllProps())
            {
                p.MarkAsNoLongerNeeded();
            }
        }

        /// <summary>
        /// Returns every gameplay field to its start-of-run value. Each list is cleared before
        /// being replaced, so any other code still holding the old instance sees it empty rather
        /// than stale. Entity fields are only set to null here; the entities themselves are not
        /// deleted by this method.
        /// </summary>
        static void GameGlobalResetGameplay()
        {
            SSEnemyGroup.Clear(); SSEnemyGroup = new List<Ped>();
            SSEnemyVehicleGroup.Clear(); SSEnemyVehicleGroup = new List<Vehicle>();
            SSenemyDriversGroup.Clear(); SSenemyDriversGroup = new List<Ped>();
            SSzoneVEC3Group.Clear(); SSzoneVEC3Group = new List<Vector3>();
            SSL_SpecialsTime.Clear(); SSL_SpecialsTime = new List<float>();
            CompanionGroup.Clear(); CompanionGroup = new List<Ped>();
            SSL_Vehicle.Clear(); SSL_Vehicle = new List<int>();
            SSL_Spec1.Clear(); SSL_Spec1 = new List<int>();
            SSL_Spec2.Clear(); SSL_Spec2 = new List<int>();
            SSL_Spec3.Clear(); SSL_Spec3 = new List<int>();
            SSL_Spec4.Clear(); SSL_Spec4 = new List<int>();
            SSL_Spec5.Clear(); SSL_Spec5 = new List<int>();
            SSL_Specials.Clear(); SSL_Specials = new List<int>();
            SSL_Character.Clear(); SSL_Character = new List<int>();
            SSL_Name.Clear(); SSL_Name = new List<int>();
            SSL_WeaponPrimary.Clear(); SSL_WeaponPrimary = new List<int>();
            SSL_WeaponAuxiliary.Clear(); SSL_WeaponAuxiliary = new List<int>();
            SSL_CodeName1.Clear(); SSL_CodeName1 = new List<int>();
            SSL_CodeName2.Clear(); SSL_CodeName2 = new List<int>();
            SSL_Elims.Clear(); SSL_Elims = new List<int>();
            SSL_Wins.Clear(); SSL_Wins = new List<int>();
            SSL_TeamApparences.Clear(); SSL_TeamApparences = new List<int>();
            SSL_RAStats.Clear(); SSL_RAStats = new List<int>();
            SSeventDirectorTimers.Clear(); SSeventDirectorTimers = new List<float>();
            SScreditCacheProps.Clear(); SScreditCacheProps = new List<Prop>();
            SSEnemyAmbientGroup.Clear(); SSEnemyAmbientGroup = new List<Ped>();
            SSEnemyGroupRoadkillDrivers.Clear(); SSEnemyGroupRoadkillDrivers = new List<Ped>();
            SSterroristProbability.Clear(); SSterroristProbability = new List<int>();
            SSupgradeMasterList.Clear(); SSupgradeMasterList = new List<int>();

            // Restores normal game speed in case a slow-motion effect was active.
            Game.TimeScale = 1.0f;
            // The zone starts as zone 1, step 1, at scale 260. That scale also sets the credit
            // cache placement radius.
            SSmissionZoneCount = 1;
            SSmissionZoneStep = 1;
            SSmissionZoneScale = 260f;
            SSmissionZoneCreationDelay = 10800f;
            SSmissionTimeOutOfZone = 600f;
            SSmissionEndCounter = 0f;
            SScurrentScore = 0;
            SSplayerKillCount = 0;
            SSenergyCooldown = 480f;
            TradeValue = 0;
            DataPropTime = 0;
            WeaponIsPrimary = false;
            BlinkAIIgnore = 0;
            // The contestant count starts at 80.
            SScontestantsLeft = 80;
            SSmissionDifficulty = 1;
            SSspecialScoreGoal = 150;
            QIndex = 0;
            SSmissionTimer = 0.0f;
            SSenergyChargesAvailable = 3;
            SSenergyCooldown = 360f;
            SSspecialScore = 0;
            SSplayerWeaponPrimary.Delete();
            SSscanBlipScaler = 0.0f;
            SShostileScanCounter = 0.0f;
            SShostileScanCounter_RNG = 60.0f;
            SSagentkitMessageTimer = 0;
            SSmessageDisplayTime = 0f;
            BaseTimeOutOfZone = 600;
            SScurrentSelection = 1;
            SScurrentAgentSelection = 1;
            CharSelectionUIPOS = 1;
            SSsubMenuActive = false;
            SScurrentVehicleSelection = 1;
            SpecialInfoScreen = false;
            RoyalAvatarPurchasedStatus = 0;
            RoyalAvatarOwned = false;
            SSkillStreakTimer = 0;
            SSkillStreakCounter = 0;
            SSkillStreakRoundScoreGains = 0;
            SSrankScoreGains = 0;
            SSkillStreakScoreGains = 0;
            SSkillStreakGainsShowTime = 0;
            prophet_shieldtimer = 0;
            predatormarker_time = 0;
            // Dropping these references leaves the game entities in the world.
            // GameGlobalGenericCleanup is what releases them.
            TargetedPed = null;
            Hydra = null;
            Havok = null;
            Valkyrie = null;
            Hazard = null;
            KninePed1 = null;
            KninePed2 = null;
            ScavengerArmour = null;
            Arrested = null;
            CreateCrate = null;
            HaywireVeh = null;
            HavokPilot = null;
            WingmanPed = null;
            AirVehicleActive = false;
            chaos_available = false;
            OutOfZoneAllowedTime = 600;
            mantra_available = false;
            prestige_active = false;
            valor_available = false;
            scavenger_available = false;
            commando_available = false;
            ScavengerATime = 0;
            wingman_available = false;
            enova_delay = 0;
            shield_active = false;
            deepimpact_chance = 4;
            starforce_available = false;
            sentinel_available = false;
            blinkhunter_available = false;
            gatecrasher_available = false;
            amplifier_time = 0;
            AirVehicleTimer = 0;
            titan_available = false;
            knine_available = false;
            TEKPHOBIA_JustBlinked = false;
            haywire_explosioncountdown = 0;
            weaponlock_timer = 0;
            enova_available = false;
            fear_available = false;
            union_available = false;
            shaman_available = false;
            prophet_available = false;
            prophetShieldActive = false;
            CCEventStatus = 0;
            CCEventPED = null;
            AgentClean = true;
            SoundAllowed = true;
            Spec01 = 0;
            Spec02 = 0;
            Spec03 = 0;
            SSmissionWins = 0;
            SSEnemySpawned = 0;
            SStollCount = 0;
            // With SScurrentMissionActive at 0, GameGlobalMissionMessage shows no notification
            // until a mission number from 1 to 3 is set.
            SSmissionStatus = -1;
            SScurrentMissionActive = 0;



        }

        static void GameGlobalMissionMessage()
        {
                        
            Function.Call((Hash)1676196205975159618, 40, 40, 255, 255);
            // Only mission numbers 1 to 3 produce a notification; any other value shows nothing.
            switch (SScurrentMissionActive)
            {
                case 1:
                    UI.Notify("DIFFUSER MISSION", true);
                    break;
                case 2:
                    UI.Notify("DEAL BREAK MISSION", true);
                    break;
                case 3:
                    UI.Notify("STRONGHOLD MISSION", true);
                    break;
            }
        }

        /// <summary>
        /// Clears props within 1 unit of the player, then starts a random looping idle animation
        /// that suits the player's model. The animation runs until another task replaces it.
        /// </summary>
        static void GameGlobalCharacterAnimations()
        {

            foreach (Prop a in World.GetNearbyProps(Game.Player.Character.Position, 1.0f))
            {
                a.Delete();
            }






            int z;
            while (true)
            {
                Wait(1);
                // Next(1, 23) yields 1 to 22. A female model rejects 1 to 6 and a male model
                // rejects 14 to 22, so males get 1 to 13 and females 7 to 22. Any other model
                // accepts every draw. Example: a male draw of 17 retries, and a draw of 9 is kept.
                // Wait(1) yields to the game between attempts.
                z = _random.Next(1, 23);
                if (z <= 6 && Game.Player.Character.Model == PedHash.FreemodeFemale01)
                {
                    continue;
                }
                if (z >= 14 && Game.Player.Character.Model == PedHash.FreemodeMale01)
                {
                    continue;
                }
                break;
            }

            // Cases 1 to 6 are reachable only by the male model, 14 to 22 only by the female
            // model, and 7 to 13 by both. Each animation uses blend-in 8, blend-out -8 and
            // duration -1 with the Loop flag, so it repeats indefinitely.
            switch (z)
            {
                case 1:
                    Game.Player.Character.Task.PlayAnimation("missexile3@trevor_idle@base", "base", 8.0f, -8.0f, -1, AnimationFlags.Loop, 1f);
                    break;
                case 2:
                    Game.Player.Character.Task.PlayAnimation("amb@code_human_police_investigate@base", "base", 8.0f, -8.0f, -1, AnimationFlags.Loop, 1f);
                    break;
                case 3:
                    Game.Player.Character.Task.PlayAnimation("amb@code_human_police_investigate@idle_a", "idle_b", 8.0f, -8.0f, -1, AnimationFlags.Loop, 1f);
                    break;
                case 4:
                    Game.Player.Character.Task.PlayAnimation("move_p_m_two_idles@generic", "fidget_rub_face", 8.0f, -8.0f, -1, AnimationFlags.Loop, 1f);
                    break;
                case 5:
                    Game.Player.Character.Task.PlayAnimation("amb@world_human_guard_patrol@male@idle_a", "idle_a", 8.0f, -8.0f, -1, AnimationFlags.Loop, 1f);
                    break;
                case 6:
                    Game.Player.Character.Task.PlayAnimation("special_ped@andy_moon@michael_1@michael_1a", "andy_ig_2_whenwillistrike_0", 8.0f, -8.0f, -1, AnimationFlags.Loop, 1f);
                    break;
                case 7:
                    Game.Player.Character.Task.PlayAnimation("misscarsteal1leadin", "devon_idle_02", 8.0f, -8.0f, -1, AnimationFlags.Loop, 1f);
                    break;
                case 8:
                    Game.Player.Character.Task.PlayAnimation("amb@world_human_hang_out_street@male_b@base", "base", 8.0f, -8.0f, -1, AnimationFlags.Loop, 1f);
                    break;
                case 9:
                    Game.Player.Character.Task.PlayAnimation("missfbi2", "franklin_sniper_crouch", 8.0f, -8.0f, -1, AnimationFlags.Loop, 1f);
                    break;
                case 10:
                    Game.Player.Character.Task.PlayAnimation("missheistdockssetup1ig_10@idle_a", "talk_pipe_a_worker1", 8.0f, -8.0f, -1, AnimationFlags.Loop, 1f);
                    break;
                case 11:
                    Game.Player.Character.Task.PlayAnimation("missfbi3_steve_phone", "steve_phone_idle_a", 8.0f, -8.0f, -1, AnimationFlags.Loop, 1f);
                    break;
                case 12:
                    Game.Player.Character.Task.PlayAnimation("amb@world_human_hang_out_street@male_a@base", "base", 8.0f, -8.0f, -1, AnimationFlags.Loop, 1f);
                    break;
                case 13:
                    Game.Player.Character.Task.PlayAnimation("move_p_m_one_idles@generic", "fidget_rub_hands", 8.0f, -8.0f, -1, AnimationFlags.Loop, 1f);
                    break;
                case 14:
                    Game.Player.Character.Task.PlayAnimation("amb@world_human_hang_out_street@female_arm_side@base", "base", 8.0f, -8.0f, -1, AnimationFlags.Loop, 1f);
                    break;
                case 15:
                    Game.Player.Character.Task.PlayAnimation("amb@world_human_hang_out_street@female_hold_arm@base", "base", 8.0f, -8.0f, -1, AnimationFlags.Loop, 1f);
                    break;
                case 16:
                    Game.Player.Character.Task.PlayAnimation("amb@world_human_stand_impatient@female@no_sign@base", "base", 8.0f, -8.0f, -1, AnimationFlags.Loop, 1f);
                    break;
                case 17:
                    Game.Player.Character.Task.PlayAnimation("misshair_shop@hair_dressers", "keeper_base", 8.0f, -8.0f, -1, AnimationFlags.Loop, 1f);
                    break;
                case 18:
                    Game.Player.Character.Task.PlayAnimation("amb@world_human_window_shop@female@base", "base", 8.0f, -8.0f, -1, AnimationFlags.Loop, 1f);
                    break;
                case 19:
                    Game.Player.Character.Task.PlayAnimation("misscarsteal1leadinout@i_fought_the_law", "leadin_loop_molly", 8.0f, -8.0f, -1, AnimationFlags.Loop, 1f);
                    break;
                case 20:
                    Game.Player.Character.Task.PlayAnimation("switch@michael@prostitute", "base_hooker", 8.0f, -8.0f, -1, AnimationFlags.Loop, 1f);
                    break;
                case 21:
                    Game.Player.Character.Task.PlayAnimation("misscarsteal1leadin", "molly_idle_01", 8.0f, -8.0f, -1, AnimationFlags.Loop, 1f);
                    break;
                case 22:
                    Game.Player.Character.Task.PlayAnimation("amb@world_human_hang_out_street@female_arms_crossed@base", "base", 8.0f, -8.0f, -1, AnimationFlags.Loop, 1f);
                    break;
            }

           
        }

    }
