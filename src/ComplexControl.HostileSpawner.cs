/*
 * Spawns one hostile ped for the mission, either dropped by parachute near the squad centre or
 * placed on a street near the player. A spawn point and either a weapon index (parachute) or a
 * clone ID (street) are chosen first. GameGlobalCharacterLibrary is then called, and the Enemy it
 * leaves is configured: placement or a parachute task, combat stats, team relationship group, blip
 * style and weapon. The ped is then added to SSEnemyGroup and SSEnemySpawned is counted up.
 */
using GTA;
using GTA.Math;
using GTA.Native;
using System.Drawing;


public partial class ComplexControl : GTA.Script
{
    private static void GameGlobalNewHostileSpawner(bool ChuteSpawn)
    {
        if (ChuteSpawn)
        {
            // Random radius of 0 to 15 units, so parachutists start near the squad centre rather
            // than on a fixed ring.
            Vector3 spawnSpot = SSmissionSquadCenter.Around(15f * (float)_random.NextDouble());
            RaycastResult groundRay = World.Raycast(new Vector3(spawnSpot.X, spawnSpot.Y, 1500f), new Vector3(0.0f, 0.0f, -90f), 99999f, IntersectOptions.Everything);
            // The ray is cast downward from 1500 units up, and the spawn height is set 70 units
            // above whatever it hits, giving room to deploy a chute.
            EnemySpawnLoc = new Vector3(spawnSpot.X, spawnSpot.Y, groundRay.HitCoords.Z + 70f);
            // An RPG (index 17) is rolled by rank: 1 in 12 at rank 2, 1 in 8 at rank 3, 1 in 4 at
            // rank 4. A failed roll, or any other rank, falls to default, where Next(1, 17) yields
            // 1 to 16 and so never gives an RPG.
            switch (SSplayerCurrentRank)
            {
                case 2:
                    if (_random.Next(1, 13) == 1)
                    {
                        EnemyWeaponIndex = 17;
                        break;
                    }
                    goto default;
                case 3:
                    if (_random.Next(1, 9) == 1)
                    {
                        EnemyWeaponIndex = 17;
                        break;
                    }
                    goto default;
                case 4:
                    if (_random.Next(1, 5) == 1)
                    {
                        EnemyWeaponIndex = 17;
                        break;
                    }
                    goto default;
                default:
                    EnemyWeaponIndex = _random.Next(1, 17);
                    break;
            }
        }
        else
        {
            EnemySpawnLoc = World.GetNextPositionOnStreet(Game.Player.Character.Position.Around(230f));
            // Next's upper bound is exclusive, so the +1 makes SStotalAvatarCount itself
            // selectable.
            CharSquadCloneID = _random.Next(1, SStotalAvatarCount + 1);
        }
        // Runs after the spawn location and clone ID are set; everything below reads Enemy.
        GameGlobalCharacterLibrary(false);
        if (ChuteSpawn)
        {
            int tries = 0;
            Vector3 landingSpot;
            RaycastResult groundRay;
            // A hit below Z 1 triggers a re-roll. tries counts 0 to 9, and on the eleventh cast
            // the loop exits with whatever it hit.
            while (true)
            {
                landingSpot = SSmissionSquadCenter.Around(60f * (float)_random.NextDouble());
                groundRay = World.Raycast(new Vector3(landingSpot.X, landingSpot.Y, Game.Player.Character.Position.Z + 2000f), new Vector3(0.0f, 0.0f, -90f), 99999f, IntersectOptions.Everything);
                if (groundRay.HitCoords.Z < 1f && tries < 10)
                    ++tries;
                else
                    break;
            }
            // Next(1, 3) returns 1 or 2, so cover is spawned at the landing point half the time.
            if (_random.Next(1, 3) == 1)
                GameGlobalCoverSpawner(groundRay.HitCoords, 1, 4f, true, true);
            Enemy.Task.ClearAllImmediately();
            TaskSequence chuteTask = new TaskSequence();
            chuteTask.AddTask.ParachuteTo(groundRay.HitCoords);
            chuteTask.AddTask.FightAgainstHatedTargets(999999f);
            // The sequence must be closed before PerformSequence. It is disposed once handed to
            // the ped, and AlwaysKeepTask keeps the ped on it.
            chuteTask.Close();
            Enemy.Task.PerformSequence(chuteTask);
            Enemy.AlwaysKeepTask = true;
            chuteTask.Dispose();
        }
        else
        {
            // Next(1, 7) gives 1 to 6, so the ped is moved 3 to 8 units from where it was created
            // and dropped to ground level.
            Vector3 spawnSpot = Enemy.Position.Around(2 + _random.Next(1, 7));
            RaycastResult groundRay = World.Raycast(new Vector3(spawnSpot.X, spawnSpot.Y, 1500f), new Vector3(0.0f, 0.0f, -90f), 99999f, IntersectOptions.Everything);
            Enemy.Position = groundRay.HitCoords;
        }
        // Combat ability is set to 1 or 2 with equal odds.
        QIndex = _random.Next(1, 3);
        switch (QIndex)
        {
            case 1:
                Function.Call(Hash.SET_PED_COMBAT_ABILITY, Enemy, 1);
                break;
            case 2:
                Function.Call(Hash.SET_PED_COMBAT_ABILITY, Enemy, 2);
                break;
        }
        Function.Call(Hash.SET_PED_SEEING_RANGE, Enemy, 100f);
        Function.Call(Hash.SET_PED_HEARING_RANGE, Enemy, 100f);
        Enemy.CanWrithe = false;
        Enemy.CanRagdoll = true;
        Enemy.IsCollisionProof = false;
        // Critical hits start enabled and are only turned off by the roll below.
        Enemy.CanSufferCriticalHits = true;
        Enemy.CanSwitchWeapons = true;
        Enemy.CanBeTargetted = true;
        Enemy.Health = 100;
        Enemy.Euphoria.ConfigureBullets.DoCounterImpulse = true;
        Enemy.Euphoria.ConfigureBulletsExtra.DoCounterImpulse = true;
        Enemy.Money = 0;
        // Next's upper bound is exclusive. With deepimpact_chance 5 the roll is 1 to 4, so one
        // enemy in four ignores critical hits.
        QIndex = _random.Next(1, deepimpact_chance);
        if (QIndex == 1)
            Enemy.CanSufferCriticalHits = false;
        Function.Call((Hash)602347721261201873L, Enemy, 10.0f);
        Function.Call((Hash)5146179700877021608L, Enemy, false);
        Enemy.AddBlip();
        // Team IDs other than 1 or 2 set no relationship group, and the blip keeps its default
        // sprite and scale.
        switch (SScurrentTeamID)
        {
            case 1:
                Function.Call(Hash.SET_PED_RELATIONSHIP_GROUP_HASH, Enemy, GetHash("SHARK"));
                Enemy.CurrentBlip.Sprite = (BlipSprite)153;
                Enemy.CurrentBlip.Scale = 0.6f;
                break;
            case 2:
                Function.Call(Hash.SET_PED_RELATIONSHIP_GROUP_HASH, Enemy, GetHash("COUGAR"));
                Enemy.CurrentBlip.Sprite = BlipSprite.Standard;
                Enemy.CurrentBlip.Scale = 0.5f;
                break;
        }
        if (ChuteSpawn)
        {
            Enemy.CurrentBlip.Color = (BlipColor)37;
        }
        else
        {
            // Street spawns also override the team blip scale with 0.6.
            Enemy.CurrentBlip.Color = (BlipColor)36;
            Enemy.CurrentBlip.Scale = 0.6f;
        }


        // Indices 9/10 and 11/12 share a weapon, so in the 1 to 16 draw each rifle has a 2 in 16
        // chance. MicroSMG and RPG set no accuracy. Any index outside 1 to 17 leaves the previous
        // SScurrentEnemyWeaponHash in place.
        switch (EnemyWeaponIndex)
        {
            case 1:
                SScurrentEnemyWeaponHash = WeaponHash.PistolMk2;
                Enemy.Accuracy = 20;
                break;
            case 2:
                SScurrentEnemyWeaponHash = WeaponHash.Pistol50;
                Enemy.Accuracy = 15;
                break;
            case 3:
                SScurrentEnemyWeaponHash = WeaponHash.MiniSMG;
                Enemy.Accuracy = 13;
                break;
            case 4:
                SScurrentEnemyWeaponHash = WeaponHash.APPistol;
                Enemy.Accuracy = 10;
                break;
            case 5:
                SScurrentEnemyWeaponHash = WeaponHash.MachinePistol;
                Enemy.Accuracy = 10;
                break;
            case 6:
                SScurrentEnemyWeaponHash = WeaponHash.MicroSMG;
                break;
            case 7:
                SScurrentEnemyWeaponHash = WeaponHash.SMGMk2;
                Enemy.Accuracy = 20;
                break;
            case 8:
                SScurrentEnemyWeaponHash = WeaponHash.CompactRifle;
                Enemy.Accuracy = 10;
                break;
            case 9:
            case 10:
                SScurrentEnemyWeaponHash = WeaponHash.AssaultRifle;
                Enemy.Accuracy = 10;
                break;
            case 11:
            case 12:
                SScurrentEnemyWeaponHash = WeaponHash.CarbineRifle;
                Enemy.Accuracy = 10;
                break;
            case 13:
                SScurrentEnemyWeaponHash = WeaponHash.AdvancedRifle;
                Enemy.Accuracy = 10;
                break;
            case 14:
                SScurrentEnemyWeaponHash = WeaponHash.BullpupRifle;
                Enemy.Accuracy = 10;
                break;
            case 15:
                SScurrentEnemyWeaponHash = WeaponHash.MG;
                Enemy.Accuracy = 10;
                break;
            case 16:
                SScurrentEnemyWeaponHash = WeaponHash.Gusenberg;
                Enemy.Accuracy = 15;
                break;
            case 17:
                SScurrentEnemyWeaponHash = WeaponHash.RPG;
                break;
        }
        // Runs after the team and spawn-type blip settings, so RPG carriers always show this
        // colour and scale.
        if (SScurrentEnemyWeaponHash == WeaponHash.RPG)
        {
            Enemy.CurrentBlip.Color = (BlipColor)58;
            Enemy.CurrentBlip.Scale = 0.6f;
        }
        // Gives 999 rounds of the chosen weapon. FullAuto is applied afterwards for every weapon
        // type.
        Enemy.Weapons.Give(SScurrentEnemyWeaponHash,999, false, true);
        Enemy.FiringPattern = FiringPattern.FullAuto;
        Enemy.CurrentBlip.IsShortRange = true;
        // Registers the ped in the shared enemy group and counts it as spawned.
        SSEnemyGroup.Add(Enemy);
        ++SSEnemySpawned;
    }
}
