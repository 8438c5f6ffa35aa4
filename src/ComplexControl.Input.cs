/*
 * Input and per-tick gameplay handlers for a script mod, driven by the shared SSgameStatus state.
 * Tick helpers set sprint speed and weapon damage from the held weapon, draw markers over enemies
 * and steer roadkill drivers toward the player. OnKeyUp reads SSgameStatus to decide what each
 * released key means: activation, menu navigation, abilities, purchases or returning to the menu.
 * The gamepad handler maps pad buttons onto the same ability methods. Blink teleport, vehicle
 * enter/leave and air-vehicle despawn share SSplayerCar, SSvehicleLockDelay, AirVehicleActive and
 * the energy charge count.
 */
using System.Drawing;
using System.Collections.Generic;
using GTA;
using GTA.Math;
using GTA.Native;

public partial class ComplexControl : Script
{
	/// <summary>
	/// Chooses a sprint multiplier and a player damage modifier from the weapon currently held and
	/// pushes both to the game. MoveSpeed is a shared field, so a weapon with no case here keeps
	/// the speed the previous weapon set; for example, switching from the Minigun (0.9) to an
	/// unlisted weapon stays at 0.9.
	/// </summary>
	private static void OnTick_GameGlobalWeaponConfig()
	{
		// Reset to 1 on every call so a raised modifier does not carry over after switching away
		// from, say, Pistol50.
		float weaponDamageModifier = 1f;
		switch (Game.Player.Character.Weapons.Current.Hash)
		{
			case WeaponHash.Knife:					MoveSpeed = 1.49f;	break;
			case WeaponHash.Pistol:					MoveSpeed = 1.49f;	break;
			case WeaponHash.CombatPistol:			MoveSpeed = 1.49f;	break;
			case WeaponHash.APPistol:				MoveSpeed = 1.49f;	break;
			case WeaponHash.FlareGun:				MoveSpeed = 1.49f;	break;
			case WeaponHash.MarksmanPistol:			MoveSpeed = 1.49f;	break;
			case WeaponHash.Revolver:				MoveSpeed = 1.49f;	break;
			case WeaponHash.MicroSMG:				MoveSpeed = 1.4f;	break;
			case WeaponHash.AssaultSMG:				MoveSpeed = 1.32f;	break;
			case WeaponHash.CombatPDW:				MoveSpeed = 1.3f;	break;
			case WeaponHash.AssaultRifle:			MoveSpeed = 1.28f;	break;
			case WeaponHash.CarbineRifle:			MoveSpeed = 1.28f;	break;
			case WeaponHash.AdvancedRifle:			MoveSpeed = 1.28f;	break;
			case WeaponHash.CompactRifle:			MoveSpeed = 1.42f;	break;
			case WeaponHash.MG:						MoveSpeed = 1f;		break;
			case WeaponHash.CombatMG:				MoveSpeed = 1f;		break;
			case WeaponHash.PumpShotgun:			MoveSpeed = 1.49f;	break;
			case WeaponHash.SawnOffShotgun:			MoveSpeed = 1.49f;	break;
			case WeaponHash.AssaultShotgun:			MoveSpeed = 1.45f;	break;
			case WeaponHash.DoubleBarrelShotgun:	MoveSpeed = 1.49f;	break;
			case WeaponHash.StunGun:				MoveSpeed = 1.49f;	break;
			case WeaponHash.GrenadeLauncher:		MoveSpeed = 1.1f;	break;
			case WeaponHash.GrenadeLauncherSmoke:	MoveSpeed = 1.49f;	break;
			case WeaponHash.RPG:					MoveSpeed = 1.1f;	break;
			case WeaponHash.Minigun:				MoveSpeed = 0.9f;	break;
			case WeaponHash.Grenade:				MoveSpeed = 1.49f;	break;
			case WeaponHash.StickyBomb:				MoveSpeed = 1.49f;	break;
			case WeaponHash.SmokeGrenade:			MoveSpeed = 1.49f;	break;
			case WeaponHash.BZGas:					MoveSpeed = 1.49f;	break;
			case WeaponHash.Molotov:				MoveSpeed = 1.49f;	break;
			case WeaponHash.SpecialCarbine:			MoveSpeed = 1.28f;	break;
			case WeaponHash.HeavyPistol:			MoveSpeed = 1.49f;	break;
			case WeaponHash.BullpupRifle:			MoveSpeed = 1.28f;	break;
			case WeaponHash.HomingLauncher:			MoveSpeed = 1.1f;	break;
			case WeaponHash.ProximityMine:			MoveSpeed = 1.49f;	break;
			case WeaponHash.VintagePistol:			MoveSpeed = 1.49f;	break;
			case WeaponHash.Firework:				MoveSpeed = 1.1f;	break;
			case WeaponHash.Musket:					MoveSpeed = 1.3f;	break;
			case WeaponHash.MarksmanRifle:			MoveSpeed = 1.2f;	break;
			case WeaponHash.HeavyShotgun:			MoveSpeed = 1.3f;	break;
			case WeaponHash.Gusenberg:				MoveSpeed = 1.24f;	break;
			case WeaponHash.Railgun:				MoveSpeed = 1.49f;	break;
			case WeaponHash.Unarmed:				MoveSpeed = 1.49f;	break;
			case WeaponHash.MachinePistol:			MoveSpeed = 1.45f;	break;
			case WeaponHash.Parachute:				MoveSpeed = 1.49f;	break;
			case WeaponHash.SweeperShotgun:			MoveSpeed = 1.49f;	break;
			case WeaponHash.MiniSMG:				MoveSpeed = 1.45f;	break;
			case WeaponHash.CompactGrenadeLauncher:	MoveSpeed = 1.38f;	break;
			case WeaponHash.PipeBomb:				MoveSpeed = 1.49f;	break;
			case WeaponHash.HeavySniperMk2:			MoveSpeed = 1.1f;	break;
			case WeaponHash.CarbineRifleMk2:		MoveSpeed = 1.28f;	break;
			case WeaponHash.AssaultRifleMk2:		MoveSpeed = 1.28f;	break;
			case WeaponHash.SNSPistol:				MoveSpeed = 1.49f;	break;
			case WeaponHash.SNSPistolMk2:			MoveSpeed = 1.49f;	break;
			case WeaponHash.BullpupRifleMk2:		MoveSpeed = 1.27f;	break;
			case WeaponHash.RevolverMk2:			MoveSpeed = 1.49f;	break;
			case WeaponHash.SpecialCarbineMk2:		MoveSpeed = 1.24f;	break;
			case WeaponHash.SniperRifle:			MoveSpeed = 1.32f;	break;
			case WeaponHash.BullpupShotgun:			MoveSpeed = 1.49f;	break;
			// Only these last cases change damage; PumpShotgunMk2 multiplies the player's weapon
			// damage by 10.
			case WeaponHash.Pistol50:				MoveSpeed = 1.49f;	weaponDamageModifier = 1.9f;	break;
			case WeaponHash.PistolMk2:				MoveSpeed = 1.49f;	weaponDamageModifier = 1.7f;	break;
			case WeaponHash.PumpShotgunMk2:			MoveSpeed = 1.49f;	weaponDamageModifier = 10f;		break;
			case WeaponHash.CombatMGMk2:			MoveSpeed = 1f;		weaponDamageModifier = 1.3f;	break;
			case WeaponHash.MarksmanRifleMk2:		MoveSpeed = 1.27f;	weaponDamageModifier = 1.2f;	break;
			// SMG falls through to SMGMk2, so both get speed 1.4 and damage 1.25.
			case WeaponHash.SMG:
			case WeaponHash.SMGMk2:					MoveSpeed = 1.4f;	weaponDamageModifier = 1.25f;	break;
		}
		// Both natives run on every call, so the values follow a weapon change on the next tick.
		Function.Call(Hash.SET_PLAYER_WEAPON_DAMAGE_MODIFIER, Game.Player, weaponDamageModifier);
		Function.Call(Hash.SET_RUN_SPRINT_MULTIPLIER_FOR_PLAYER, Game.Player, MoveSpeed);
	}
	/// <summary>
	/// Draws a marker icon at the screen projection of each member of SSEnemyGroup while
	/// SSenemyGroupEmpty is false.
	/// </summary>
	private static void OnTick_RevealAllEnemies()
	{
		if (!SSenemyGroupEmpty)
		{
			for (int i = 0; i < SSEnemyGroup.Count; i++)
			{
				Point Point_EnemyGroup = UI.WorldToScreen(SSEnemyGroup[i].Position);
				// The loop index serves as both texture index and draw level, giving each enemy
				// its own slot. Center (0.5, 0.5) centres the 35x35 icon on the projected point,
				// and the 40 ms lifetime means the icon disappears unless it is redrawn.
				UI.DrawTexture(".\\THEAETIK\\ComplexControl\\UI\\icon_rekon.png", i, i, 40, Point_EnemyGroup, new PointF(0.5f,0.5f), new Size(35,35), 0f, Color.White);
			}
		}
	}
	/// <summary>
	/// Each time the refresh countdown runs out, re-issues drive orders so seated drivers head for
	/// the player. Drivers that have nearly stopped within 30 m are told to get out and are dropped
	/// from the list. Drivers not sitting in a vehicle stay in the list untouched.
	/// </summary>
	private static void OnTick_RoadkillDrivers()
	{
		if (SSEnemyGroupRoadkillDrivers.Count > 0)
		{
			// The countdown drops by SSfpsMultiplier per tick; with a value of 2 the orders
			// refresh every 5 ticks instead of 10.
			driver_refresh_timer -= SSfpsMultiplier;
			if (driver_refresh_timer <= 0)
			{
				driver_refresh_timer = 10f;
				for (int i = 0; i < SSEnemyGroupRoadkillDrivers.Count; i++)
				{
					if (SSEnemyGroupRoadkillDrivers[i].IsSittingInVehicle())
					{
						// The target is 2 m ahead of the player, with stop radius 0 and speed 100
						// under the given driving-style flags.
						SSEnemyGroupRoadkillDrivers[i].Task.DriveTo(SSEnemyGroupRoadkillDrivers[i].CurrentVehicle, Game.Player.Character.Position + Game.Player.Character.ForwardVector * 2f, 0f, 100f, 262656);
						float distance = Game.Player.Character.Position.DistanceTo(SSEnemyGroupRoadkillDrivers[i].CurrentVehicle.Position);
						if (distance < 30)
						{
							if (distance < 12)
							{
								// The 2-unit boost inside 12 m is applied only when all wheels
								// touch the ground, so an airborne car is not pushed.
								if (SSEnemyGroupRoadkillDrivers[i].CurrentVehicle.IsOnAllWheels)
								{
									SSEnemyGroupRoadkillDrivers[i].CurrentVehicle.Speed += 2f;
								}
							}
							// Within 30 m, a car slower than 2 counts as stopped, for example
							// after hitting something.
							if (SSEnemyGroupRoadkillDrivers[i].CurrentVehicle.Speed < 2f)
							{
								SSEnemyGroupRoadkillDrivers[i].Task.LeaveVehicle();
								SSEnemyGroupRoadkillDrivers.Remove(SSEnemyGroupRoadkillDrivers[i]);
								// Stepping i back keeps the element that shifted into slot i after
								// Remove from being skipped.
								i--;
							}
						}
					}
				}
			}
		}
	}
	/// <summary>
	/// Key-release handler; SSgameStatus decides what each key means, and some branches change that
	/// status for later keys.
	/// </summary>
	private static void OnKeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
	{
		// Releasing U switches to state 3 before the dispatch below. State 3 reacts only to
		// Return, so the U release itself does nothing more.
		if (e.KeyCode == System.Windows.Forms.Keys.U)
		{
			SSgameStatus = 3;
		}
		switch (SSgameStatus)
		{			
			case -1:
				// ModActivated makes F10 activate only once. The steps run in order: cleanup,
				// version fetch, asset wakeup, then startup settings.
				if (e.KeyCode == System.Windows.Forms.Keys.F10 && !ModActivated)
				{
					ModActivated = true;
					GameGlobalGenericCleanup();
					GlobalOnlineFetchVersion();
					GlobalAssetsWakeup();
					GameGlobalStartupSettings();
				}
				break;
			case 1:
				// With a submenu open, keys act on the page chosen by SScurrentSelection. With it
				// closed, A and D cycle through the four tabs.
				if (SSsubMenuActive)
				{
					switch (SScurrentSelection)
					{
						case 1:
							// Character grid of six positions. W and S step by 1 and wrap within
							// 1..6. A and D step by 2 and wrap by 4: from 1, A gives 1+4=5; from
							// 5, D gives 5-4=1. While the info screen is open, only Tab acts.
							switch (e.KeyCode)
							{
								case System.Windows.Forms.Keys.W:
									if (!SpecialInfoScreen)
									{
										if (CharSelectionUIPOS - 1 > 0)
										{
											CharSelectionUIPOS--;
										}
										else
										{
											CharSelectionUIPOS = 6;
										}
									}
									break;
								case System.Windows.Forms.Keys.S:
									if (!SpecialInfoScreen)
									{
										if (CharSelectionUIPOS + 1 <= 6)
										{
											CharSelectionUIPOS++;
										}
										else
										{
											CharSelectionUIPOS = 1;
										}
									}
									break;
								case System.Windows.Forms.Keys.A:
									if (!SpecialInfoScreen)
									{
										if (CharSelectionUIPOS - 2 > 0)
										{
											CharSelectionUIPOS -= 2;
										}
										else
										{
											CharSelectionUIPOS += 4;
										}
									}
									break;
								case System.Windows.Forms.Keys.D:
									if (!SpecialInfoScreen)
									{
										if (CharSelectionUIPOS + 2 <= 6)
										{
											CharSelectionUIPOS += 2;
										}
										else
										{
											CharSelectionUIPOS -= 4;
										}
									}
									break;
								case System.Windows.Forms.Keys.Tab:
									SpecialInfoScreen = !SpecialInfoScreen;
									break;
							}
							if (!SpecialInfoScreen && (e.KeyCode == System.Windows.Forms.Keys.W || e.KeyCode == System.Windows.Forms.Keys.S || e.KeyCode == System.Windows.Forms.Keys.A || e.KeyCode == System.Windows.Forms.Keys.D))
							{
								// Grid positions do not match agent ids: positions 3 and 4 both
								// pick agent 5, position 5 picks agent 3 and position 6 picks
								// agent 4.
								switch (CharSelectionUIPOS)
								{
									case 1: SScurrentAgentSelection = 1; break;
									case 2: SScurrentAgentSelection = 2; break;
									case 3:
									case 4: SScurrentAgentSelection = 5; break;
									case 5: SScurrentAgentSelection = 3; break;
									case 6: SScurrentAgentSelection = 4; break;
								}
								GlobalPlaySound("UIMove");
							}
							break;
						case 3:
							// Settings page. W and S wrap within 1..SettingsCount. A and D change
							// the value stored at GlobalSave[49 + selection], so setting 1 lives
							// in GlobalSave[50] and setting 6 in GlobalSave[55].
							switch (e.KeyCode)
							{
								case System.Windows.Forms.Keys.W:
									if (SScurrentSettingSelection - 1 > 0)
									{
										SScurrentSettingSelection--;
									}
									else
									{
										SScurrentSettingSelection = SettingsCount;
									}
									GlobalPlaySound("UIMove");
									break;
								case System.Windows.Forms.Keys.S:
									if (SScurrentSettingSelection + 1 < SettingsCount + 1)
									{
										SScurrentSettingSelection++;
									}
									else
									{
										SScurrentSettingSelection = 1;
									}
									GlobalPlaySound("UIMove");
									break;
								case System.Windows.Forms.Keys.D:
									// QIndex is the selected setting's maximum: 11 for setting 1
									// and 2 for settings 2 to 6. A selection outside 1..6 keeps
									// the previous QIndex.
									switch (SScurrentSettingSelection)
									{
										case 1: QIndex = 11;	break;
										case 2: QIndex = 2; 	break;
										case 3: QIndex = 2; 	break;
										case 4: QIndex = 2; 	break;
										case 5: QIndex = 2; 	break;
										case 6: QIndex = 2; 	break;
									}
									// D wraps from QIndex back to 1; setting 1 at 11 becomes 1,
									// and setting 2 at 2 becomes 1.
									if (GlobalSave[49 + SScurrentSettingSelection] + 1 < QIndex + 1)
									{
										GlobalSave[49 + SScurrentSettingSelection]++;
									}
									else
									{
										GlobalSave[49 + SScurrentSettingSelection] = 1;
									}
									if (SScurrentSettingSelection != 1)
									{
										GlobalPlaySound("UIAccept");
									}
									else
									{
										// For setting 1 the sound played is "Elim" plus the new
										// value (for example "Elim3"), which previews the choice.
										GlobalPlaySound("Elim" + GlobalSave[50]);
									}
									break;
								case System.Windows.Forms.Keys.A:
									switch (SScurrentSettingSelection)
									{
										case 1: QIndex = 11;	break;
										case 2: QIndex = 2; 	break;
										case 3: QIndex = 2; 	break;
										case 4: QIndex = 2; 	break;
										case 5: QIndex = 2; 	break;
										case 6: QIndex = 2; 	break;
									}
									// A wraps from 1 up to QIndex.
									if (GlobalSave[49 + SScurrentSettingSelection] - 1 > 0)
									{
										GlobalSave[49 + SScurrentSettingSelection]--;
									}
									else
									{
										GlobalSave[49 + SScurrentSettingSelection] = QIndex;
									}
									if (SScurrentSettingSelection != 1)
									{
										GlobalPlaySound("UIAccept");
									}
									else
									{
										GlobalPlaySound("Elim" + GlobalSave[50]);
									}
									break;
							}
							break;
						case 4:
							// Database pages wrap within 1..7 in both directions.
							switch (e.KeyCode)
							{
								case System.Windows.Forms.Keys.A:
									if (SScurrentDBPage - 1 < 1)
									{
										SScurrentDBPage = 7;
									}
									else
									{
										SScurrentDBPage--;
									}
									GlobalPlaySound("UIAccept");
									break;
								case System.Windows.Forms.Keys.D:
									if (SScurrentDBPage + 1 > 7)
									{
										SScurrentDBPage = 1;
									}
									else
									{
										SScurrentDBPage++;
									}
									GlobalPlaySound("UIAccept");
									break;
							}
							break;
					}
				}
				else
				{
					switch (e.KeyCode)
					{
						case System.Windows.Forms.Keys.A:
							if (SScurrentSelection - 1 > 0)
							{
								SScurrentSelection--;
								GlobalPlaySound("UIMove");
							}
							else
							{
								SScurrentSelection = 4;
								GlobalPlaySound("UIMove");
							}
							break;
						case System.Windows.Forms.Keys.D:
							if (SScurrentSelection + 1 <= 4)
							{
								SScurrentSelection++;
								GlobalPlaySound("UIMove");
							}
							else
							{
								SScurrentSelection = 1;
								GlobalPlaySound("UIMove");
							}
							break;
					}
				}
				switch (e.KeyCode)
				{
					// Return leaves the menu for state -2 and resets loopvar, but only when
					// neither the info screen nor a submenu is open.
					case System.Windows.Forms.Keys.Return:
						if (!SpecialInfoScreen && !SSsubMenuActive)
						{
							SSgameStatus = -2;
							loopvar = 0f;
						}
						break;
					// Space toggles the submenu. Opening it just plays a sound. Closing it first
					// commits the current page's choice.
					case System.Windows.Forms.Keys.Space:
						if (!SpecialInfoScreen)
						{
							if (SSsubMenuActive)
							{
								switch (SScurrentSelection)
								{
									case 1:
										// An unowned agent 5 is refused, and the early return
										// leaves the submenu open.
										if (SScurrentAgentSelection == 5 && !RoyalAvatarOwned)
										{
											GlobalPlaySound("UINo");
											return;
										}
										// Applies the chosen character in this order: library,
										// animations, then inventory.
										GameGlobalCharacterLibrary(true);
										GameGlobalCharacterAnimations();
										GameGlobalPlayerInventory(false);
										GlobalPlaySound("UIAccept");
										break;
									case 3:
										GlobalRefreshRank();
										GlobalPlaySound("UIAccept");
										break;
									case 4:
										// Closing the badges page makes the highlighted badge the
										// mission difficulty.
										SSmissionDifficulty = SScurrentBadgeSelection;
										GlobalPlaySound("UIAccept");
										break;
									default:
										break;
								}
							}
							else
							{
								GlobalPlaySound("UIAccept");
							}
							SSsubMenuActive = !SSsubMenuActive;
						}
						break;
				}
				break;
			case 2:
				// Number keys store the special's slot in SSspecialKeyPressed before
				// GameGlobalSpecials is called.
				switch (e.KeyCode)
				{
					case System.Windows.Forms.Keys.D1:
						SSspecialKeyPressed = 1;
						GameGlobalSpecials();
						break;
					case System.Windows.Forms.Keys.D2:
						SSspecialKeyPressed = 2;
						GameGlobalSpecials();
						break;
					case System.Windows.Forms.Keys.D3:
						SSspecialKeyPressed = 3;
						GameGlobalSpecials();
						break;
					case System.Windows.Forms.Keys.F:
						GameGlobalInstantEnterLeaveVehicle();
						break;
					case System.Windows.Forms.Keys.E:
						GameGlobalBlinkTeleport();
						break;
					case System.Windows.Forms.Keys.Q:
						GameGlobalWeaponSwitch();
						break;
					case System.Windows.Forms.Keys.Tab:
						GameGlobalDespawnAirVehicle();
						break;
				}
				break;
			case 3:
				// Purchase screen: Return acts only when the current agent is not 5. If the avatar
				// is not owned yet, it is bought when GlobalSave[3] covers RA_Cost; otherwise the
				// owned avatar is traded for RATrade_Cost. A failed trade plays no sound.
				switch (e.KeyCode)
				{
					case System.Windows.Forms.Keys.Return:
						if (SScurrentAgentSelection != 5)
						{
							if (!RoyalAvatarOwned)
							{
								if (GlobalSave[3] >= RA_Cost)
								{
									RoyalAvatarPurchasedStatus = 1;
									GlobalPlaySound("Rank_New");
									GlobalSave[3] -= RA_Cost;
									GlobalSave[13]++;
									// Records the current kill count, 1 and the current score in
									// SSL_RAStats before saving.
									SSL_RAStats[0] = SSplayerKillCount;
									SSL_RAStats[1] = 1;
									SSL_RAStats[2] = SScurrentScore;
									GameGlobalSaveRoyalAvatar();
								}
								else
								{
									GlobalPlaySound("UINo");
								}
							}
							else
							{
								if (GlobalSave[3] >= RATrade_Cost)
								{
									RoyalAvatarPurchasedStatus = 2;
									GlobalPlaySound("Notification");
									GlobalSave[3] -= RATrade_Cost;
									// The trade payout is a quarter of the previously stored
									// score, truncated; a stored 1000 credits 250 to
									// GlobalSave[1]. It must be read before the stats below
									// overwrite it.
									TradeValue = (int)(SSL_RAStats[2] * 0.25);
									GlobalSave[1] += TradeValue;
									GlobalSave[13]++;
									SSL_RAStats[0] = SSplayerKillCount;
									SSL_RAStats[1] = 1;
									SSL_RAStats[2] = SScurrentScore;
									GameGlobalSaveRoyalAvatar();
								}
							}
						}
						break;
				}
				break;
			case 4:
				// This state has no specials or Tab despawn. Weapon switching needs
				// SSinventoryUnlocked and an expired SSweaponSwitchDelay, which is set to 60
				// before the switch.
				switch (e.KeyCode)
				{
					case System.Windows.Forms.Keys.F:
						if (SSvehicleLockDelay <= 0)
						{
							GameGlobalInstantEnterLeaveVehicle();
						}
						else
						{
							GlobalPlaySound("UIAccept");
						}
						break;
					case System.Windows.Forms.Keys.E:
						GameGlobalBlinkTeleport();
						break;
					case System.Windows.Forms.Keys.Q:
						if (SSinventoryUnlocked)
						{
							if (SSweaponSwitchDelay <= 0)
							{
								SSweaponSwitchDelay = 60f;
								GameGlobalWeaponSwitch();
							}
							else
							{
								GlobalPlaySound("UIAccept");
							}
						}
						else
						{
							GlobalPlaySound("UIAccept");
						}
						break;
				}
				break;
			case 10:
				// Space returns to menu state 1 and clears the blur over 1000 ms.
				if (e.KeyCode == System.Windows.Forms.Keys.Space)
				{
					SSgameStatus = 1;
					GlobalPlaySound("Elim1");
					Function.Call(Hash._TRANSITION_FROM_BLURRED, 1000);
				}
				break;
		}
	}
	/// <summary>
	/// Polls control group 2 each tick for gamepad presses and runs the same actions as keyboard
	/// state 2. This method does not check SSgameStatus or the weapon switch delay.
	/// </summary>
	private static void OnTick_GameGlobalControllerInput()
	{
		if (Game.CurrentInputMode == GTA.InputMode.GamePad)
		{
			if (Game.IsControlJustPressed(2, GTA.Control.ScriptRUp))
			{
				GameGlobalInstantEnterLeaveVehicle();
				// GameGlobalInstantEnterLeaveVehicle returns early while an air vehicle is active,
				// so in that case the despawn below moves the player back into the car.
				if (AirVehicleActive)
				{
					GameGlobalDespawnAirVehicle();
				}
			}
			if (Game.IsControlJustPressed(2, GTA.Control.ScriptPadDown))
			{
				GameGlobalBlinkTeleport();
			}
			if (Game.IsControlJustPressed(2, GTA.Control.ScriptLB))
			{
				GameGlobalWeaponSwitch();
			}
			if (Game.IsControlJustPressed(2, GTA.Control.ScriptPadLeft))
			{
				SSspecialKeyPressed = 1;
				GameGlobalSpecials();
			}
			if (Game.IsControlJustPressed(2, GTA.Control.ScriptPadUp))
			{
				SSspecialKeyPressed = 2;
				GameGlobalSpecials();
			}
			if (Game.IsControlJustPressed(2, GTA.Control.ScriptPadRight))
			{
				SSspecialKeyPressed = 3;
				GameGlobalSpecials();
			}
		}
	}
	/// <summary>
	/// Moves the player to where the camera points, up to blink_range times SSblinkReachMULT away.
	/// It uses a map raycast and stops at the first hit. A second ray cast straight down from 2 m
	/// above that point finds the landing surface.
	/// </summary>
	private static void GameGlobalBlinkTeleport()
	{
		if (SSenergyChargesAvailable <= 0)
		{
			GlobalPlaySound("UINo");
			GameGlobalMessage("NO ENERGY AVAILABLE");
			return;
		}
		float blinkReach = blink_range * SSblinkReachMULT;
		RaycastResult blinkray = World.Raycast(GameplayCamera.Position, GameplayCamera.Direction, blinkReach, IntersectOptions.Map, Game.Player.Character);
		Vector3 blinkLOC = GameplayCamera.Position + GameplayCamera.Direction * blinkReach;
		if (blinkray.DitHitAnything)
		{
			blinkLOC = blinkray.HitCoords;
		}
		RaycastResult groundray = World.Raycast(blinkLOC + new Vector3(0, 0, 2), new Vector3(0, 0, -90), 99999, IntersectOptions.Map);
		// A landing height below 1 is treated as no surface, which also covers a downward ray that
		// hit nothing. The charge is spent only after both checks pass.
		if (groundray.HitCoords.Z < 1)
		{
			GlobalPlaySound("UINo");
			GameGlobalMessage("NO SURFACE TARGET");
			return;
		}
		// Stores the start position in RecallLOC before moving.
		RecallLOC = Game.Player.Character.Position;
		SSenergyChargesAvailable -= 1;
		// If the player is on foot and the drivable personal car is within 4 m of the landing
		// point, the player is seated as driver (seat -1) instead of moved.
		if (!Game.Player.Character.IsInVehicle() && SSplayerCar.IsDriveable && SSplayerCar.IsInRangeOf(groundray.HitCoords, 4.0f))
		{// blink into the personal vehicle
			Function.Call(Hash.SET_PED_INTO_VEHICLE, Game.Player.Character, SSplayerCar, -1);
			// GlobalSave[52] is menu setting 3; a value of 1 adds 20 speed on the blink-in.
			if (GlobalSave[52] == 1)
			{
				SSplayerCar.Speed += 20f;
			}
			GameGlobalStartPTFX("TeleportVehicle");
		}
		else
		{
			Game.Player.Character.Position = groundray.HitCoords;
			GameGlobalStartPTFX("Teleport");
		}
		// Both ignore timers restart from BlinkAIIgnoreTime, and the mantra perk adds 30 health
		// per blink.
		BlinkAIIgnore = BlinkAIIgnoreTime;
		SSblinkIgnoreTime = BlinkAIIgnoreTime;
		TEKPHOBIA_JustBlinked = true;
		if (mantra_available)
		{
			Game.Player.Character.Health += 30;
		}
		GlobalPlaySound("Woosh");
		Function.Call(Hash._START_SCREEN_EFFECT, "DrugsMichaelAliensFightOut", 150, false);
	}
	/// <summary>
	/// Toggles the player out of or into SSplayerCar. Leaving places the player 2 m to the car's
	/// left, opposite RightVector. Entering needs the car to exist and be drivable.
	/// </summary>
	private static void GameGlobalInstantEnterLeaveVehicle()
	{
		if (SSvehicleLockDelay > 0 || AirVehicleActive)
		{
			GlobalPlaySound("UIAccept");
			return;
		}
		// The 60-unit lockout starts before the outcome is known, so even a "VEHICLE UNAVAILABLE"
		// attempt starts it.
		SSvehicleLockDelay = 60f;
		if (Game.Player.Character.IsInVehicle(SSplayerCar))
		{
			Game.Player.Character.Position = SSplayerCar.Position - SSplayerCar.RightVector * 2.0f;
		}
		else if (SSplayerCar.Exists() && SSplayerCar.IsDriveable)
		{
			Function.Call(Hash.SET_PED_INTO_VEHICLE, Game.Player.Character, SSplayerCar, -1);
		}
		else
		{
			GlobalPlaySound("UINo");
			GameGlobalMessage("VEHICLE UNAVAILABLE");
			return;
		}
		GlobalPlaySound("Woosh");
	}
	/// <summary>
	/// Deletes the active air vehicle and puts the player back in SSplayerCar as driver. Type 1
	/// also lets everyone notice the player again. Any other type skips deletion but still clears
	/// the flag and the timers.
	/// </summary>
	private static void GameGlobalDespawnAirVehicle()
	{
		if (!AirVehicleActive)
		{
			return;
		}
		switch (FlyingVehicleType)
		{
			case 1:
				Hydra.Delete();
				Hydra = null;
				Function.Call(Hash.SET_EVERYONE_IGNORE_PLAYER, Game.Player, false);
				break;
			case 2:
				Havok.Delete();
				Havok = null;
				break;
		}
		AirVehicleActive = false;
		AirVehicleTimer = 0;
		SSagentkitMessageTimer = 0;
		// Weapon switching is disabled after returning to the car.
		Game.Player.Character.CanSwitchWeapons = false;
		Function.Call(Hash.SET_PED_INTO_VEHICLE, Game.Player.Character, SSplayerCar, -1);
		GameGlobalStartPTFX("TeleportVehicle");
		GlobalPlaySound("Woosh");
	}
}
