/*
 * Holds script-wide state in static fields, so every ComplexControl instance shares one copy of
 * each camera, blip, entity, weapon and position value.
 */
using System.Windows.Forms;
using System.Media;
using GTA;
using GTA.Native;
using GTA.Math;


public partial class ComplexControl : Script
{
    #region Variable constructs

    static string SoundFileLocation;
    static Camera uicam, uicam2;
    /// <summary>
    /// Vector3 fields start as the zero vector, so an unset location cannot be told apart from the
    /// world origin.
    /// </summary>
    static Vector3 EnemySpawnLoc;
    static Model SSplayerModel;
    static VehicleHash SSvehicleCurrent;
    static Blip SSplayerCarBlip;
    static WeaponHash SScurrentEnemyWeaponHash;
    static Vector3 SShostileScanLOC;
    static float SScarHeading;
    static Vector3 SScarPosition;
    static string SelectedVehicleModelName;
    static float SSbasehealthmultiplier;
    static Vector3 ENova;
    static Vector3 RecallLOC;
    static WeaponTint wTintIndex;
    static VehicleColor SSplayerCarCPrimary, SSplayerCarCSecondary;
    static int AmmoPrimInClip, AmmoAuxInClip;
    static WeaponHash WeaponPrimaryHash, WeaponAuxiliaryHash;
    static int PrimaryAmmo, AuxiliaryAmmo;
    static Blip SSmissionBaseZoneBlip, SSscanBlip;

    static Vector3 PropPosition;


    #endregion
    #region Create Media
    /// <summary>
    /// Enemy and Car stay null until assigned, so any reader must handle null first.
    /// </summary>
    static Ped Enemy;
    static Vehicle Car;

    static Prop DataProp;
    static VehicleHash CurrentVehicleHash;
    static Model vehiclereq;
    static WeaponHash weaponhashreq;
    #endregion

}
