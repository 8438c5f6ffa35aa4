/*
 * Holds the shared static state of the script: tuning values, timers, entity references and
 * parallel per-agent lists. It also holds the routines that move the persistent progress counters
 * between disk and memory. GameGlobalSaveGameManagementOneShot writes a default main save file if
 * none exists and then loads its first 100 integers into GlobalSave. That load has to happen
 * before GameGlobalEndGameUpdate, which indexes GlobalSave up to 24 and changes it in memory after
 * each mission. GameGlobalSaveRoyalAvatar writes the selected agent's setup to a second file,
 * which the end-game update deletes when the player dies with agent slot 5. GameGlobalCodeName
 * fills the shared code-name word list.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using GTA;
using GTA.Math;
using GTA.Native;

    public partial class ComplexControl : Script
    {

	/// <summary>
	/// Filled from the main save file's first 100 lines by GameGlobalSaveGameManagementOneShot.
	/// Code here also uses index 3 as the merit count, index 6 as a second counter raised on each
	/// survived mission, and index 55, which defaults to 2.
	/// </summary>
	private static List<int> GlobalSave = new List<int>();
	//0 Owner Tutorial Completed
	//1 Totals score
	//2 Current Season score
	//4 Merit leftover 
	//5 Rank
	//8	Total Eliminations	
	//21 Rookie
	//22 Contractor
	//23 Specialist
	//24 Operator


	private static int CurrentVersion = 1;
	private static int OnlineVersion = 1;
	private static float newversion_timer = 200.0f;
	private static int CURRENT_SPLASH_VERSION = 1;
	private static string CCVERSION = "COMPLEX CONTROL v1.0";
	private static string OnlineVersionURL = "http://updates.example/fetchver/version.txt";
	private static string Username = "USER";

	
	private static int SStotalAvatarCount = 70;
	private static int SStotalSpecialCount = 50;
	
	private static int SettingsCount = 6;
	
	private static int SSMeritCap = 10;
	/// <summary>
	/// Merit threshold: when the leftover at GlobalSave[4] goes strictly above this, one merit is
	/// added to GlobalSave[3] and this amount is subtracted. A leftover of exactly 5000 stays
	/// unconverted.
	/// </summary>
	private static int CCPtoNextMerit = 5000;
	private static int RA_Cost = 5;
	private static int RATrade_Cost = 2;
	private static int TradeValue = 0;
	private static float BlinkAIIgnore = 0.0f;
	private static float BlinkAIIgnoreTime = 180.0f;
	private static float loopvar = 0.0f;
	private static int SScontestantsLeft = 80;
	/// <summary>
	/// Added together with the rank bonus to GlobalSave indices 1, 2 and 4 when a mission ends
	/// without a death.
	/// </summary>
	private static int SScurrentScore = 0;
	/// <summary>
	/// Added to GlobalSave[8] at the end of every mission, whatever the outcome.
	/// </summary>
	private static int SSplayerKillCount = 0;
	/// <summary>
	/// Chooses the end-of-mission bonus and which of GlobalSave 21 to 24 is incremented. The
	/// starting value 1 earns no bonus.
	/// </summary>
	private static int SSplayerCurrentRank = 1;
	private static int SSplayerCurrentLevel = 1;
	private static int SSplayerCurrentLevelClass = 1;
	/// <summary>
	/// Set to 1 when a fresh main save file is created.
	/// </summary>
	private static int SStutorialSteps = 0;
	private static int CharIndex = 0;
	private static int CharSquadCloneID = 0;
	private static float SSfpsMultiplier = 0.0f;
	
	private static int GlobalSwitch = 0;
	private static int SSgameStatus = -1;//-1 = Not Loaded, 0 = Loaded but not started, 1 = In Mission
	private static float SSmessageDisplayTime = 0.0f;
	private static string SSmessage = ".";
	private static int SSspecialScoreGoal = 100;
	private static int SSspecialScore	= 0;
	private static int SSmissionDifficulty = 1;
	private static int SSmissionsToComplete = 10;
	private static int SSmissionWins = 0;
	private static float SSendgameFade = 0.0f;
	private static float SSenergyCooldown = 540.0f;
	private static float SSenergyCooldownBaseValue = 540.0f;
	private static float SSblinkIgnoreTime = 0.0f;
	private static float blink_range = 80.0f;
	private static float weaponlock_timer = 0.0f;
	private static float OutOfZoneAllowedTime = 600.0f;
	private static float BaseTimeOutOfZone = 600.0f;
	private static float DataCaptureRange = 2.0f;
	private static int CCEventStatus = 0;
	private static Ped CCEventPED = null;
	
	private static bool RoyalAvatarOwned = false;
    private static int RoyalAvatarPurchasedStatus = 0; //0 not purchased, 1 In the Process, 2 Purchased
        private static float SSmissionTimer = 0.0f;
	private static bool DoFade = true;
	/// <summary>
	/// Evaluated once, when the class initializes. Static initializers run in declaration order, so
	/// SSmissionDifficulty is already 1 here, giving 1.6 - 1 * 0.2 = 1.4. Assigning
	/// SSmissionDifficulty later does not by itself change this value.
	/// </summary>
	private static float SStimeDifficultyScaler	= 1.6f - (SSmissionDifficulty * 0.2f);
	private static int SSenergyChargesAvailable = 3;
	private static List<Vector3> SScoordMasterSouth = new List<Vector3>();
	private static List<float> SScoordMasterHeadingSouth	= new List<float>();
	private static List<Vector3> SScoordMasterNorth = new List<Vector3>();
	private static List<float> SScoordMasterHeadingNorth	= new List<float>();
	/// <summary>
	/// Read from World.RenderingCamera once, at class initialization, so it keeps whichever camera
	/// was rendering at that moment.
	/// </summary>
	private static Camera defaultcam	= World.RenderingCamera;
	private static Vehicle SSplayerCar	= null;

	/// <summary>
	/// A single generator shared by the whole class. Random instances created in quick succession
	/// from the default seed can produce matching sequences.
	/// </summary>
	private static System.Random _random = new System.Random();
	private static bool FirstRunCompleted = false;
	private static int QIndex = 0;
	private static bool oneshotGroup = true;
	private static List<int> SSupgradeMasterList = new List<int>();
	private static List<int> SSupgradeInfo = new List<int>();
	private static float SShostileScanCounter = 0.0f;
	private static float SShostileScanCounter_RNG = 1800.0f;
	private static double angle = 0.0;
	private static double radius = 0.0;
	private static float C_X = 0.0f;
	private static float C_Y = 0.0f;
	private static bool SShackerEffectActive = false;
	private static int timesecondchanged = 0;
	private static bool SShpAlarm = true;
	private static int SSspecialKeyPressed = 1;
	private static float SSnextCombatRoll = 100.0f;
	private static float SSgetDoorsDelay = 0.0f;
	private static float SSweaponSwitchDelay = 60.0f;
	private static float SSvehicleLockDelay = 60.0f;
	private static bool SSinventoryUnlocked = true;
	private static float MoveSpeed = 1.0f;
	private static int EnemyWeaponIndex = 1;
	private static float healthregendelay = 0.0f;
	private static float healthlasthit = 100.0f;
	private static int healthregenrampup = 1;
	private static float healthregenrampupdelay = 0.0f;
	private static int Spec01 = 1;
	private static int Spec02 = 1;
	private static int Spec03 = 1;
	private static float SSkillStreakTimer = 0.0f;
	private static int SSkillStreakCounter = 0;
	private static float SSkillStreakBaseTime = 120.0f;
	private static int SSkillStreakScoreGains = 0;
	private static float SSkillStreakGainsShowTime = 0.0f;
	private static int SSkillStreakRoundScoreGains = 0;
	/// <summary>
	/// GameGlobalEndGameUpdate does not reset this before its rank switch, so a rank-1 win reuses
	/// whatever value it already holds.
	/// </summary>
	private static int SSrankScoreGains = 0;
	private static int SScurrentSelection = 1;
	private static bool SSsubMenuActive = false;
	private static int SScurrentVehicleSelection = 1;
	private static int SScurrentBadgeSelection = 1;
	/// <summary>
	/// Selected agent slot. It indexes the per-agent lists when the royal avatar is saved, and the
	/// value 5 decides whether a death deletes that save.
	/// </summary>
	private static int SScurrentAgentSelection = 1;
	private static int CharSelectionUIPOS = 1;
	private static int SScurrentSettingSelection = 1;
	private static int AvatarSelectionUIPOS = 1;
	private static int SScurrentDBPage = 1;
	private static bool SpecialInfoScreen = false;
	
	//Avatar Stats and Specs
	private static List<int> SSL_Character = new List<int>();
	private static List<int> SSL_Vehicle = new List<int>();
	/// <summary>
	/// One spec list per agent slot 1 to 5. The royal avatar save reads entries 1 to 3 of the list
	/// matching the selected slot.
	/// </summary>
	private static List<int> SSL_Spec1 = new List<int>();
	private static List<int> SSL_Spec2 = new List<int>();
	private static List<int> SSL_Spec3 = new List<int>();
	private static List<int> SSL_Spec4 = new List<int>();
	private static List<int> SSL_Spec5 = new List<int>();
	private static List<int> SSL_Specials = new List<int>();
	private static List<float> SSL_SpecialsTime = new List<float>();

	private static List<int> SSL_WeaponPrimary = new List<int>();
	private static List<int> SSL_WeaponAuxiliary = new List<int>();	
	private static List<int> SSL_Personality = new List<int>();
	private static List<int> SSL_Networth = new List<int>();
	private static List<int> SSL_Elims = new List<int>();
	private static List<int> SSL_Wins = new List<int>();
	private static List<int> SSL_Name = new List<int>();
	private static List<int> SSL_CodeName1 = new List<int>();
	private static List<int> SSL_CodeName2 = new List<int>();
	/// <summary>
	/// Only entries 0 to 2 are written to the royal avatar save, for every agent slot.
	/// </summary>
	private static List<int> SSL_RAStats = new List<int>();
	private static List<string> SSL_SpecialDesc = new List<string>();
	private static List<string> SSL_VehicleNames = new List<string>();
	private static List<string> SSL_CodeNames = new List<string>();
	private static List<string> SSL_LastNames = new List<string>();
	private static List<string> SSL_PrimWeaponNames = new List<string>();
	private static List<string> SSL_AuxWeaponNames = new List<string>();
	private static List<Prop> SSL_CreatedWorldProps = new List<Prop>();
	private static List<float> SSeventDirectorTimers = new List<float>();
	private static List<int> SSL_TeamApparences = new List<int>();
	private static List<int> SSL_LSpecs = new List<int>();
	private static List<int> SSL_LeaderSpecials = new List<int>();
	private static List<float> SSL_LeaderSpecialsTime = new List<float>();
	


	
	
	//agent global
	private static float SShpRegenMULT = 1.0f;
	private static float SSenergyrechargeMULT = 0.75f;
	private static float SSblinkReachMULT = 1.0f;
	private static float SSagentkitMessageTimer = 0.0f;
	private static string MessageString = "";
	private static float SSagentkitMessageDuration = 0.0f;

	//WORLD GLOBALS
	private static bool SSDriveShoot = false;
	private static bool SSenemyGroupEmpty = true;
        private static bool SSplayerCarExist	= false;
	private static Ped TargetedPed = null;

	//SPECIALS GLOBALS

	private static Vehicle Hydra	= null;
	private static Vehicle Havok = null;
	private static Vehicle Valkyrie	= null;
	private static Prop Hazard = null;
	private static Ped WingmanPed = null;
	private static Vector3 DestCrateLoc = new Vector3(0.0f, 0.0f, 0.0f);
	private static Prop ScavengerArmour = null;
	private static Ped Arrested = null;
	private static Ped KninePed1 = null;
	private static Ped KninePed2 = null;
	private static Prop CreateCrate = null;
	private static Vehicle HaywireVeh = null;
	private static Ped HavokPilot = null;

	private static Vector3 predatorLoc = new Vector3(0.0f, 0.0f, 0.0f);
	
	private static float matrix_cooldown = 1560.0f;
	private static float executioner_cooldown = 1680.0f;
	private static float predator_cooldown = 420.0f;
	private static float shaman_cooldown = 1080.0f;
	private static float focus_cooldown = 840.0f;
	private static float ambush_cooldown = 480.0f;
	private static float haywire_cooldown = 600.0f;
	private static float tactikal_cooldown = 840.0f;
	
	private static float rise_cooldown = 360.0f;
	private static float vortex_cooldown = 240.0f;
	private static float commando_cooldown = 360.0f;
	private static float live_cooldown = 900.0f;
	private static float deathmark_cooldown = 960.0f;
	private static float stimpack_cooldown = 120.0f;
	private static float prophet_cooldown = 1080.0f;
	private static float swapcore_cooldown = 480.0f;
	private static float recall_cooldown = 360.0f;
	private static float gust_cooldown = 240.0f;
	private static float create_cooldown = 240.0f;
	private static float riseII_cooldown = 720.0f;
	private static float nitro_cooldown = 240.0f;
	private static float specialweapon_cooldown = 240.0f;
	private static float shield_cooldown = 1680.0f;
	private static float predatorII_cooldown = 420.0f;
	private static float lowprofile_cooldown = 240.0f;
	private static float delivery_cooldown = 120.0f;
	private static float bloodfuse_cooldown = 180.0f;
	private static float radiant_cooldown = 600.0f;
	

    //time release controllers
    private static float amplifier_time = 0.0f;
	private static float prophet_shieldtimer = 0.0f;
	private static float predatormarker_time = 0.0f;
	private static float matrix_duration = 60.0f;
	private static float focus_duration = 180.0f;
	private static float tactikal_duration = 120.0f;
	/// <summary>
	/// Initialized from live_cooldown, which is declared earlier and so already holds 900. In the
	/// reverse order it would read 0.
	/// </summary>
	private static float live_duration = live_cooldown;
	private static bool AirVehicleActive = false;
	private static bool chaos_available	= false;
	
	private static float shield_duration = 180.0f;
	private static bool gatecrasher_available = false;
	private static bool shield_active	= false;
	private static bool commando_available = false;
	private static float AirVehicleTimer = 0.0f;
	private static bool fear_available	= false;
	private static float enova_delay	= 0.0f;
	private static bool valor_available = false;
	private static bool sentinel_available = false;
	private static bool titan_available = false;
	private static int deepimpact_chance = 4;
	private static bool blinkhunter_available	= false;
	private static bool prestige_active	= false;
	private static float ScavengerATime = 0.0f;
	private static bool mantra_available	= false;
	private static int FlyingVehicleType	= 1;
	private static bool scavenger_available = false;
	private static bool starforce_available	= false;
	private static bool knine_available	= false;
	private static bool TEKPHOBIA_JustBlinked	= false;
	private static float ambush_duration	= 300.0f;
	private static float haywire_explosioncountdown	= 0.0f;
	private static bool union_available = false;
	private static bool shaman_available = false;
	private static bool prophet_available = false;
	private static bool prophetShieldActive = false;
	private static bool wingman_available = false;
	private static bool enova_available = false;
	private static float driver_refresh_timer = 10.0f;
	
	private static bool AgentClean	= true;
	private static bool SoundAllowed = true;

	/// <summary>
	/// Wraps handle 0 rather than holding null, so the field is never null before a real prop is
	/// assigned.
	/// </summary>
	private static Prop SSplayerWeaponPrimary = new Prop(0);
	private static bool WeaponIsPrimary = false;
	
	private static List<int> SSterroristProbability = new List<int>();

	
	private static List<Ped> SSEnemyGroup	= new List<Ped>();
	private static List<Ped> SSEnemyAmbientGroup	= new List<Ped>();
	private static List<Ped> SSEnemyParatroopersGroup = new List<Ped>();
	private static List<Ped>	SSEnemyGroupArrested = new List<Ped>();
	private static List<Ped> SSEnemyGroupSpecterElite = new List<Ped>();
	private static List<Ped> SSEnemyGroupRoadkillDrivers = new List<Ped>();
	private static List<Ped> CompanionGroup = new List<Ped>();

	private static List<Vehicle>	SSEnemyVehicleGroup	= new List<Vehicle>();
	private static List<Ped>	SSenemyDriversGroup	= new List<Ped>();

	//Squad Mission Globals
	private static List<Vector3>	SSzoneVEC3Group = new List<Vector3>();
	private static List<Prop> SScreditCacheProps = new List<Prop>();
	/// <summary>
	/// Same pattern as the prop fields: a handle-0 wrapper instead of null.
	/// </summary>
	private static Blip SSmissionNextZoneBlip = new Blip(0);
	private static int SSmissionZoneCount = 1;
	private static int SSmissionZoneStep	= 1;
	private static float SSmissionZoneScale = 260.0f;
	private static float SSmissionZoneCreationDelay = 10800.0f;
	private static float SSmissionDelayToNextZone = 2400.0f;
	private static Vector3 SSmissionZoneCenter = new Vector3(0f,0f,0f);
	private static Vector3 SSmissionFIRSTZoneCenter	= new Vector3(0f,0f,0f);
	private static Vector3 SSmissionNextZoneCenter = new Vector3(0f,0f,0f);
	private static Vector3 SSmissionSquadCenter = new Vector3(0f,0f,0f);
	private static float SSmissionTimeOutOfZone = 600.0f;
	private static int SSmissionAmbientAILimit = 14;
	private static float SSmissionEndCounter = 0.0f;
	
	private static int SScurrentTeamID = 1;
	private static float SSscanBlipScaler = 0.0f;
	private static int SSEnemySpawned = 0;
	private static int SStollCount = 0;
	private static int SSmissionStatus = -1;
	private static int SScurrentMissionActive = 1;
	private static List<int> SSL_HostileCheckpointList = new List<int>();
	
	private static Prop props = new Prop(0);
	private static bool AmpSpawned = false;
	private static float DataPropTime	= 600.0f;

	//CC MODE SETTINGS
	private static bool ModActivated	= false;
	/// <summary>
	/// Appends the code-name word list to SSL_CodeNames, with the placeholder UNKNOWN at index 0.
	/// InsertRange at Count is an append, so each call adds another full copy. Positions match the
	/// listed order only when the method runs once on an empty list.
	/// </summary>
	static void GameGlobalCodeName()
	{
	    SSL_CodeNames.InsertRange(SSL_CodeNames.Count, new String[]{"UNKNOWN","Access","Ace","Active","Addict","Age","Agenda","Agent","Aggressive","Air","All","Amber","Ambiant","Anger","Angle","Apocalypse","Archives","Arms","Army","Arrow","Art","Ashes","Assassin","Asset","Auto","Axis","Ball","Battle","Bear","Bee","Bird","Black","Blade","Blizzard","Blood","Blue","Bomb","Bond","Border","Bound","Breaker","Breath","Breeze","Bridge","Bright","Bronze","Bulletin","Caliber","Call","Calm","Cannon","Cascade","Case","Ceiling","Champion","Chance","Channel","Chaos","Chase","Cheater","Clash","Class","Claymore","Clever","Cliff","Climb","Close","Cloud","Clue","Code","Complex","Concept","Concrete","Connection","Control","Copy","Core","Courage","Crasher","Crimson","Critical","Crystal","Cursor","Curve","Dagger","Damage","Dance","Danger","Dark","Dart","Data","Day","Death","Debut","Decision","Delta","Denied","Depth","Desert","Design","Desire","Despair","Destination","Destiny","Diamond","Dice","Disk","District","Dive","Division","Dome","Double","Dragon","Drift","Duty","Dye","Eagle","Earth","East","Echo","Eclipse","Edge","Effect","Eight","Eject","Eleven","Empty","End","Enemy","Entity","Envy","Etiquette","Exile","Exotic","Eyes","Falcon","Fall","False","Far","Fate","Fault","Fear","Fever","Fierce","Fighter","Figure","Final","Fire","First","Fist","Five","Flare","Flavor","Flight","Flow","Fog","Force","Forge","Form","Fortune","Four","Fox","Frame","Free","Fresh","Front","Future","Gain","Game","Gate","Gear","Generic","Ghost","Gift","Glass","God","Gold","Goliath","Grand","Green","Grid","Guardian","Guide","Gun","Hacker","Hail","Hall","Hammer","Hater","Hawk","Hazard","Hero","High","Hold","Home","Honor","Horizon","Hostile","Hound","Hundred","I","Ice","II","III","Impact","Index","Infinity","IV","Jewel","Joy","Justice","Keep","Key","Kick","Killer","King","Kingdom","Knight","Ladder","Lance","Landing","Law","Layer","Leader","Lecture","Lens","Level","Leviathan","Liberator","License","Life","Light","Limit","Line","Lizard","Lock","Logic","Long","Loop","Loud","Loyal","Mad","Maneuver","Marble","March","Mark","Mask","Matrix","Meta","Metal","Meteor","Meter","Method","Metric","Might","Mile","Mist","Moist","Money","Morale","Mountain","Move","Nation","Native","Navy","Need","Needle","Network","Neutral","New","Night","Nightmare","Nine","Nocturne","Noise","North","Note","Nova","Novel","Now","Nuclear","Ocean","Offense","Offer","Old","One","Operation","Operative","Orange","Orbit","Origin","Outline","Pact","Parallel","Party","Pay","Peace","Perception","Perfect","Phoenix","Platinum","Player","Point","Power","Predator","Profile","Progressive","Purple","Quick","Radio","Range","Reaction","Reactor","Reaper","Recon","Red","Relaxed","Response","Retreat","Rich","Ride","Ridge","Rift","Rise","Risk","Rock","Roll","Rook","Rotation","Round","Route","Router","Rule","Rush","Rust","Safe","Saint","Sand","Satellite","Scale","Scar","Scorpion","Scraper","Second","Sector","Secure","Seize","Seller","Sentinel","Seven","Shadow","Sharp","Shield","Shine","Shore","Shot","Sight","Silence","Silhouette","Silver","Singularity","Six","Sky","Slayer","Slice","Smash","Snake","Snow","Soap","Somber","Soul","Sound","South","Spark","Spectrum","Speed","Sphere","Spider","Spirit","Spite","Spring","Stalk","Stand","Star","Stare","State","Steal","Steel","Sting","Storm","Story","Straw","Stride","Strike","Style","Summer","Sun","Surface","Swift","Sword","Symbol","System","Tactical","Talent","Target","Teal","Tech","Teller","Ten","Terror","Theft","Threat","Three","Throne","Thunder","Tiger","Time","Titan","Torch","Torrent","Tower","Toxic","Trace","Trade","Trail","Trance","Transfer","Treasure","Tree","Trigger","Trilogy","Triple","True","Trust","Turn","Twelve","Two","Type","Typhoon","Umbrella","Unique","United","V","Valley","Vanish","Venom","Venus","Vigilante","Violent","Viper","Vision","Void","Volatile","Wall","Wanted","War","Watch","Way","Waypoint","Weapon","West","White","Will","Wind","Winter","Wolf","Writer","Zen","Zone" });
	}
	/// <summary>
	/// Writes the selected agent's setup to the second save file, one integer per line. The order
	/// is character, name, both code-name entries, primary and auxiliary weapon, vehicle, three
	/// spec values, then three RA stats. Every list is indexed by SScurrentAgentSelection, so each
	/// needs an entry there. A missing entry throws ArgumentOutOfRangeException midway and leaves a
	/// partly written file.
	/// </summary>
	static void GameGlobalSaveRoyalAvatar()
		{
			// This StreamWriter constructor creates the file or truncates an existing one, so each
			// call replaces the previous record instead of adding to it.
			using (StreamWriter outputFile = new StreamWriter(@".\THEAETIK\ComplexControl\UI\Titles\Image2.jpg"))
				{
					
						outputFile.WriteLine(SSL_Character[SScurrentAgentSelection]);
						outputFile.WriteLine(SSL_Name[SScurrentAgentSelection]);
						outputFile.WriteLine(SSL_CodeName1[SScurrentAgentSelection]);
						outputFile.WriteLine(SSL_CodeName2[SScurrentAgentSelection]);
						outputFile.WriteLine(SSL_WeaponPrimary[SScurrentAgentSelection]);
						outputFile.WriteLine(SSL_WeaponAuxiliary[SScurrentAgentSelection]);
						outputFile.WriteLine(SSL_Vehicle[SScurrentAgentSelection]);
						// The selection picks which spec list supplies entries 1 to 3. A selection
						// outside 1 to 5 matches no case, writes no spec lines and leaves a
						// 10-line file instead of 13 lines, which shifts the RA stats up three
						// lines.
						switch(SScurrentAgentSelection)
						{
							case 1:
								outputFile.WriteLine(SSL_Spec1[1]);
								outputFile.WriteLine(SSL_Spec1[2]);
								outputFile.WriteLine(SSL_Spec1[3]);
								break;
							case 2:
								outputFile.WriteLine(SSL_Spec2[1]);
								outputFile.WriteLine(SSL_Spec2[2]);
								outputFile.WriteLine(SSL_Spec2[3]);
								break;
							case 3:
								outputFile.WriteLine(SSL_Spec3[1]);
								outputFile.WriteLine(SSL_Spec3[2]);
								outputFile.WriteLine(SSL_Spec3[3]);
								break;
							case 4:
								outputFile.WriteLine(SSL_Spec4[1]);
								outputFile.WriteLine(SSL_Spec4[2]);
								outputFile.WriteLine(SSL_Spec4[3]);
								break;
							case 5:
								outputFile.WriteLine(SSL_Spec5[1]);
								outputFile.WriteLine(SSL_Spec5[2]);
								outputFile.WriteLine(SSL_Spec5[3]);
								break;
						}
						
						// RA stats come from fixed indices 0 to 2, independent of the selected
						// slot.
						outputFile.WriteLine(SSL_RAStats[0]);
						outputFile.WriteLine(SSL_RAStats[1]);
						outputFile.WriteLine(SSL_RAStats[2]);
						outputFile.Close();
				}
		}
	/// <summary>
	/// Ensures the main save file exists, writing defaults on first run, then loads the file's
	/// first 100 integers into GlobalSave. Values are appended, so GlobalSave indices match file
	/// lines only if the list is empty on entry. A second call would place another 100 entries
	/// after the first set.
	/// </summary>
	static void GameGlobalSaveGameManagementOneShot()
	{
		// Only a missing file triggers the defaults. An existing file, even a short one, is read
		// as it stands.
		if(!File.Exists(@".\THEAETIK\ComplexControl\UI\Titles\Image.jpg"))
		{	
			using (StreamWriter outputFile = new StreamWriter(@".\THEAETIK\ComplexControl\UI\Titles\Image.jpg"))
				{																	
					outputFile.WriteLine(0);//OwnerComplete
					outputFile.WriteLine(1);//Setting
					outputFile.WriteLine(0);//CurrentScore
					outputFile.WriteLine(5);//CharacterSelection	
					
					for(int i = 4; i < 50; i++)
					{
						outputFile.WriteLine(0);//Base Score
					}
						
					
					outputFile.WriteLine(2);//ComplexControlPointToMerit
					outputFile.WriteLine(2);//RA_Cost
					outputFile.WriteLine(1);//FirstRun
					outputFile.WriteLine(2);//RA_TradeCost
					outputFile.WriteLine(2);//System Command
					
					// Adds 100 more zero lines at indices 55 to 154, for 155 lines in all. Only
					// the first 100 are read back below.
					for(int i = 0; i < 100; i++)
					{
						outputFile.WriteLine(0);//HiddenVar
					}
					
					
					
					outputFile.Close();
				}
				

			// Set only when the file was just created, so a new save begins the tutorial at step
			// 1.
			SStutorialSteps = 1;
		}
			
		// Reads exactly 100 lines. int.Parse throws FormatException on a non-numeric line, and
		// ArgumentNullException when ReadLine returns null because the file has fewer than 100
		// lines.
		using (StreamReader inputFile = new StreamReader(@".\THEAETIK\ComplexControl\UI\Titles\Image.jpg"))
			{   
				for(int i = 0; i < 100; i++)
				{
					GlobalSave.Add(int.Parse(inputFile.ReadLine()));
				}
				inputFile.Close();
			}
		// A freshly written file has 0 at index 55, since the defaults stop at 54, so a new save
		// gets 2 here. A nonzero stored value is kept. The change is made in memory only.
		if(GlobalSave[55] == 0)
			GlobalSave[55] = 2;

		
	}

	
	/// <summary>
	/// Applies a finished mission to the in-memory save counters. Surviving adds score plus the
	/// rank bonus, may convert one merit, and raises index 5, index 6 and the counter for the
	/// current rank. Dying takes two off index 5, clears the season score and may delete the royal
	/// avatar file. Kills are added in both cases, and GlobalRefreshRank is called after every
	/// counter has changed. Nothing in this method writes GlobalSave to disk.
	/// </summary>
	static void GameGlobalEndGameUpdate(bool Died)
	{
	if(!Died)
		{
			// Ranks 2 to 4 set a fixed bonus of 1000 per rank above 1. Rank 1 or any other value
			// leaves SSrankScoreGains unchanged: 0 on the first call, otherwise the amount from an
			// earlier call.
			switch(SSplayerCurrentRank)
			{
				case 2:
					SSrankScoreGains = 1000;
					break;
				case 3:
					SSrankScoreGains = 2000;
					break;
				case 4:
					SSrankScoreGains = 3000;
					break;
			}
			

			// The same amount goes to the total (1), season (2) and merit leftover (4) counters.
			// For example, a score of 4500 at rank 3 adds 4500 + 2000 = 6500 to each.
			GlobalSave[1] += SScurrentScore + SSrankScoreGains;
			GlobalSave[2] += SScurrentScore + SSrankScoreGains;
			GlobalSave[4] += SScurrentScore + SSrankScoreGains;
			
			// At most one merit converts per call. Starting from a leftover of 0, a 6500 gain
			// gives 6500 > 5000, so index 3 rises by one and 1500 remains. A leftover of 12000
			// would convert once and keep 7000.
			if(GlobalSave[4] > CCPtoNextMerit)
			{
				GlobalSave[3]++;
				GlobalSave[4] -= CCPtoNextMerit;
			}
				
			GlobalSave[5]++;
			GlobalSave[6]++;
			// Per-rank counters at indices 21 to 24 match the rank names listed under GlobalSave.
			// A rank outside 1 to 4 increments none of them.
			switch(SSplayerCurrentRank)
			{
			case 1:
				GlobalSave[21]++;
				break;
			case 2:
				GlobalSave[22]++;
				break;
			case 3:
				GlobalSave[23]++;
				break;
			case 4:
				GlobalSave[24]++;
				break;
			}
		}
		else
		{
			// A death subtracts two from index 5 with no lower bound applied here, so a value of 1
			// becomes -1.
			GlobalSave[5] -=2;
			// Dying with slot 5 removes the file that GameGlobalSaveRoyalAvatar writes. Other
			// slots leave that file in place.
			if(SScurrentAgentSelection == 5 && File.Exists(@".\THEAETIK\ComplexControl\UI\Titles\Image2.jpg"))
				File.Delete(@".\THEAETIK\ComplexControl\UI\Titles\Image2.jpg");
			// The season score resets to 0, while the total at index 1 keeps everything earned so
			// far.
			GlobalSave[2] = 0;
		}
		// Runs after the branch, so kills count toward index 8 whether the player survived or
		// died.
		GlobalSave[8] += SSplayerKillCount;
		GlobalRefreshRank();
	}

    }
