/*
 * Sets up a mission run and a set of AI helpers, all through static fields shared with the rest of
 * the partial class. GameGlobalPreGameConfigs tunes difficulty, queues director timers, rolls two
 * team appearances and turns on features or spawns companions for each special ID found in
 * SSL_Specials. GameGlobalVehicleLibrary swaps the agent's personal vehicle for a freshly built
 * one, and the weather routine randomises weather and clock. The remaining helpers spawn props,
 * move or pacify hostiles, and add allies to CompanionGroup. The special 43 branch seats a ped in
 * SSplayerCar, so a vehicle must already be spawned when that special is present.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using GTA;
using GTA.Math;
using GTA.Native;
using System.Linq;
using Control = GTA.Control;

public partial class ComplexControl : Script
{       

//////////////////////////////////////////
//////// SOME START MISSION STUFF ////////
//////////////////////////////////////////

private static void GameGlobalPreGameConfigs()
{
	// Rank 1 gets a 0.25 AI damage modifier and any other rank gets 0.35, applied after a reset to
	// the default.
	Function.Call(Hash.RESET_AI_WEAPON_DAMAGE_MODIFIER);
	if (SSplayerCurrentRank == 1)
	{
		Function.Call(Hash.SET_AI_WEAPON_DAMAGE_MODIFIER, 0.25f);
	}
	else 
	{
		Function.Call(Hash.SET_AI_WEAPON_DAMAGE_MODIFIER, 0.35f);
	}
	SShpRegenMULT = 0.5f;
	SSenergyrechargeMULT = 0.5f;
	// Blink reach works out to 1.5 while regen and recharge are halved.
	SSblinkReachMULT = 0.5f + 1.0f;
	// These four timers are appended, not replaced, so a second call without clearing the list
	// leaves eight entries.
	SSeventDirectorTimers.Add(180);
	SSeventDirectorTimers.Add(180);
	SSeventDirectorTimers.Add(SSmissionZoneCreationDelay);
	SSeventDirectorTimers.Add(120);
		
	// Picks two distinct appearance IDs from 1 to SStotalAvatarCount (Next excludes its upper
	// bound, hence the +1), rejecting any already taken or equal to the current agent's character.
	// With an empty list this needs at least three IDs, or the retry loop cannot end.
	for (int TeamApparencesIterator = 0; TeamApparencesIterator < 2; TeamApparencesIterator++)
	{
		int rollTeamApparence;
		do
		{
			rollTeamApparence = _random.Next(1, SStotalAvatarCount + 1);
		}
		while (SSL_TeamApparences.Contains(rollTeamApparence) || rollTeamApparence == SSL_Character[SScurrentAgentSelection]);

		SSL_TeamApparences.Add(rollTeamApparence);
	}

	// Special 22 sets both the allowed and the base out-of-zone time to 1200, so any later reset
	// to the base keeps the longer value.
	if (SSL_Specials.Contains(22))
	{
		OutOfZoneAllowedTime = 1200;
		BaseTimeOutOfZone = 1200;
	}
	
	// Each special check below only turns its feature on; this method never sets a flag back to
	// false.
	if (SSL_Specials.Contains(17))
	{
		chaos_available = true;
	}
			
	if (SSL_Specials.Contains(36))
	{
		valor_available = true;
	}
	
	if (SSL_Specials.Contains(38))
	{
		deepimpact_chance = 7;
	}
		
	if (SSL_Specials.Contains(41))
	{
		scavenger_available = true;
	}
		
	if (SSL_Specials.Contains(42))
	{
		blinkhunter_available = true;
	}
	
	if (SSL_Specials.Contains(46))
	{
		// Special 46 records the player's position at setup time, not at the moment the recall is
		// used.
		RecallLOC = Game.Player.Character.Position;
	}
	
	if (SSL_Specials.Contains(48))
	{
		prestige_active = true;
	}
		
	if (SSL_Specials.Contains(30))
	{
		mantra_available = true;
	}
		
	if (SSL_Specials.Contains(2))
	{
		starforce_available = true;
	}
		
	if (SSL_Specials.Contains(40))
	{
		gatecrasher_available = true;
	}
		
	if (SSL_Specials.Contains(49))
	{
		sentinel_available = true;
	}
		
	if (SSL_Specials.Contains(37))
	{
		titan_available = true;
	}
	
	if (SSL_Specials.Contains(7))
	{
		union_available = true;
	}
	
	if (SSL_Specials.Contains(44))
	{
		enova_available = true;
	}
		
	if (SSL_Specials.Contains(1))
	{
		commando_available = true;
	}
	
	if (SSL_Specials.Contains(13))
	{
		shaman_available = true;
	}
	
	if (SSL_Specials.Contains(45))
	{
		prophet_available = true;
	}
		
	if (SSL_Specials.Contains(23))
	{
			
		// The two companions spawn one unit to either side of the player, and subtracting
		// HeightAboveGround drops each onto the ground.
		KninePed1 = World.CreatePed(PedHash.Husky, Game.Player.Character.Position - Game.Player.Character.RightVector * 1);
		KninePed1.Position -= new Vector3(0, 0, KninePed1.HeightAboveGround);
		// Joining the PLAYER relationship group makes the dogs side with the player and fight
		// whatever that group hates.
		Function.Call(Hash.SET_PED_RELATIONSHIP_GROUP_HASH, KninePed1.Handle, GetHash("PLAYER"));
		KninePed1.Task.FightAgainstHatedTargets(999999);
		KninePed1.CanRagdoll = false;
		KninePed1.AlwaysKeepTask = true;
		KninePed1.IsInvincible = true;
		CompanionGroup.Add(KninePed1);
		
		KninePed2 = World.CreatePed(PedHash.Husky, Game.Player.Character.Position + Game.Player.Character.RightVector * 1);
		KninePed2.Position -= new Vector3(0, 0, KninePed2.HeightAboveGround);
		Function.Call(Hash.SET_PED_RELATIONSHIP_GROUP_HASH, KninePed2.Handle, GetHash("PLAYER"));
		KninePed2.Task.FightAgainstHatedTargets(999999);
		KninePed2.CanRagdoll = false;
		KninePed2.AlwaysKeepTask = true;
		KninePed2.IsInvincible = true;
		CompanionGroup.Add(KninePed2);
		knine_available = true;
	}
		
	if (SSL_Specials.Contains(43))
	{
		// Needs SSplayerCar to hold a spawned vehicle, since the wingman is created in its
		// passenger seat.
		WingmanPed = SSplayerCar.CreateRandomPedOnSeat(VehicleSeat.Passenger);
		WingmanPed.CanBeShotInVehicle = false;
		WingmanPed.IsInvincible = true;
		WingmanPed.Weapons.Give(WeaponHash.MicroSMG, 99999, true, true);
		WingmanPed.RelationshipGroup = GetHash("PLAYER");
		Function.Call(Hash.SET_PED_COMBAT_ATTRIBUTES, WingmanPed, 3, false);
		WingmanPed.Task.FightAgainstHatedTargets(9999);
		WingmanPed.AlwaysKeepTask = true;
		CompanionGroup.Add(WingmanPed);
		wingman_available = true;
	}
	
	// MaxHealth is raised first so that setting Health to 200 is not held down by a lower maximum.
	Game.Player.Character.MaxHealth = 200;
	Game.Player.Character.Health = 200;
}

// WEATHER CONTROL
private static void GameGlobalWeatherControl()
{
	// Hour is 7 to 17, because Next excludes its upper bound.
	int rollTime = _random.Next(7, 18);	
	Script.Wait(5);
	Script.Wait(5);
	// Values run from 1 to 8, and cases 1 to 3 all give fog, so fog has a 3 in 8 chance and each
	// other weather 1 in 8.
	switch (_random.Next(1, 9))
	{
		case 1:
		case 2:
		case 3: World.Weather = Weather.Foggy; break;
		case 4: World.Weather = Weather.Overcast; break;
		case 5: World.Weather = Weather.Smog; break;
		case 6: World.Weather = Weather.Clouds; break;
		case 7: World.Weather = Weather.ExtraSunny; break;
		case 8: World.Weather = Weather.Clearing; break;
	}
			
	// Minutes come out from 1 to 60.
	int rollMinutes = _random.Next(1, 61);
	Function.Call(Hash.SET_CLOCK_TIME, rollTime, rollMinutes, 0);
	Function.Call((Hash)0x643E26EA6E024D92, 0.0f);
}

//GAME CONTROL - LIBRARY AND VEHICLES
private static void GameGlobalVehicleLibrary(int creationMode)
{
	// Deleting the previous car keeps only one personal vehicle; SSplayerCarExist is set again
	// once the new car is built.
	if (SSplayerCarExist == true)
	{
		SSplayerCar.Delete();
	}
			
	int spoilerMod = -1;
	int roofMod = -1;
	int frontBumperMod = -1;
	int rearBumperMod = -1;
	int fenderMod = -1;
	int agentVehicle = SSL_Vehicle[SScurrentAgentSelection];
		
	// For agent slots 1 to 4, a 16 in that slot's spec list replaces the default vehicle with ID
	// 1000; any other slot keeps its SSL_Vehicle entry.
	switch (SScurrentAgentSelection)
		{
			case 1:
				if (SSL_Spec1.Contains(16)) { agentVehicle = 1000; }
				break;
				
			case 2:
				if (SSL_Spec2.Contains(16)) { agentVehicle = 1000; }
				break;
				
			case 3:
				if (SSL_Spec3.Contains(16)) { agentVehicle = 1000; }
				break;
				
			case 4:
				if (SSL_Spec4.Contains(16)) { agentVehicle = 1000; }
				break;
				
			default:			
				break;
		}	
		
		// Maps the vehicle ID to a model and, for some IDs, a mod index. Mod variables left at -1
		// ask for the stock part, and an ID with no case leaves SSvehicleCurrent holding its
		// previous model.
		switch (agentVehicle)
		{
			case 1:
			{
				SSvehicleCurrent = (VehicleHash)2123327359;
			}
			break;
			case 2:
			{
				SSvehicleCurrent = (VehicleHash)234062309;
			}
			break;
			case 3:
			{
				SSvehicleCurrent = (VehicleHash)1426219628;
			}
			break;
			case 4:
			{
				SSvehicleCurrent = (VehicleHash)1663218586;
			}
			break;
			case 5:
			{
				SSvehicleCurrent = unchecked((VehicleHash)(-1216765807));
			}
			break;
			case 6:
			{
				SSvehicleCurrent = unchecked((VehicleHash)(-1311154784));
				spoilerMod = 0;
			}
			break;
			case 7:
			{
				SSvehicleCurrent = unchecked((VehicleHash)(-1291952903));
			}
			break;
			case 8:
			{
				SSvehicleCurrent = (VehicleHash)408192225;
				spoilerMod = 1;
			}
			break;
			case 9:
			{
				SSvehicleCurrent = unchecked((VehicleHash)(-1829802492));
			}
			break;
			case 10:
			{
				SSvehicleCurrent = (VehicleHash)1987142870;
				spoilerMod = 0;
			}
			break;
			case 11:
			{
				SSvehicleCurrent = unchecked((VehicleHash)(-1403128555));
				spoilerMod = 2;
			}
			break;
			case 12:
			{
				SSvehicleCurrent = (VehicleHash)384071873;
				roofMod = 0;
			}
			break;
			case 13:
			{
				SSvehicleCurrent = (VehicleHash)272929391;
				roofMod = 0;
			}
			break;
			case 14:
			{
				SSvehicleCurrent = (VehicleHash)819197656;
				spoilerMod = 0;
			}
			break;
			case 15:
			{
				SSvehicleCurrent = (VehicleHash)1093792632;
				spoilerMod = 0;
			}	
			break;
			case 16:
			{
				SSvehicleCurrent = (VehicleHash)917809321;
				frontBumperMod = 4;
			}
			break;
			case 17:
			{
				SSvehicleCurrent = unchecked((VehicleHash)(-1995326987));
				frontBumperMod = 4;
			}
			break;
			case 18:
			{
				SSvehicleCurrent = (VehicleHash)1234311532;
			}
			break;
			case 19:
			{
				SSvehicleCurrent = unchecked((VehicleHash)(-2022483795));
			}
			break;
			case 20:
			{
				SSvehicleCurrent = unchecked((VehicleHash)(-591610296));
			}
			break;
			case 21:
			{
				SSvehicleCurrent = (VehicleHash)1939284556;
				roofMod = 0;
			}
			break;
			case 22:
			{
				SSvehicleCurrent = (VehicleHash)1352136073;
			}
			break;
			case 23:
			{
				SSvehicleCurrent = unchecked((VehicleHash)(-1757836725));
			}
			break;
			case 24:
			{
				SSvehicleCurrent = unchecked((VehicleHash)(-482719877));
			}
			break;
			case 25:
			{
				SSvehicleCurrent = (VehicleHash)2072687711;
			}
			break;
			case 26:
			{
				SSvehicleCurrent = (VehicleHash)719660200;
			}
			break;
			case 27:
			{
				SSvehicleCurrent= unchecked((VehicleHash)(-1696146015));
			}
			break;
			case 28:
			{
				SSvehicleCurrent = (VehicleHash)1886268224;
			}
			break;
			case 29:
			{
				SSvehicleCurrent = unchecked((VehicleHash)(-1622444098));
			}
			break;
			case 30:
			{
				SSvehicleCurrent= (VehicleHash)108773431;
			}
			break;
			case 31:
			{
				SSvehicleCurrent = unchecked((VehicleHash)(-1297672541));
				roofMod = 0;
				fenderMod = 0;
			}
			break;
			case 32:
			{
				SSvehicleCurrent = unchecked((VehicleHash)(-1232836011));
			}
			break;
			case 33:
			{
				SSvehicleCurrent = (VehicleHash)633712403;
			}
			break;
			case 34:
			{
				SSvehicleCurrent = (VehicleHash)1392481335;
			}
			break;
			case 35:
			{
				SSvehicleCurrent = unchecked((VehicleHash)(-777172681));
			}
			break;
			case 36:
			{
				SSvehicleCurrent = (VehicleHash)482197771;
			}
			break;
			case 37:
			{
				SSvehicleCurrent = (VehicleHash)418536135;
			}
			break;
			case 38:
			{
				SSvehicleCurrent = (VehicleHash)1549126457;
			}
			break;
			case 39:
			{
				SSvehicleCurrent = unchecked((VehicleHash)(-982130927));
			}
			break;
			case 40:
			{
				SSvehicleCurrent = (VehicleHash)1032823388;
			}
			break;
			case 41:
			{
				SSvehicleCurrent = unchecked((VehicleHash)(-998177792));
			}
			break;
			case 42:
			{
				SSvehicleCurrent = (VehicleHash)2049897956;
			}
			break;
			case 43:
			{
				SSvehicleCurrent = (VehicleHash)2067820283;
			}
			break;
			case 44:
			{
				SSvehicleCurrent = (VehicleHash)1504306544;
			}
			break;
			case 45:
			{
				SSvehicleCurrent = unchecked((VehicleHash)(-1758137366));
			}
			break;
			case 46:
			{
				SSvehicleCurrent = unchecked((VehicleHash)(-1848994066));
			}
			break;
			case 47:
			{
				SSvehicleCurrent = (VehicleHash)867799010;
			}
			break;
			case 48:
			{
				SSvehicleCurrent = unchecked((VehicleHash)(-1529242755));
			}
			break;
			case 49:
			{
				SSvehicleCurrent = unchecked((VehicleHash)(-410205223));
			}
			break;
			case 50:
			{
				SSvehicleCurrent = unchecked((VehicleHash)(-313185164));
			}
			break;
			case 51:
			{
				SSvehicleCurrent = unchecked((VehicleHash)(-391595372));
			}
			break;
			case 52:
			{
				SSvehicleCurrent = (VehicleHash)330661258;
			}
			break;
			case 53:
			{
				SSvehicleCurrent = unchecked((VehicleHash)(-2120700196));
			}
			break;
			case 54:
			{
				SSvehicleCurrent = unchecked((VehicleHash)(-986944621));
			}
			break;
			case 55:
			{
				SSvehicleCurrent = unchecked((VehicleHash)(-1134706562));
			}
			break;
			case 56:
			{
				SSvehicleCurrent = (VehicleHash)1031562256;
			}
			break;
			case 57:
			{
				SSvehicleCurrent = unchecked((VehicleHash)(-376434238));
			}
			break;
			case 1000:
			{
				SSvehicleCurrent = (VehicleHash)1483171323;
			}
			break;
		}
		
		// The car first spawns 2.3 units behind the player, turned 40 degrees. Creation mode 1
		// moves it 4 units ahead with the player's heading, and any other mode keeps the position
		// behind.
		SSplayerCar = World.CreateVehicle(SSvehicleCurrent, Game.Player.Character.Position - Game.Player.Character.ForwardVector * 2.3f);
		SSplayerCar.Heading = Game.Player.Character.Heading + 40;
		
		if (creationMode == 1)
		{
			SSplayerCar.Position = Game.Player.Character.Position + Game.Player.Character.ForwardVector * 4;
			SSplayerCar.Heading = Game.Player.Character.Heading;
		}
			
		SSplayerCar.PlaceOnGround();			
		SSplayerCarBlip = SSplayerCar.AddBlip();
		SSplayerCarBlip.Sprite = BlipSprite.PersonalVehicleCar;
		SSplayerCarBlip.Color = BlipColor.White;
		// The blip name and the number plate both use the agent's last name, found through
		// SSL_Name and then SSL_LastNames.
		SSplayerCarBlip.Name = String.Format("{0}'S VEHICLE", SSL_LastNames[SSL_Name[SScurrentAgentSelection]]);
		Function.Call((Hash)0x9088EB5A43FFB0A1, SSplayerCar, 1);
		SSplayerCarBlip.Scale = 1.2f;
		Function.Call((Hash)0x1F2AA07F00B3217A, SSplayerCar.Handle, 0);
		SSplayerCar.PrimaryColor = SSplayerCarCPrimary;
		
		// These two models, the ones chosen by IDs 31 and 30, get a MatteBlack secondary colour
		// instead of the agent's colour.
		if (SSvehicleCurrent == unchecked((VehicleHash)(-1297672541)) || SSvehicleCurrent == (VehicleHash)(108773431))
		{
			SSplayerCar.SecondaryColor = VehicleColor.MatteBlack;
		}
		else
		{
			SSplayerCar.SecondaryColor = SSplayerCarCSecondary;
		}
		SSplayerCar.TrimColor = SSplayerCarCSecondary;
		SSplayerCar.DashboardColor = SSplayerCarCSecondary;
		SSplayerCar.RimColor = SSplayerCarCSecondary;
		// This later assignment wins, so the dashboard always ends MatteBlack whatever
		// SSplayerCarCSecondary holds.
		SSplayerCar.DashboardColor = VehicleColor.MatteBlack;
		SSplayerCar.PearlescentColor = SSplayerCarCPrimary;
		SSplayerCar.NumberPlate = SSL_LastNames[SSL_Name[SScurrentAgentSelection]];
		SSplayerCar.ToggleMod(VehicleToggleMod.Turbo, true);
		// Fender, spoiler, roof and bumper indexes come from the switch above, so only the listed
		// models get a non-stock part there.
		SSplayerCar.SetMod(VehicleMod.Fender, fenderMod, false);
		SSplayerCar.SetMod(VehicleMod.Frame, 0, false);
		SSplayerCar.SetMod(VehicleMod.SideSkirt, 1, false);
		SSplayerCar.SetMod(VehicleMod.Exhaust, -1, false);
		SSplayerCar.SetMod(VehicleMod.Spoilers, spoilerMod, false);
		SSplayerCar.SetMod(VehicleMod.Armor, 5, false);
		SSplayerCar.SetMod(VehicleMod.Engine, 3, false);
		SSplayerCar.SetMod(VehicleMod.Transmission, 3, false);
		SSplayerCar.SetMod(VehicleMod.Suspension, 3, false);
		SSplayerCar.SetMod(VehicleMod.Brakes, 3, false);
		SSplayerCar.SetMod(VehicleMod.Roof, roofMod, false);
		SSplayerCar.SetMod(VehicleMod.FrontBumper, frontBumperMod, false);
		SSplayerCar.SetMod(VehicleMod.RearBumper, rearBumperMod, false);
		SSplayerCar.ToggleMod(VehicleToggleMod.XenonHeadlights, true);
		SSplayerCar.WindowTint = VehicleWindowTint.PureBlack;
		SSplayerCar.WheelType = VehicleWheelType.HighEnd;
		SSplayerCar.RimColor = SSplayerCarCSecondary;
		SSplayerCar.TrimColor = SSplayerCarCSecondary;
		SSplayerCar.DirtLevel = 0;
		// Marks the car as existing so the next call to this method deletes it before building
		// another.
		SSplayerCarExist = true;
		SSplayerCar.IsVisible = true;
		SSplayerCar.IsInvincible = false;
		SSplayerCar.CanTiresBurst = false;
		SSplayerCar.EngineCanDegrade = false;
		SSplayerCar.IsRadioEnabled = false;
		SSplayerCar.IsFireProof = true;
		SSplayerCar.IsBulletProof = true;
		// Persistence keeps the game from despawning the car when the player moves away.
		SSplayerCar.IsPersistent = true;
		GameGlobalStartPTFX("TeleportVehicle");
}

//////////////////////////////////////////
////////// HOSTILES AND ALLIES ///////////
//////////////////////////////////////////

private static void GameGlobalAIReactAndFlee(Ped FearedPed)
{
	// Tasks and weapons are cleared before fleeing so the ped cannot keep firing, and
	// AlwaysKeepTask holds it on the flee task.
	FearedPed.Task.ClearAllImmediately();
	FearedPed.Weapons.RemoveAll();
	FearedPed.Task.FleeFrom(Game.Player.Character);
	FearedPed.AlwaysKeepTask = true;
}

/// <summary>
/// Moves a ped to a random ground point inside the mission zone and sends it back to fighting.
/// </summary>
private static void GameGlobalRelocateNPC(Ped StrayPed)
{
	Vector3 RelocateLOC;
	RaycastResult GroundRay;
	int tries = 0;
	do
	{
		// Distance from the zone centre is a random fraction of SSmissionZoneScale, so points fall
		// anywhere from the centre out to that radius.
		RelocateLOC = SSmissionZoneCenter.Around(SSmissionZoneScale * (float)_random.NextDouble());
		// The ray starts 1500 units up at the chosen X and Y and tests only map geometry, to find
		// the ground height there.
		GroundRay = World.Raycast(new Vector3(RelocateLOC.X, RelocateLOC.Y, 1500f), new Vector3(0, 0, -90), 99999f, IntersectOptions.Map);
		tries++;
	}
	while (GroundRay.HitCoords.Z < 1f && tries < 10);
	StrayPed.Position = GroundRay.HitCoords;
	StrayPed.Task.ClearAllImmediately();
	StrayPed.Task.FightAgainstHatedTargets(99999);
}

/// <summary>
/// Removes the ped at HostileIndex from every hostile sub-list. SSEnemyGroup itself is left
/// untouched, so the index must still be valid there, and a ped missing from a sub-list is simply
/// skipped by Remove.
/// </summary>
private static void GameGlobalHostileCleanList(int HostileIndex)
{
	Ped DeadHostile = SSEnemyGroup[HostileIndex];
	SSEnemyAmbientGroup.Remove(DeadHostile);
	SSEnemyParatroopersGroup.Remove(DeadHostile);
	SSEnemyGroupArrested.Remove(DeadHostile);
	SSEnemyGroupSpecterElite.Remove(DeadHostile);
	SSEnemyGroupRoadkillDrivers.Remove(DeadHostile);
	SSenemyDriversGroup.Remove(DeadHostile);
}

/// <summary>
/// Spawns CoverCount props, each with a random model from the list, placed within CoverSpread of
/// CoverLOC and given a random heading of 0 to 360. A count of zero creates nothing.
/// </summary>
private static void GameGlobalCoverSpawner(Vector3 CoverLOC, int CoverCount, float CoverSpread, bool CoverDynamic, bool CoverOnGround)
{
	string[] CoverModels = { "prop_barier_conc_02b", "prop_barier_conc_02c", "prop_jyard_block_01a", "prop_plas_barier_01a", "prop_mb_crate_01a", "prop_mb_crate_01a_set",
		"prop_mb_crate_01b", "gr_prop_gr_rsply_crate04a", "gr_prop_gr_rsply_crate04b", "prop_mb_cargo_02a", "prop_mb_cargo_03a", "prop_mb_cargo_04a" };
	for (int i = 0; i < CoverCount; i++)
	{
		Prop Cover = World.CreateProp(CoverModels[_random.Next(0, CoverModels.Length)], CoverLOC.Around(CoverSpread), CoverDynamic, CoverOnGround);
		Cover.Heading = _random.Next(0, 361);
		// Each prop is tracked in SSL_CreatedWorldProps so it can be found again later.
		SSL_CreatedWorldProps.Add(Cover);
	}
}

private static void GameGlobalAmplifierSpawn(Vector3 AmpLOC, int AmpType)
{
	// The ray starts 2 units above AmpLOC so that a point lying slightly under the surface still
	// hits the ground below.
	RaycastResult GroundRay = World.Raycast(AmpLOC + new Vector3(0, 0, 2), new Vector3(0, 0, -90), 99999f, IntersectOptions.Map);
	// Only one DataProp reference is kept, so a second spawn replaces the reference to the first
	// prop.
	DataProp = World.CreateProp("hei_prop_hst_usb_drive", GroundRay.HitCoords + new Vector3(0, 0, 0.3f), false, false);
	DataProp.IsPersistent = true;
	// Sets the prop's timer to 600, and AmpSpawned marks that a data prop is now out.
	DataPropTime = 600;
	AmpSpawned = true;
}

private static void GameGlobalSpawnUnionPeds()
{
	// Picks a point within 10 units of the player and casts down from 1500 to find the ground
	// there.
	Vector3 UnionLOC = Game.Player.Character.Position.Around(10f);
	RaycastResult GroundRay = World.Raycast(new Vector3(UnionLOC.X, UnionLOC.Y, 1500f), new Vector3(0, 0, -90), 99999f, IntersectOptions.Map);
	// The ally uses the player's model and spawns 70 units above the ground point so it can
	// parachute down.
	Ped UnionPed = World.CreatePed(SSplayerModel.Hash, GroundRay.HitCoords + new Vector3(0, 0, 70f));
	UnionPed.RelationshipGroup = GetHash("PLAYER");
	UnionPed.Weapons.Give(WeaponPrimaryHash, 999, true, true);
	UnionPed.Task.ClearAllImmediately();
	// The sequence is closed before it is assigned, and after the parachute landing the ped moves
	// on to fighting hated targets.
	TaskSequence UnionTask = new TaskSequence();
	UnionTask.AddTask.ParachuteTo(GroundRay.HitCoords);
	UnionTask.AddTask.FightAgainstHatedTargets(999999f);
	UnionTask.Close();
	UnionPed.Task.PerformSequence(UnionTask);
	UnionPed.AlwaysKeepTask = true;
	// The sequence is disposed once it has been handed to the ped, and AlwaysKeepTask keeps the
	// ped on it.
	UnionTask.Dispose();
	UnionPed.AddBlip();
	UnionPed.CurrentBlip.Color = BlipColor.White;
	UnionPed.CurrentBlip.Scale = 0.6f;
	// Joins CompanionGroup together with any dogs or wingman spawned during setup.
	CompanionGroup.Add(UnionPed);
}
}
