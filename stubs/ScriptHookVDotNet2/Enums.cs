// Stand-in for GTA V's ScriptHookVDotNet v2 scripting API (the game is not rebuilt): the enums the mod names.
// Hash: some members carry the game's native hash, the rest are numbered.
// WeaponHash, VehicleHash, PedHash: the game's joaat hash of the asset name.
using System;

namespace GTA.Native
{
    public enum Hash : ulong
    {
        ADD_BLIP_FOR_RADIUS = 1,
        ADD_TEXT_COMPONENT_SUBSTRING_PLAYER_NAME = 2,
        APPLY_FORCE_TO_ENTITY = 3,
        BEGIN_TEXT_COMMAND_DISPLAY_TEXT = 4,
        CLEAR_ENTITY_LAST_DAMAGE_ENTITY = 0xA72CD9CA74A5ECBA,
        CLEAR_PLAYER_WANTED_LEVEL = 5,
        DISPLAY_RADAR = 6,
        DO_SCREEN_FADE_IN = 7,
        DO_SCREEN_FADE_OUT = 8,
        DRAW_LIGHT_WITH_RANGE = 9,
        DRAW_MARKER = 10,
        DRAW_RECT = 0x3A618A217E5154F0,
        END_TEXT_COMMAND_DISPLAY_TEXT = 11,
        GET_CLOSEST_VEHICLE_NODE_WITH_HEADING = 12,
        GET_CURRENT_PED_WEAPON_ENTITY_INDEX = 13,
        GET_HASH_KEY = 14,
        GET_HEADING_FROM_VECTOR_2D = 15,
        GIVE_WEAPON_COMPONENT_TO_PED = 16,
        HAS_ENTITY_BEEN_DAMAGED_BY_ENTITY = 0xC86D67D52A707CF8,
        HAS_ENTITY_CLEAR_LOS_TO_ENTITY = 17,
        HAS_NAMED_PTFX_ASSET_LOADED = 18,
        HAS_WEAPON_ASSET_LOADED = 19,
        HIDE_HUD_AND_RADAR_THIS_FRAME = 0x719FF505F097FD20,
        REQUEST_NAMED_PTFX_ASSET = 20,
        REQUEST_WEAPON_ASSET = 21,
        RESET_AI_WEAPON_DAMAGE_MODIFIER = 22,
        SET_AI_WEAPON_DAMAGE_MODIFIER = 23,
        SET_BLOCKING_OF_NON_TEMPORARY_EVENTS = 24,
        SET_CLOCK_TIME = 25,
        SET_DISTANT_CARS_ENABLED = 26,
        SET_DRIVER_ABILITY = 27,
        SET_DRIVER_AGGRESSIVENESS = 28,
        SET_ENTITY_COLLISION = 29,
        SET_EVERYONE_IGNORE_PLAYER = 0x8EEDA153AD141BA4,
        SET_HEAD_BLEND_EYE_COLOR = 30,
        SET_MAX_WANTED_LEVEL = 31,
        SET_PARKED_VEHICLE_DENSITY_MULTIPLIER_THIS_FRAME = 32,
        SET_PED_COMBAT_ABILITY = 33,
        SET_PED_COMBAT_ATTRIBUTES = 34,
        SET_PED_COMPONENT_VARIATION = 35,
        SET_PED_DENSITY_MULTIPLIER_THIS_FRAME = 36,
        SET_PED_FLEE_ATTRIBUTES = 37,
        SET_PED_HAIR_COLOR = 38,
        SET_PED_HEAD_BLEND_DATA = 39,
        SET_PED_HEAD_OVERLAY = 40,
        SET_PED_HEAD_OVERLAY_COLOR = 41,
        SET_PED_HEARING_RANGE = 42,
        SET_PED_INTO_VEHICLE = 43,
        SET_PED_PROP_INDEX = 44,
        SET_PED_RELATIONSHIP_GROUP_HASH = 45,
        SET_PED_SEEING_RANGE = 46,
        SET_PED_STEERS_AROUND_OBJECTS = 47,
        SET_PED_STEERS_AROUND_PEDS = 48,
        SET_PED_SUFFERS_CRITICAL_HITS = 49,
        SET_PED_TO_RAGDOLL = 50,
        SET_PLAYER_MAX_ARMOUR = 51,
        SET_PLAYER_MELEE_WEAPON_DAMAGE_MODIFIER = 52,
        SET_PLAYER_MODEL = 53,
        SET_PLAYER_WEAPON_DAMAGE_MODIFIER = 0xCE07B9F7817AADA3,
        SET_RANDOM_VEHICLE_DENSITY_MULTIPLIER_THIS_FRAME = 54,
        SET_RELATIONSHIP_BETWEEN_GROUPS = 55,
        SET_RUN_SPRINT_MULTIPLIER_FOR_PLAYER = 56,
        SET_SCENARIO_PED_DENSITY_MULTIPLIER_THIS_FRAME = 57,
        SET_TEXT_CENTRE = 58,
        SET_TEXT_COLOUR = 0xBE6B23FFA53FB442,
        SET_TEXT_EDGE = 59,
        SET_TEXT_FONT = 60,
        SET_TEXT_SCALE = 61,
        SET_TEXT_WRAP = 62,
        SET_VEHICLE_DENSITY_MULTIPLIER_THIS_FRAME = 63,
        SET_WEATHER_TYPE_NOW = 64,
        START_PARTICLE_FX_NON_LOOPED_AT_COORD = 65,
        START_PARTICLE_FX_NON_LOOPED_ON_ENTITY = 66,
        STOP_ANIM_TASK = 67,
        TASK_WARP_PED_INTO_VEHICLE = 68,
        _SET_PTFX_ASSET_NEXT_CALL = 69,
        _START_SCREEN_EFFECT = 0x2206BF9A37B7F724,
        _TRANSITION_FROM_BLURRED = 0xEFACC8AEF94430D5,
    }

    public enum WeaponHash : uint
    {
        APPistol = 0x22D8FE39,
        AdvancedRifle = 0xAF113F99,
        AssaultRifle = 0xBFEFFF6D,
        AssaultRifleMk2 = 0x394F415C,
        AssaultSMG = 0xEFE7E2DF,
        AssaultShotgun = 0xE284C527,
        BZGas = 0xA0973D5E,
        Bat = 0x958A4A8F,
        BattleAxe = 0xCD274149,
        BullpupRifle = 0x7F229F94,
        BullpupRifleMk2 = 0x84D6FAFD,
        BullpupShotgun = 0x9D61E50F,
        CarbineRifle = 0x83BF0278,
        CarbineRifleMk2 = 0xFAD1F1C9,
        CombatMG = 0x7FD62962,
        CombatMGMk2 = 0xDBBD7280,
        CombatPDW = 0x0A3D4D34,
        CombatPistol = 0x5EF9FEC4,
        CompactGrenadeLauncher = 0x0781FE4A,
        CompactRifle = 0x624FE830,
        DoubleBarrelShotgun = 0xEF951FBB,
        Firework = 0x7F7497E5,
        FlareGun = 0x47757124,
        Grenade = 0x93E220BD,
        GrenadeLauncher = 0xA284510B,
        GrenadeLauncherSmoke = 0x4DD2DC56,
        Gusenberg = 0x61012683,
        HeavyPistol = 0xD205520E,
        HeavyShotgun = 0x3AABBBAA,
        HeavySniperMk2 = 0x0A914799,
        HomingLauncher = 0x63AB0442,
        Knife = 0x99B507EA,
        MG = 0x9D07F764,
        MachinePistol = 0xDB1AA450,
        MarksmanPistol = 0xDC4DB296,
        MarksmanRifle = 0xC734385A,
        MarksmanRifleMk2 = 0x6A6C02E0,
        MicroSMG = 0x13532244,
        MiniSMG = 0xBD248B55,
        Minigun = 0x42BF8A85,
        Molotov = 0x24B17070,
        Musket = 0xA89CB99E,
        Parachute = 0xFBAB5776,
        PipeBomb = 0xBA45E8B8,
        Pistol = 0x1B06D571,
        Pistol50 = 0x99AEEB3B,
        PistolMk2 = 0xBFE256D4,
        ProximityMine = 0xAB564B93,
        PumpShotgun = 0x1D073A89,
        PumpShotgunMk2 = 0x555AF99A,
        RPG = 0xB1CA77B1,
        Railgun = 0x6D544C99,
        Revolver = 0xC1B3C3D1,
        RevolverMk2 = 0xCB96392F,
        SMG = 0x2BE6766B,
        SMGMk2 = 0x78A97CD0,
        SNSPistol = 0xBFD21232,
        SNSPistolMk2 = 0x88374054,
        SawnOffShotgun = 0x7846A318,
        SmokeGrenade = 0xFDBC8A50,
        SniperRifle = 0x05FC3C11,
        SpecialCarbine = 0xC0A3098D,
        SpecialCarbineMk2 = 0x969C3D67,
        StickyBomb = 0x2C3731D9,
        StunGun = 0x3656C8C1,
        SweeperShotgun = 0x12E82D3D,
        SwitchBlade = 0xDFE37640,
        Unarmed = 0xA2719263,
        VintagePistol = 0x083839C4,
    }

    public enum VehicleHash : uint
    {
        Buzzard2 = 0x2C75F0DD,
        Lazer = 0xB39B0AE6,
    }

    public enum PedHash : uint
    {
        FreemodeMale01 = 0x705E61F2,
        FreemodeFemale01 = 0x9C9EFFD8,
        Husky = 0x4E8F95A2,
    }
}

namespace GTA
{
    public enum BlipColor { White = 0, Orange3 = 58 }
    public enum BlipSprite { Standard = 1, IncomingCall = 2, PersonalVehicleCar = 3 }
    public enum WeaponTint { Normal, Green, Gold, Pink, Army, LSPD, Orange, Platinum }
    public enum IntersectOptions { Everything, Map, Peds1 }
    public enum MarkerType { VerticalCylinder, UpsideDownCone }
    public enum ExplosionType { Rocket, Tanker }
    public enum PickupType { ArmourStandard }
    public enum VehicleSeat { Driver = -1, Passenger = 0 }
    public enum VehicleLandingGear { Retracted }
    public enum VehicleLockStatus { StickPlayerInside }
    public enum ForceType { MinForce }
    [Flags] public enum AnimationFlags { Loop = 1, UpperBodyOnly = 2, AllowRotation = 4 }
    public enum FiringPattern { FullAuto }
    /// <summary>
    /// Declared with no members in this stub, so only the value 0 exists, and only through a cast;
    /// ScriptHookVDotNet's DrivingStyle names driving styles with their flag values.
    /// </summary>
    public enum DrivingStyle { }
    public enum Weather { ExtraSunny, Clearing, Clouds, Overcast, Smog, Foggy }
    /// <summary>
    /// Members here take 0, 1, 2 and so on in listed order; in ScriptHookVDotNet each HUD component
    /// carries the game's component id (WantedStars 1, StreetName 9, for example), so an int cast
    /// gives different numbers.
    /// </summary>
    public enum HudComponent { StreetName, VehicleName, AreaName, Cash, WantedStars, MpCash, CashChange, Reticle }
    public enum InputMode { MouseAndKeyboard, GamePad }
    /// <summary>
    /// Numbered from 0 in listed order in this stub; ScriptHookVDotNet's Control members carry the
    /// game's input indices (Enter 23, VehicleExit 75), so casts to int differ.
    /// </summary>
    public enum Control { VehicleExit, Enter, Phone, ScriptRUp, ScriptPadDown, ScriptLB, ScriptPadLeft, ScriptPadUp, ScriptPadRight }
    public enum VehicleMod { Fender, Frame, SideSkirt, Exhaust, Spoilers, Armor, Engine, Transmission, Suspension, Brakes, Roof, FrontBumper, RearBumper }
    public enum VehicleToggleMod { Turbo, XenonHeadlights }
    public enum VehicleWindowTint { PureBlack }
    public enum VehicleWheelType { HighEnd }

    public enum VehicleColor
    {
        Blue, BrushedAluminium, BrushedBlackSteel, BrushedGold, BrushedSteel, Chrome,
        DefaultAlloyColor, EpsilonBlue, HotPink, MatteBlack, MatteDarkRed, MatteDesertBrown,
        MatteForestGreen, MatteGreen, MatteLimeGreen, MattePurple, MatteWhite, MetaillicVDarkBlue,
        MetallicAnthraciteGray, MetallicBlackPurple, MetallicBlackSteal, MetallicBlueSilver, MetallicBrightBlue, MetallicCabernetRed,
        MetallicCandyRed, MetallicChampagne, MetallicClassicGold, MetallicCream, MetallicDarkBlue, MetallicDiamondBlue,
        MetallicFormulaRed, MetallicFrostWhite, MetallicGasolineBlueGreen, MetallicGracefulRed, MetallicGraphiteBlack, MetallicLavaRed,
        MetallicOrange, MetallicRaceYellow, MetallicSeaGreen, MetallicSpinnakerBlue, MetallicStrawBeige, MetallicTorinoRed,
        MetallicUltraBlue, MetallicVermillionPink, MetallicWhite, MetallicYellowBird, PoliceCarBlue, PureWhite,
        Salmonpink, SecretGold, UtilBlackPoly, UtilBrightBlue, UtilDarkBlue, UtilDarkGreen,
        UtilLightBrown, UtilMidnightBlue, UtilOffWhite, UtilRed, WornBlack, WornBrown,
        WornGraphite, WornHoneyBeige, WornOffWhite, WornOrange, WornOrange2, WornRed,
        WornSilver, WornTaxiYellow, WornWhite,
    }
}
