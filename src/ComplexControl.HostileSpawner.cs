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
            Vector3 vector3 = SSmissionSquadCenter.Around(15f * (float)ComplexControl._random.NextDouble());
            RaycastResult raycastResult = World.Raycast(new Vector3(vector3.X, vector3.Y, 1500f), new Vector3(0.0f, 0.0f, -90f), 99999f, IntersectOptions.Everything);
            ComplexControl.EnemySpawnLoc = new Vector3(vector3.X, vector3.Y, raycastResult.HitCoords.Z + 70f);
            int num;
            switch (ComplexControl.SSplayerCurrentRank)
            {
                case 2:
                    num = ComplexControl._random.Next(1, 13);
                    if (num == 1)
                    {
                        ComplexControl.EnemyWeaponIndex = 17;
                        break;
                    }
                    goto default;
                case 3:
                    num = ComplexControl._random.Next(1, 9);
                    if (num == 1)
                    {
                        ComplexControl.EnemyWeaponIndex = 17;
                        break;
                    }
                    goto default;
                case 4:
                    num = ComplexControl._random.Next(1, 5);
                    if (num == 1)
                    {
                        ComplexControl.EnemyWeaponIndex = 17;
                        break;
                    }
                    goto default;
                default:
                    ComplexControl.EnemyWeaponIndex = ComplexControl._random.Next(1, 17);
                    break;
            }
        }
        else
        {
            ComplexControl.EnemySpawnLoc = World.GetNextPositionOnStreet(Game.Player.Character.Position.Around(230f));
            ComplexControl.CharSquadCloneID = ComplexControl._random.Next(1, ComplexControl.SStotalAvatarCount + 1);
        }
        ComplexControl.GameGlobalCharacterLibrary(false);
        if (ChuteSpawn)
        {
            int num1 = 0;
            Vector3 vector3;
            RaycastResult raycastResult;
            while (true)
            {
                vector3 = ComplexControl.SSmissionSquadCenter.Around(60f * (float)ComplexControl._random.NextDouble());
                raycastResult = World.Raycast(new Vector3(vector3.X, vector3.Y, Game.Player.Character.Position.Z + 2000f), new Vector3(0.0f, 0.0f, -90f), 99999f, IntersectOptions.Everything);
                if (raycastResult.HitCoords.Z < 1f && num1 < 10)
                    ++num1;
                else
                    break;
            }
            if (ComplexControl._random.Next(1, 3) == 1)
                ComplexControl.GameGlobalCoverSpawner(raycastResult.HitCoords, 1, 4f, true, true);
            ComplexControl.Enemy.Task.ClearAllImmediately();
            TaskSequence taskSequence = new TaskSequence();
            taskSequence.AddTask.ParachuteTo(raycastResult.HitCoords);
            taskSequence.AddTask.FightAgainstHatedTargets(999999f);
            taskSequence.Close();
            ComplexControl.Enemy.Task.PerformSequence(taskSequence);
            ComplexControl.Enemy.AlwaysKeepTask = true;
            taskSequence.Dispose();
        }
        else
        {
            Vector3 vector3 = ComplexControl.Enemy.Position.Around((float)(2 + ComplexControl._random.Next(1, 7)));
            RaycastResult raycastResult = World.Raycast(new Vector3(vector3.X, vector3.Y, 1500f), new Vector3(0.0f, 0.0f, -90f), 99999f, IntersectOptions.Everything);
            ComplexControl.Enemy.Position = raycastResult.HitCoords;
        }
        ComplexControl.QIndex = ComplexControl._random.Next(1, 3);
        switch (ComplexControl.QIndex)
        {
            case 1:
                Function.Call(Hash.SET_PED_COMBAT_ABILITY, (InputArgument)ComplexControl.Enemy, (InputArgument)1);
                break;
            case 2:
                Function.Call(Hash.SET_PED_COMBAT_ABILITY, (InputArgument)ComplexControl.Enemy, (InputArgument)2);
                break;
        }
        Function.Call(Hash.SET_PED_SEEING_RANGE, (InputArgument)ComplexControl.Enemy, (InputArgument)100f);
        Function.Call(Hash.SET_PED_HEARING_RANGE, (InputArgument)ComplexControl.Enemy, (InputArgument)100f);
        ComplexControl.Enemy.CanWrithe = false;
        ComplexControl.Enemy.CanRagdoll = true;
        ComplexControl.Enemy.IsCollisionProof = false;
        ComplexControl.Enemy.CanSufferCriticalHits = true;
        ComplexControl.Enemy.CanSwitchWeapons = true;
        ComplexControl.Enemy.CanBeTargetted = true;
        ComplexControl.Enemy.Health = 100;
        ComplexControl.Enemy.Euphoria.ConfigureBullets.DoCounterImpulse = true;
        ComplexControl.Enemy.Euphoria.ConfigureBulletsExtra.DoCounterImpulse = true;
        ComplexControl.Enemy.Money = 0;
        ComplexControl.QIndex = ComplexControl._random.Next(1, ComplexControl.deepimpact_chance);
        if (ComplexControl.QIndex == 1)
            ComplexControl.Enemy.CanSufferCriticalHits = false;
        Function.Call((Hash)602347721261201873L, (InputArgument)ComplexControl.Enemy, (InputArgument)10.0f);
        Function.Call((Hash)5146179700877021608L, (InputArgument)ComplexControl.Enemy, (InputArgument)false);
        ComplexControl.Enemy.AddBlip();
        switch (ComplexControl.SScurrentTeamID)
        {
            case 1:
                Function.Call(Hash.SET_PED_RELATIONSHIP_GROUP_HASH, (InputArgument)ComplexControl.Enemy, (InputArgument)ComplexControl.GetHash("SHARK"));
                ComplexControl.Enemy.CurrentBlip.Sprite = (BlipSprite)153;
                ComplexControl.Enemy.CurrentBlip.Scale = 0.6f;
                break;
            case 2:
                Function.Call(Hash.SET_PED_RELATIONSHIP_GROUP_HASH, (InputArgument)ComplexControl.Enemy, (InputArgument)ComplexControl.GetHash("COUGAR"));
                ComplexControl.Enemy.CurrentBlip.Sprite = BlipSprite.Standard;
                ComplexControl.Enemy.CurrentBlip.Scale = 0.5f;
                break;
        }
        if (ChuteSpawn)
        {
            ComplexControl.Enemy.CurrentBlip.Color = (BlipColor)37;
        }
        else
        {
            ComplexControl.Enemy.CurrentBlip.Color = (BlipColor)36;
            ComplexControl.Enemy.CurrentBlip.Scale = 0.6f;
        }


        switch (ComplexControl.EnemyWeaponIndex)
        {
            case 1:
                ComplexControl.SScurrentEnemyWeaponHash = WeaponHash.PistolMk2;
                ComplexControl.Enemy.Accuracy = 20;
                break;
            case 2:
                ComplexControl.SScurrentEnemyWeaponHash = WeaponHash.Pistol50;
                ComplexControl.Enemy.Accuracy = 15;
                break;
            case 3:
                ComplexControl.SScurrentEnemyWeaponHash = WeaponHash.MiniSMG;
                ComplexControl.Enemy.Accuracy = 13;
                break;
            case 4:
                ComplexControl.SScurrentEnemyWeaponHash = WeaponHash.APPistol;
                ComplexControl.Enemy.Accuracy = 10;
                break;
            case 5:
                ComplexControl.SScurrentEnemyWeaponHash = WeaponHash.MachinePistol;
                ComplexControl.Enemy.Accuracy = 10;
                break;
            case 6:
                ComplexControl.SScurrentEnemyWeaponHash = WeaponHash.MicroSMG;
                break;
            case 7:
                ComplexControl.SScurrentEnemyWeaponHash = WeaponHash.SMGMk2;
                ComplexControl.Enemy.Accuracy = 20;
                break;
            case 8:
                ComplexControl.SScurrentEnemyWeaponHash = WeaponHash.CompactRifle;
                ComplexControl.Enemy.Accuracy = 10;
                break;
            case 9:
            case 10:
                ComplexControl.SScurrentEnemyWeaponHash = WeaponHash.AssaultRifle;
                ComplexControl.Enemy.Accuracy = 10;
                break;
            case 11:
            case 12:
                ComplexControl.SScurrentEnemyWeaponHash = WeaponHash.CarbineRifle;
                ComplexControl.Enemy.Accuracy = 10;
                break;
            case 13:
                ComplexControl.SScurrentEnemyWeaponHash = WeaponHash.AdvancedRifle;
                ComplexControl.Enemy.Accuracy = 10;
                break;
            case 14:
                ComplexControl.SScurrentEnemyWeaponHash = WeaponHash.BullpupRifle;
                ComplexControl.Enemy.Accuracy = 10;
                break;
            case 15:
                ComplexControl.SScurrentEnemyWeaponHash = WeaponHash.MG;
                ComplexControl.Enemy.Accuracy = 10;
                break;
            case 16:
                ComplexControl.SScurrentEnemyWeaponHash = WeaponHash.Gusenberg;
                ComplexControl.Enemy.Accuracy = 15;
                break;
            case 17:
                ComplexControl.SScurrentEnemyWeaponHash = WeaponHash.RPG;
                break;
        }
        if (ComplexControl.SScurrentEnemyWeaponHash == WeaponHash.RPG)
        {
            ComplexControl.Enemy.CurrentBlip.Color = (BlipColor)58;
            ComplexControl.Enemy.CurrentBlip.Scale = 0.6f;
        }
        ComplexControl.Enemy.Weapons.Give(ComplexControl.SScurrentEnemyWeaponHash,999, false, true);
        ComplexControl.Enemy.FiringPattern = FiringPattern.FullAuto;
        ComplexControl.Enemy.CurrentBlip.IsShortRange = true;
        ComplexControl.SSEnemyGroup.Add(ComplexControl.Enemy);
        ++ComplexControl.SSEnemySpawned;
    }
}
