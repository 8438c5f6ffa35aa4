/*
 * Builds the player's two-gun loadout and spawns hostile backup, all through static fields shared
 * across ComplexControl. GameGlobalPlayerInventory turns the current agent's primary and auxiliary
 * choice codes into weapon hashes. On startup it also loads assets, makes a back-mounted prop copy
 * of the primary, gives both guns and adds attachments; otherwise it re-gives the primary alone.
 * GameGlobalWeaponSwitch then toggles between those two hashes, keeping each gun's clip count
 * across swaps. GameGlobalHostileBackup places vehicles near the player and seats peds from
 * GameGlobalNewHostileSpawner in them.
 */
using System;

using GTA;
using GTA.Math;
using GTA.Native;

public partial class ComplexControl : Script
{
    /// <summary>
    /// When startup is true it runs the full setup, including the back prop and both guns; when
    /// false it only re-gives and re-tints the primary.
    /// </summary>
    static void GameGlobalPlayerInventory(bool startup)
    {
        // These totals feed the later Give calls; the first primary Give passes 999 instead.
        AuxiliaryAmmo = 99999;
        PrimaryAmmo = 99999;

        // A code outside 1 to 14 matches no case and leaves WeaponPrimaryHash at whatever it held
        // before this call.
        switch (SSL_WeaponPrimary[SScurrentAgentSelection])
        {
            case 1:
                // Assault rifle Mk II
                WeaponPrimaryHash = WeaponHash.AssaultRifleMk2;
                break;
            case 2:
                // Carbine rifle Mk II
                WeaponPrimaryHash = WeaponHash.CarbineRifleMk2;
                break;
            case 3:
                // Assault rifle
                WeaponPrimaryHash = WeaponHash.AssaultRifle;
                break;
            case 4:
                // Carbine rifle
                WeaponPrimaryHash = WeaponHash.CarbineRifle;
                break;
            case 5:
                // Bullpup rifle
                WeaponPrimaryHash = WeaponHash.BullpupRifle;
                break;
            case 6:
                // Advanced rifle
                WeaponPrimaryHash = WeaponHash.AdvancedRifle;
                break;
            case 7:
                // Special carbine Mk II
                WeaponPrimaryHash = WeaponHash.SpecialCarbineMk2;
                break;
            case 8:
                // Bullpup rifle Mk II
                WeaponPrimaryHash = WeaponHash.BullpupRifleMk2;
                break;
            case 9:
                // SMG Mk II
                WeaponPrimaryHash = WeaponHash.SMGMk2;
                break;
            case 10:
                // Special carbine
                WeaponPrimaryHash = WeaponHash.SpecialCarbine;
                break;
            case 11:
                // Pump shotgun Mk II
                WeaponPrimaryHash = WeaponHash.PumpShotgunMk2;
                break;
            case 12:
                // Marksman rifle Mk II
                WeaponPrimaryHash = WeaponHash.MarksmanRifleMk2;
                break;
            case 13:
                // Heavy sniper Mk II
                WeaponPrimaryHash = WeaponHash.HeavySniperMk2;
                break;
            case 14:
                // SMG
                WeaponPrimaryHash = WeaponHash.SMG;
                break;
        }
        // Codes 1 and 8 both give Pistol50; code 8 differs only by the extra component added near
        // the end of the startup branch.
        switch (SSL_WeaponAuxiliary[SScurrentAgentSelection])
        {
            case 1:
                //Pistol .50
                WeaponAuxiliaryHash = WeaponHash.Pistol50;
                break;
            case 2:
                //Pistol Mk II
                WeaponAuxiliaryHash = WeaponHash.PistolMk2;
                break;
            case 3:
                //Machine pistol
                WeaponAuxiliaryHash = WeaponHash.MachinePistol;
                break;
            case 4:
                //AP Pistol
                WeaponAuxiliaryHash = WeaponHash.APPistol;
                break;
            case 5:
                //Mini SMG
                WeaponAuxiliaryHash = WeaponHash.MiniSMG;
                break;
            case 6:
                //Micro SMG
                WeaponAuxiliaryHash = WeaponHash.MicroSMG;
                break;
            case 7:
                //Revolver Mk II
                WeaponAuxiliaryHash = WeaponHash.RevolverMk2;
                break;
            case 8:
                //Pistol .50
                WeaponAuxiliaryHash = WeaponHash.Pistol50;
                break;
        }

        if (startup)
        {
            // wtTint starts as the stored tint and is only remapped below for the listed Mk II
            // hashes; every other weapon keeps wTintIndex unchanged.
            WeaponTint wtTint = wTintIndex;

            // GET PRIMARY WEAPON
            Function.Call(Hash.REQUEST_WEAPON_ASSET, (int)WeaponPrimaryHash, 31, 0);
            // Wait(0) yields one frame per check, so this blocks the script until the asset is
            // loaded, with no time limit.
            while (!Function.Call<bool>(Hash.HAS_WEAPON_ASSET_LOADED, (int)WeaponPrimaryHash))
                Wait(0);
            // The true arguments equip the gun, so Weapons.Current and the weapon entity read
            // below refer to this primary.
            Game.Player.Character.Weapons.Give(WeaponPrimaryHash, 999, true, true);

            // Mk II weapons use a different tint index range, so map the standard tint onto it
            switch (WeaponPrimaryHash)
            {
                case WeaponHash.HeavySniperMk2:
                case WeaponHash.AssaultRifleMk2:
                case WeaponHash.PumpShotgunMk2:
                case WeaponHash.MarksmanRifleMk2:
                case WeaponHash.SMGMk2:
                case WeaponHash.BullpupRifleMk2:
                case WeaponHash.SpecialCarbineMk2:
                case WeaponHash.CombatMGMk2:
                case WeaponHash.CarbineRifleMk2:
                    // For example, a stored tint of Normal becomes Green and Green becomes tint 28
                    // on a Mk II gun; tints not listed pass through unchanged.
                    switch (wTintIndex)
                    {
                        case WeaponTint.Normal:
                            wtTint = WeaponTint.Green;
                            break;
                        case WeaponTint.Green:
                            wtTint = (WeaponTint)28;
                            break;
                        case WeaponTint.Gold:
                            wtTint = (WeaponTint)23;
                            break;
                        case WeaponTint.Pink:
                            wtTint = (WeaponTint)13;
                            break;
                        case WeaponTint.Army:
                            wtTint = (WeaponTint)23;
                            break;
                        case WeaponTint.LSPD:
                            wtTint = (WeaponTint)29;
                            break;
                        case WeaponTint.Orange:
                            wtTint = (WeaponTint)27;
                            break;
                        case WeaponTint.Platinum:
                            wtTint = WeaponTint.Pink;
                            break;
                    }
                    break;
            }

            Game.Player.Character.Weapons.Current.Tint = wtTint;

            // ATTACH THE WEAPON
            SSplayerWeaponPrimary = Function.Call<Prop>(Hash.GET_CURRENT_PED_WEAPON_ENTITY_INDEX, Game.Player.Character);
            // It is made persistent and hidden before RemoveAll takes the weapon from the ped, so
            // the entity stays in the world after the ped loses the gun.
            SSplayerWeaponPrimary.IsPersistent = true;
            SSplayerWeaponPrimary.IsVisible = false;
            Game.Player.Character.Weapons.RemoveAll();
            // Collision is turned off so the attached prop does not collide with the player it is
            // fixed to.
            Function.Call(Hash.SET_ENTITY_COLLISION, SSplayerWeaponPrimary, false, false);
            // Attaches to bone index 39 with a fixed position offset and rotation in degrees; the
            // prop stays hidden until GameGlobalWeaponSwitch shows it.
            SSplayerWeaponPrimary.AttachTo(Game.Player.Character, 39, new Vector3(0.1f, -0.15f, 0.05f), new Vector3(20.0f, 250.0f, 0.0f));

            // GET AUX WEAPON
            Function.Call(Hash.REQUEST_WEAPON_ASSET, (int)WeaponAuxiliaryHash, 31, 0);
            while (!Function.Call<bool>(Hash.HAS_WEAPON_ASSET_LOADED, (int)WeaponAuxiliaryHash))
                Wait(0);
            // Giving the auxiliary with equip set makes it the current weapon, so the tint and
            // clip reads that follow apply to it, not the primary.
            Game.Player.Character.Weapons.Give(WeaponAuxiliaryHash, AuxiliaryAmmo, true, true);
            Game.Player.Character.Weapons.Current.Tint = wTintIndex;
            // Its starting clip is saved so the first switch back to the auxiliary can restore it.
            AmmoAuxInClip = Game.Player.Character.Weapons.Current.AmmoInClip;

            Wait(20);

            // Get Primary
            Game.Player.Character.Weapons.Give(WeaponPrimaryHash, PrimaryAmmo, true, true);
            // Uses the possibly remapped wtTint, while the auxiliary above takes wTintIndex as is.
            Game.Player.Character.Weapons.Current.Tint = wtTint;
            AmmoPrimInClip = Game.Player.Character.Weapons.Current.AmmoInClip;
            // Attachments are added by component hash only for the listed guns; any other
            // auxiliary gets none here.
            switch (WeaponAuxiliaryHash)
            {
                case WeaponHash.PistolMk2:
                    Function.Call(Hash.GIVE_WEAPON_COMPONENT_TO_PED, Game.Player.Character, (int)WeaponAuxiliaryHash, 0x21E34793);
                    break;
                case WeaponHash.MicroSMG:
                    Function.Call(Hash.GIVE_WEAPON_COMPONENT_TO_PED, Game.Player.Character, (int)WeaponAuxiliaryHash, 0xA73D4664);
                    break;
            }

            // Several primaries get two or three components; a hash with no case here gets no
            // attachments.
            switch (WeaponPrimaryHash)
            {
                case WeaponHash.AssaultRifleMk2:
                    Function.Call(Hash.GIVE_WEAPON_COMPONENT_TO_PED, Game.Player.Character, (int)WeaponPrimaryHash, 0x420FD713);
                    break;
                case WeaponHash.CarbineRifleMk2:
                    Function.Call(Hash.GIVE_WEAPON_COMPONENT_TO_PED, Game.Player.Character, (int)WeaponPrimaryHash, 0x420FD713);
                    break;
                case WeaponHash.CarbineRifle:
                    Function.Call(Hash.GIVE_WEAPON_COMPONENT_TO_PED, Game.Player.Character, (int)WeaponPrimaryHash, 0x837445AA);
                    break;
                case WeaponHash.AssaultRifle:
                    Function.Call(Hash.GIVE_WEAPON_COMPONENT_TO_PED, Game.Player.Character, (int)WeaponPrimaryHash, 0xA73D4664);
                    Function.Call(Hash.GIVE_WEAPON_COMPONENT_TO_PED, Game.Player.Character, (int)WeaponPrimaryHash, 0x9D2FBF29);
                    break;
                case WeaponHash.Pistol50:
                    Function.Call(Hash.GIVE_WEAPON_COMPONENT_TO_PED, Game.Player.Character, (int)WeaponPrimaryHash, 0xA73D4664);
                    break;
                case WeaponHash.HeavySniperMk2:
                    Function.Call(Hash.GIVE_WEAPON_COMPONENT_TO_PED, Game.Player.Character, (int)WeaponPrimaryHash, 0x108AB09E);
                    Function.Call(Hash.GIVE_WEAPON_COMPONENT_TO_PED, Game.Player.Character, (int)WeaponPrimaryHash, 0x2CD8FF9D);
                    Function.Call(Hash.GIVE_WEAPON_COMPONENT_TO_PED, Game.Player.Character, (int)WeaponPrimaryHash, 0xBC54DA77);
                    break;
                case WeaponHash.MarksmanRifleMk2:
                    Function.Call(Hash.GIVE_WEAPON_COMPONENT_TO_PED, Game.Player.Character, (int)WeaponPrimaryHash, 0x420FD713);
                    Function.Call(Hash.GIVE_WEAPON_COMPONENT_TO_PED, Game.Player.Character, (int)WeaponPrimaryHash, 0x68373DDC);
                    Function.Call(Hash.GIVE_WEAPON_COMPONENT_TO_PED, Game.Player.Character, (int)WeaponPrimaryHash, 0xE6CFD1AA);
                    break;
                case WeaponHash.SMGMk2:
                    Function.Call(Hash.GIVE_WEAPON_COMPONENT_TO_PED, Game.Player.Character, (int)WeaponPrimaryHash, 0x9FDB5652);
                    break;
                case WeaponHash.BullpupRifle:
                    Function.Call(Hash.GIVE_WEAPON_COMPONENT_TO_PED, Game.Player.Character, (int)WeaponPrimaryHash, 0x837445AA);
                    Function.Call(Hash.GIVE_WEAPON_COMPONENT_TO_PED, Game.Player.Character, (int)WeaponPrimaryHash, 0x0C164F53);
                    break;
                case WeaponHash.SpecialCarbine:
                    Function.Call(Hash.GIVE_WEAPON_COMPONENT_TO_PED, Game.Player.Character, (int)WeaponPrimaryHash, 0xA73D4664);
                    Function.Call(Hash.GIVE_WEAPON_COMPONENT_TO_PED, Game.Player.Character, (int)WeaponPrimaryHash, 0x0C164F53);
                    break;
            }

            // This tests the raw choice code, not the hash, since codes 1 and 8 share Pistol50 and
            // only code 8 gets this component.
            if (SSL_WeaponAuxiliary[SScurrentAgentSelection] == 8) Function.Call(Hash.GIVE_WEAPON_COMPONENT_TO_PED, Game.Player.Character, (int)WeaponAuxiliaryHash, 0xA73D4664);
        }
        else
        {
            // The non-startup path strips all weapons and gives back only the primary, so the
            // auxiliary, the clip counts and the back prop are not touched.
            Game.Player.Character.Weapons.RemoveAll();
            Game.Player.Character.Weapons.Give(WeaponPrimaryHash, PrimaryAmmo, true, true);
            // Same Mk II tint remap as the startup branch; both copies must change together to
            // keep tints alike.
            WeaponTint wtTint = wTintIndex;
            switch (WeaponPrimaryHash)
            {
                case WeaponHash.HeavySniperMk2:
                case WeaponHash.AssaultRifleMk2:
                case WeaponHash.PumpShotgunMk2:
                case WeaponHash.MarksmanRifleMk2:
                case WeaponHash.SMGMk2:
                case WeaponHash.BullpupRifleMk2:
                case WeaponHash.SpecialCarbineMk2:
                case WeaponHash.CombatMGMk2:
                case WeaponHash.CarbineRifleMk2:
                    switch (wTintIndex)
                    {
                        case WeaponTint.Normal:
                            wtTint = WeaponTint.Green;
                            break;
                        case WeaponTint.Green:
                            wtTint = (WeaponTint)28;
                            break;
                        case WeaponTint.Gold:
                            wtTint = (WeaponTint)23;
                            break;
                        case WeaponTint.Pink:
                            wtTint = (WeaponTint)13;
                            break;
                        case WeaponTint.Army:
                            wtTint = (WeaponTint)23;
                            break;
                        case WeaponTint.LSPD:
                            wtTint = (WeaponTint)29;
                            break;
                        case WeaponTint.Orange:
                            wtTint = (WeaponTint)27;
                            break;
                        case WeaponTint.Platinum:
                            wtTint = WeaponTint.Pink;
                            break;
                    }
                    break;
            }
            Game.Player.Character.Weapons.Current.Tint = wtTint;
        }
    }

    /// <summary>
    /// Plays UIAccept instead of switching whenever the inventory is locked or the delay has not
    /// run out.
    /// </summary>
    static void GameGlobalWeaponSwitch()
    {
        if (SSinventoryUnlocked == true)
        {
            // The switch is only tried once SSweaponSwitchDelay has fallen to zero or below;
            // nothing here lowers it.
            if (SSweaponSwitchDelay <= 0.0f)
            {
                // The delay is reset to 60 before the aim and shoot check, so a press while aiming
                // or shooting still starts a new delay without switching.
                SSweaponSwitchDelay = 60.0f;

                if (!Game.Player.IsAiming && !Game.Player.Character.IsShooting)
                {
                    // After the toggle, true means the auxiliary is put in hand and the prop is
                    // shown; false means the primary is in hand and the prop is hidden.
                    WeaponIsPrimary = !WeaponIsPrimary;

                    if (WeaponIsPrimary)
                    {
                        // The current clip is saved as the primary's before selecting the
                        // auxiliary, which assumes the primary is the gun in hand at this point.
                        AmmoPrimInClip = Game.Player.Character.Weapons.Current.AmmoInClip;
                        Game.Player.Character.Weapons.Select(WeaponAuxiliaryHash, true);
                        SSplayerWeaponPrimary.IsVisible = true;
                        GlobalPlaySound("WPNSwitch2");
                        // Restoring after Select means the saved count goes to the newly selected
                        // auxiliary, not the gun just put away.
                        Game.Player.Character.Weapons.Current.AmmoInClip = AmmoAuxInClip;
                    }
                    else
                    {
                        // Mirror of the branch above: the auxiliary's clip is saved first, then
                        // the primary's saved clip is written back once it is selected.
                        AmmoAuxInClip = Game.Player.Character.Weapons.Current.AmmoInClip;
                        Game.Player.Character.Weapons.Select(WeaponPrimaryHash, true);
                        SSplayerWeaponPrimary.IsVisible = false;
                        GlobalPlaySound("WPNSwitch1");
                        Game.Player.Character.Weapons.Current.AmmoInClip = AmmoPrimInClip;
                    }
                }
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
    }


    /// <summary>
    /// backupType 1 spawns one car with a driver per count; type 2 spawns a helicopter with three
    /// hostile peds per count; any other value only runs the spawner call.
    /// </summary>
    static void GameGlobalHostileBackup(int backupType, int backupCount)
    {
        // Picks a random point up to 100 units from the player in a random direction, for example
        // angle 0 and radius 50 puts it 50 units along +X.
        angle = _random.NextDouble() * Math.PI * 2;
        radius = _random.NextDouble() * 100.0;
        C_X = (float)(Game.Player.Character.Position.X + radius * Math.Cos(angle));
        C_Y = (float)(Game.Player.Character.Position.Y + radius * Math.Sin(angle));

        // C_X and C_Y are set once before the loop, so every type 1 car starts from the same
        // point; type 2 overwrites them each pass.
        for (int i = 0; i < backupCount; i++)
        {
            // The lines after each GameGlobalNewHostileSpawner call work on Enemy, relying on it
            // holding the newly spawned ped.
            GameGlobalNewHostileSpawner(false);
            switch (backupType)
            {
                case 1:

                    // The car is created high above the chosen point and PlaceOnNextStreet then
                    // moves it onto a road near there.
                    Car = World.CreateVehicle(new Model(-114291515), new Vector3(C_X, C_Y, 200f));
                    Wait(5);
                    Car.PlaceOnNextStreet();
                    Car.PrimaryColor = VehicleColor.MatteBlack;
                    Car.EngineRunning = true;

                    // EnemySpawnLoc gets the vehicle's X and Y with a fixed Z of -50000.
                    EnemySpawnLoc = new Vector3(Car.Position.X, Car.Position.Y, -50000.0f);

                    Car.EngineRunning = true;
                    // Seat -1 is the driver seat, so the spawned ped drives the car at speed 60
                    // with the given driving style flags.
                    Function.Call(Hash.SET_PED_INTO_VEHICLE, Enemy, Car, -1);
                    Enemy.DrivingSpeed = 60f;
                    Enemy.DrivingStyle = (DrivingStyle)537133612;
                    Wait(3);
                    // Waits a few milliseconds after seating before the combat task, with a very
                    // large radius.
                    Enemy.Task.FightAgainstHatedTargets(9999999f);
                    break;
                case 2:

                    // Each helicopter gets its own random point up to 400 units away and is
                    // spawned 100 units above the player's height.
                    angle = _random.NextDouble() * Math.PI * 2;
                    radius = _random.NextDouble() * 400.0;
                    C_X = (float)(Game.Player.Character.Position.X + radius * Math.Cos(angle));
                    C_Y = (float)(Game.Player.Character.Position.Y + radius * Math.Sin(angle));

                    Car = World.CreateVehicle(new Model(VehicleHash.Buzzard2), new Vector3(C_X, C_Y, Game.Player.Character.Position.Z + 100f));
                    Car.PrimaryColor = VehicleColor.MatteBlack;
                    Car.EngineRunning = true;

                    EnemySpawnLoc = new Vector3(Car.Position.X, Car.Position.Y, -50000.0f);

                    // Alpha 0 hides the ped's map blip, applied to all three occupants of the
                    // helicopter.
                    Enemy.CurrentBlip.Alpha = 0;

                    Function.Call(Hash.SET_PED_INTO_VEHICLE, Enemy, Car, -1);
                    Car.EngineRunning = true;
                    Wait(10);
                    Enemy.Task.FightAgainstHatedTargets(9999999f);

                    // Two more spawner calls fill seats 1 and 2, so each helicopter pass adds
                    // three peds; only the pilot gets a combat task here.
                    GameGlobalNewHostileSpawner(false);
                    Enemy.CurrentBlip.Alpha = 0;
                    Function.Call(Hash.SET_PED_INTO_VEHICLE, Enemy, Car, 1);

                    GameGlobalNewHostileSpawner(false);
                    Enemy.CurrentBlip.Alpha = 0;
                    Function.Call(Hash.SET_PED_INTO_VEHICLE, Enemy, Car, 2);
                    break;
            }
        }
    }
}
