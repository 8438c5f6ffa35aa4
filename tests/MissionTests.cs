/*
 * Plays whole missions of the ComplexControl script through a TestGame. Each test builds a game
 * folder, may write the agent file, presses keys with Key and advances frames with Tick. It then
 * reads the outcome from the world (peds, blips, props), from the texts and textures Recorder
 * captured, from private statics fetched by name through TestGame.Field, and from the save lines
 * in game.Save. Zone, Hud and InFront use LINQ Last or First and throw when nothing matches, so
 * they are only used once a mission is running.
 */
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using GTA;
using GTA.Math;
using GTA.Native;
using Xunit;

// Jobs 4 to 11: a mission played through keys and frames, read from the world, the HUD and the save.
public class MissionTests
{
    const string Avatar = @".\THEAETIK\ComplexControl\UI\Titles\Image2.jpg";
    /// <summary>
    /// Hud compares x with ==, so these must be exactly the x positions the HUD draws at, with no
    /// tolerance.
    /// </summary>
    const float KillsX = 0.908f, ScoreX = 0.950f; // the HUD's kill count and score

    static Ped Player => TestGame.Player;

    // A mission from a fresh game folder; with three specials, as the owned Royal Avatar (agent 5).
    static TestGame Mission(params int[] specials)
    {
        var game = new TestGame();
        if (specials.Length == 3) WriteAvatar(game, specials);
        game.StartMission();
        return game;
    }

    // Image2.jpg: character, last name, code names, primary 1 (AssaultRifleMk2), auxiliary 1 (Pistol50), vehicle, specials, record.
    static void WriteAvatar(TestGame game, int[] specials, int vehicle = 1)
        => File.WriteAllLines(game.PathOf(Avatar), new[] { 1, 1, 1, 2, 1, 1, vehicle }.Concat(specials).Concat(new[] { 0, 0, 0 }).Select(i => i.ToString()));

    /// <summary>
    /// The tests treat this private static as the phase: -2 right after Enter, 2 in play, 3 after a
    /// win, -3 after a death, 0 once the mission has closed and 1 back in the menu.
    /// </summary>
    static int Status => TestGame.Field<int>("SSgameStatus");

    /// <summary>
    /// The last visible radius blip in colour 38. Other colours seen here are 4 for the upcoming
    /// zone, and 36 and 37 for the vehicle event and the parachuting squad.
    /// </summary>
    static Blip Zone => World.GetActiveBlips().Last(b => b.Radius > 0 && (int)b.Color == 38 && b.Alpha > 0);

    /// <summary>
    /// Recomputed on every read. Peds in vehicles count too, which is why several tests filter with
    /// IsInVehicle.
    /// </summary>
    static Ped[] Hostiles => World.GetAllPeds().Where(p => p != Player && p.IsAlive && p.RelationshipGroup != Player.RelationshipGroup).ToArray();

    /// <summary>
    /// The last text drawn at exactly x; Last throws InvalidOperationException when nothing was
    /// drawn there.
    /// </summary>
    static string Hud(float x) => Recorder.Texts.Last(t => t.X == x).Text;

    /// <summary>
    /// Special numbers come from texture names ending in specialN.png, in draw order with repeats
    /// kept. specialcooldown.png has no digits and is skipped; the Enter test counts Distinct
    /// because of the repeats.
    /// </summary>
    static int[] HudSpecials => Recorder.Textures.Select(t => Regex.Match(t, @"special(\d+)\.png$"))
        .Where(m => m.Success).Select(m => int.Parse(m.Groups[1].Value)).ToArray();

    // The player's legs (the host's "goto").
    static void Goto(Vector3 at) => Player.Position = new Vector3(at.X, at.Y, World.GroundHeight);

    // A hostile brought 5 m in front of the player, alone in the line of fire.
    static Ped InFront()
    {
        // First throws when no hostile is alive, so callers first tick until a squad has landed
        // (180 frames in these tests).
        Ped hostile = Hostiles.First();
        hostile.Position = Player.Position + Player.ForwardVector * 5;
        return hostile;
    }

    // The player's gun at the hostile in front; the kill counts on the next frame.
    static void KillOne(TestGame game, Ped hostile = null)
    {
        // A hostile passed in is taken as already placed and is not moved. With none, the first
        // hostile is brought in front.
        if (hostile == null) InFront();
        Host.Fire();
        // The kill reaches the HUD count and the score only after this frame.
        game.Tick();
    }

    [Fact]
    public void EnterInTheMenuStartsTheMissionInThePersonalVehicleInsideTheZone()
    {
        var game = new TestGame();
        game.ToMenu();
        game.Key(Keys.Return);
        // Enter sets the phase to -2 at once. The personal vehicle and the zone only exist after
        // the 200 frames below, when the phase is 2.
        Assert.Equal(-2, Status);
        game.Tick(200);

        Assert.Equal(2, Status);
        // Single: the start spawns exactly one personal-vehicle blip, and the player sits in that
        // car.
        Blip car = World.GetActiveBlips().Single(b => b.Sprite == BlipSprite.PersonalVehicleCar);
        Assert.NotNull(Player.CurrentVehicle);
        Assert.Equal(car.Position, Player.CurrentVehicle.Position);
        Assert.Equal(260f, Zone.Radius);
        Assert.True(Player.Position.DistanceTo2D(Zone.Position) < 260);
        Assert.True(TestGame.ShowsTexture("elimscr.png"));
        // Three different special icons, one for each special of the agent.
        Assert.Equal(3, HudSpecials.Distinct().Count());
        Assert.Equal("0", Hud(ScoreX));
    }

    [Fact]
    public void HealthRegeneratesEnergyRechargesAndTheOutOfZoneTimerKills()
    {
        var game = Mission(27, 1, 36);   // not 22, which allows 20 s out of the zone
        // At 50 health the HUD shows 50%. Within 600 frames health is back to the full 100.
        Player.Health = 50;
        game.Tick();
        Assert.True(TestGame.Shows("50%"));
        game.Tick(600);
        Assert.Equal(100, Player.Health);

        // E spends one energy charge. Energy2 shows at once and still after 531 frames, and
        // Energy3 shows after 546, so the recharge lands between those two frames.
        game.Key(Keys.E);
        game.Tick();
        Assert.True(TestGame.ShowsTexture("Energy2.png"));
        game.Tick(530);
        Assert.True(TestGame.ShowsTexture("Energy2.png"));
        game.Tick(15);
        Assert.True(TestGame.ShowsTexture("Energy3.png"));

        // 300 m east of the centre lies outside the 260 m zone.
        Goto(Zone.Position + new Vector3(300, 0, 0));
        game.Tick();
        // The expectations fit a count of ten units of 60 frames, shown rounded down. After 1
        // frame it reads 9, and after 300 frames 5, as in the reset test below. The player is
        // alive after 599 frames and dead on frame 600.
        Assert.True(TestGame.Shows("RETURN TO ZONE 9"));
        game.Tick(598);
        Assert.True(Player.IsAlive);
        game.Tick();
        Assert.False(Player.IsAlive);
        game.Tick(2);
        // The death phase -3 follows two frames later, with the cause shown on screen.
        Assert.Equal(-3, Status);
        Assert.True(TestGame.Shows("KILLED BY OUT OF ZONE TIMER"));
    }

    [Fact]
    public void EventDirectorDropsSquadsShrinksTheZoneAndTheHeldFinalZoneWins()
    {
        var game = Mission();
        var before = game.Save;
        // No hostiles at the start; the director's first events are in place by frame 180.
        Assert.Empty(Hostiles);
        game.Tick(180);
        Assert.Equal(5, Hostiles.Count(h => (int)h.CurrentBlip.Color == 37));                // the parachuting squad
        Assert.Contains(Hostiles, h => h.IsInVehicle() && (int)h.CurrentBlip.Color == 36);   // a vehicle event

        KillOne(game);                                                                      // counted in the save at the end

        // A hostile on foot sunk to Z -20 is put back on the ground, inside the current zone,
        // within 800 frames.
        Ped stray = Hostiles.First(h => !h.IsInVehicle());
        stray.Position = new Vector3(stray.Position.X, stray.Position.Y, -20);
        game.Tick(800);
        Assert.Equal(World.GroundHeight, stray.Position.Z);
        Assert.True(stray.Position.DistanceTo2D(Zone.Position) <= Zone.Radius);

        var zones = new System.Collections.Generic.List<float>();
        bool nextZoneBlip = false, nextZoneText = false, victoryText = false;
        // Each frame records the radius when it changes and keeps the player at the centre, so the
        // out-of-zone timer never runs. 16000 frames cap the run in case the phase never leaves 2.
        for (int i = 0; i < 16000 && Status == 2; i++)
        {
            // LastOrDefault gives 0 on the empty list, so the first radius, 260, is always
            // recorded.
            if (zones.LastOrDefault() != Zone.Radius) zones.Add(Zone.Radius);
            if (Player.Position.DistanceTo2D(Zone.Position) > 1) Goto(Zone.Position);
            game.Tick();
            // The flags stay true once seen: the next zone's colour-4 blip, its countdown text and
            // the final victory countdown each appear in some frame.
            nextZoneBlip |= World.GetActiveBlips().Any(b => b.Radius > 0 && (int)b.Color == 4 && b.Alpha > 0);
            nextZoneText |= Recorder.Texts.Any(t => t.Text.StartsWith("NEXT ZONE IN ") && t.Text.EndsWith(" SECONDS.."));
            victoryText |= TestGame.Shows("VICTORY IN 4 SECONDS..");
        }
        // Four zones in order, 260, 140, 40 and the final 5 m. Holding the last one wins and gives
        // phase 3.
        Assert.Equal(new float[] { 260, 140, 40, 5 }, zones);
        Assert.True(nextZoneBlip && nextZoneText && victoryText);
        Assert.Equal(3, Status);

        // 601 frames after the win the mission closes (phase 0) and the save is written.
        game.Tick(601);
        Assert.Equal(0, Status);
        var after = game.Save;
        // The one kill above is worth 100, added to both the total and the season score.
        Assert.Equal(int.Parse(before[1]) + 100, int.Parse(after[1]));   // total score
        Assert.Equal(int.Parse(before[2]) + 100, int.Parse(after[2]));   // season score
        Assert.Equal(int.Parse(before[5]) + 1, int.Parse(after[5]));     // rank steps
        Assert.Equal(int.Parse(before[6]) + 1, int.Parse(after[6]));     // wins
        Assert.Equal(int.Parse(before[8]) + 1, int.Parse(after[8]));     // elims
    }

    [Fact]
    public void SpecialKeysFireTheAgentsSpecials()
    {
        var game = Mission(27, 1, 36);   // Stimpack, Psyche, Valor
        Player.Health = 40;
        // Stimpack heals on the key press itself, before any frame: 40 + 50 = 90.
        game.Key(Keys.D1);
        Assert.Equal(90, Player.Health);
        game.Tick();
        Assert.True(TestGame.ShowsTexture("Energy2.png"));
        Assert.True(TestGame.ShowsTexture("specialcooldown.png"));

        Goto(Zone.Position);
        // 180 frames bring the first squad, because Psyche needs a target.
        game.Tick(180);
        Ped target = Hostiles.First();
        target.Position = Player.Position + Player.ForwardVector * 10;
        game.Key(Keys.D2);
        // Psyche moves the player to 1.5 m from a target 10 m ahead (checked to two decimal
        // places) and switches to the knife.
        Assert.Equal(1.5, Player.Position.DistanceTo(target.Position), 2);
        Assert.Equal(WeaponHash.Knife, Player.Weapons.Current.Hash);

        game.Key(Keys.D3);
        game.Tick();
        // Valor has no activation; its key only shows this message.
        Assert.True(TestGame.Shows("VALOR IS A PASSIVE SPECIAL"));
    }

    [Fact]
    public void BlinkInstantVehicleWeaponSwitchAndLeavingTheJet()
    {
        var game = Mission(2, 27, 1);   // Star Force: a jet after 10 elims
        game.Tick(60);
        game.Key(Keys.Tab);                                    // no air vehicle: nothing
        Vehicle car = Player.CurrentVehicle;
        Assert.NotNull(car);

        // F leaves the car and lands within 3 m of it. A second F within 60 frames is refused, and
        // one after 60 frames gets back into the same car.
        game.Key(Keys.F);
        Assert.Null(Player.CurrentVehicle);
        Assert.True(Player.Position.DistanceTo(car.Position) < 3);
        game.Key(Keys.F);                                      // within 60 frames: refused
        Assert.Null(Player.CurrentVehicle);
        game.Tick(60);
        game.Key(Keys.F);
        Assert.Equal(car, Player.CurrentVehicle);

        Assert.Equal(WeaponHash.AssaultRifleMk2, Player.Weapons.Current.Hash);
        // Q swaps between the primary and the auxiliary weapon; the swap back is pressed after a
        // 60-frame pause.
        game.Key(Keys.Q);
        Assert.Equal(WeaponHash.Pistol50, Player.Weapons.Current.Hash);
        game.Tick(60);
        game.Key(Keys.Q);
        Assert.Equal(WeaponHash.AssaultRifleMk2, Player.Weapons.Current.Hash);

        Vector3 from = Player.Position;
        // E from the car blinks the player out more than 50 m straight along the forward vector:
        // the landing point lies within 1 m of from + forward × distance.
        game.Key(Keys.E);
        Assert.Null(Player.CurrentVehicle);
        float ahead = Player.Position.DistanceTo2D(from);
        Assert.True(ahead > 50);
        Assert.True(Player.Position.DistanceTo2D(from + Player.ForwardVector * ahead) < 1);
        game.Tick();
        Assert.True(TestGame.ShowsTexture("Energy2.png"));

        // Kills until the HUD shows 10 elims and ticks while no hostile is alive; 4000 iterations
        // cap the loop.
        for (int i = 0; i < 4000 && int.Parse(Hud(KillsX)) < 10; i++)
        {
            if (Hostiles.Any()) KillOne(game);
            else game.Tick();
        }
        game.Tick();
        // VehicleHash.Lazer is 0xB39B0AE6, above int.MaxValue, so it is cast unchecked to compare
        // with the signed Model.Hash; a checked constant cast would not compile.
        Assert.Equal((int?)unchecked((int)VehicleHash.Lazer), Player.CurrentVehicle?.Model.Hash);
        // Tab returns the player to the personal car and removes the jet from the world.
        game.Key(Keys.Tab);
        Assert.Equal(car, Player.CurrentVehicle);
        Assert.DoesNotContain(World.GetAllVehicles(), v => v.Model.Hash == unchecked((int)VehicleHash.Lazer));
    }

    [Fact]
    public void KillsScoreRpgCarriersPayTheStreakAndValorHeals()
    {
        var game = Mission(36, 27, 1);   // Valor: +20 health an elim
        game.Tick(180);
        Player.Health = 150;
        // Valor adds 20 health per elim, so 150 becomes 170, and each kill adds 100 to the score.
        KillOne(game);
        game.Tick();
        Assert.Equal("1", Hud(KillsX));
        Assert.Equal("100", Hud(ScoreX));
        Assert.Equal(170, Player.Health);

        // A hostile given an RPG counts as a carrier. Its kill lifts the score from 100 to 400,
        // which is 300, and drops the usb-drive prop, which the HUD marks with daticon.png.
        Ped rpg = InFront();
        rpg.Weapons.Give(WeaponHash.RPG, 1, true, true);
        KillOne(game, rpg);
        game.Tick();
        Assert.Equal("400", Hud(ScoreX));
        Prop amplifier = World.GetAllProps().Single(p => p.Model == new Model("hei_prop_hst_usb_drive"));   // an RPG carrier drops one
        Assert.True(TestGame.ShowsTexture("daticon.png"));
        // Standing on the prop for two frames shows AMPLIFIER.
        Goto(amplifier.Position);
        game.Tick(2);
        Assert.True(TestGame.Shows("AMPLIFIER"));

        // Two kills inside the streak time pay 150 after 125 frames: 400 + 150 = 550.
        game.Tick(125);
        Assert.True(TestGame.Shows("+150 CCP"));
        Assert.Equal("550", Hud(ScoreX));

        // All foot hostiles share one spot, so a single shot can kill several. The kill count then
        // reads 2 plus those dead; 3 dead gives 5.
        Ped[] squad = Hostiles.Where(h => !h.IsInVehicle()).ToArray();   // one shot, all dead in one frame
        foreach (Ped hostile in squad) hostile.Position = Player.Position + Player.ForwardVector * 5;
        Host.Fire();
        int dead = squad.Count(h => !h.IsAlive);
        Assert.True(dead > 1);
        game.Tick(2);
        Assert.Equal((2 + dead).ToString(), Hud(KillsX));
    }

    [Fact]
    public void UShowsTheVictoryScreenWhereEnterBuysTheRoyalAvatarForTheNextStart()
    {
        var game = Mission();
        // Read from the HUD before any frame has run, as the start drew it.
        int[] specials = HudSpecials;
        var before = game.Save;
        game.Tick(180);
        KillOne(game);

        game.Key(Keys.U);
        game.Tick(2);
        Assert.True(TestGame.ShowsTexture(@".\THEAETIK\ComplexControl\UI\vict.png")); // in the one asset folder
        Assert.True(TestGame.ShowsTexture("RoyalNotif1.png"));
        game.Key(Keys.Return);
        Assert.Equal(specials, File.ReadAllLines(game.PathOf(Avatar)).Skip(7).Take(3).Select(int.Parse));
        game.Tick();
        Assert.True(TestGame.ShowsTexture("RoyalNotif2.png"));

        game.Tick(600);
        Assert.Equal(0, Status);
        var after = game.Save;
        Assert.Equal(int.Parse(before[3]) - 5, int.Parse(after[3]));    // merits
        Assert.Equal(int.Parse(before[13]) + 1, int.Parse(after[13]));  // Royal Avatar buys
        Assert.Equal(int.Parse(before[7]) + 1, int.Parse(after[7]));    // missions started
        Assert.Equal(before[1], after[1]);                              // U is no win: no score,
        Assert.Equal(before[6], after[6]);                              // no win counted

        // 300 more frames return to the menu (phase 1). Enter starts again with the bought avatar,
        // whose specials match.
        game.Tick(300);
        Assert.Equal(1, Status);
        game.Key(Keys.Return);
        game.Tick(200);
        Assert.Equal(specials, HudSpecials);
    }

    [Fact]
    public void DeathDropsTwoRankStepsResetsTheSeasonAndLosesTheRoyalAvatar()
    {
        var game = new TestGame();
        var save = new int[100];
        save[1] = 1; save[2] = 1000; save[3] = 5; save[5] = 5; save[49] = 1;
        save[50] = 2; save[51] = 2; save[52] = 1; save[53] = 2; save[54] = 2; save[55] = 2;
        File.WriteAllLines(game.PathOf(@".\THEAETIK\ComplexControl\UI\Titles\Image.jpg"), save.Select(i => i.ToString()));
        WriteAvatar(game, new[] { 27, 1, 36 });
        game.StartMission();

        // The death is not by the zone timer, so phase -3 shows without that message. It holds
        // through 482 frames and has closed (phase 0) by frame 492.
        Player.Kill();
        game.Tick(2);
        Assert.Equal(-3, Status);
        Assert.False(TestGame.Shows("KILLED BY OUT OF ZONE TIMER"));
        game.Tick(480);
        Assert.Equal(-3, Status);
        game.Tick(10);
        Assert.Equal(0, Status);
        // Rank steps drop by two, from 5 to 3, the season score resets to 0, and the agent file is
        // deleted.
        Assert.Equal("3", game.Save[5]);
        Assert.Equal("0", game.Save[2]);
        Assert.False(File.Exists(game.PathOf(Avatar)));
    }

    [Fact]
    public void OutOfZoneTimerResetsInsideTheZone()
    {
        var game = Mission(27, 1, 36);
        Vector3 center = Zone.Position;
        // After 300 frames outside, the count reads 5. One frame back in the zone removes the
        // message, and leaving again restarts the count at 9.
        Goto(center + new Vector3(300, 0, 0));
        game.Tick(300);
        Assert.True(TestGame.Shows("RETURN TO ZONE 5"));
        Goto(center);
        game.Tick();
        Assert.DoesNotContain(Recorder.Texts, t => t.Text.StartsWith("RETURN TO ZONE"));
        Goto(center + new Vector3(300, 0, 0));
        game.Tick();
        Assert.True(TestGame.Shows("RETURN TO ZONE 9"));
    }

    [Fact]
    public void StreaksPayOnlyForTwoOrMoreKillsInsideTheStreakTime()
    {
        var game = Mission();
        game.Tick(180);
        // A single kill pays no streak after 125 frames, so the score stays 100.
        KillOne(game);
        game.Tick(125);
        Assert.DoesNotContain(Recorder.Texts, t => t.Text.EndsWith(" CCP"));
        Assert.Equal("100", Hud(ScoreX));

        // Three kills in consecutive frames pay +250 CCP: 100 + 3 × 100 + 250 = 650.
        for (int i = 0; i < 3; i++) KillOne(game);
        game.Tick(125);
        Assert.True(TestGame.Shows("+250 CCP"));
        Assert.Equal("650", Hud(ScoreX));
    }

    [Fact]
    public void SpecialsRefuseFromTheCarWithoutTargetOnCooldownAndWithoutEnergy()
    {
        var game = Mission(27, 1, 36);
        // Still in the starting car, Psyche is refused.
        game.Key(Keys.D2);
        game.Tick();
        Assert.True(TestGame.Shows("NO ACTIVATION FROM VEHICLE"));

        Goto(Zone.Position);
        game.Key(Keys.D2);
        game.Tick();
        Assert.True(TestGame.Shows("NEED TARGET"));

        Player.Health = 40;
        // Stimpack is used at 40 health, and the immediate second press is refused on cooldown.
        game.Key(Keys.D1);
        game.Key(Keys.D1);
        game.Tick();
        Assert.True(TestGame.Shows("ON COOLDOWN"));

        // Two blinks use up the energy, and the third press leaves the player where they are.
        game.Key(Keys.E);
        game.Key(Keys.E);
        Vector3 spent = Player.Position;
        game.Key(Keys.E);
        Assert.Equal(spent, Player.Position);
        game.Tick();
        Assert.True(TestGame.Shows("NO ENERGY AVAILABLE"));

        // After 125 frames the message has gone; D1 then reports no energy.
        game.Tick(125);
        Assert.False(TestGame.Shows("NO ENERGY AVAILABLE"));
        game.Key(Keys.D1);
        game.Tick();
        Assert.True(TestGame.Shows("NO ENERGY AVAILABLE"));

        game = Mission(8, 11, 27);   // Ambush (a mine), Haywire (a car aimed at)
        game.Key(Keys.D1);           // from the car: a mine behind it
        Prop mine = World.GetAllProps().Single(p => p.Model == new Model("gr_prop_gr_pmine_01a"));
        Goto(Zone.Position);
        // Sets entry 8 of the private SSL_SpecialsTime list to 0 so the second Ambush press is not
        // refused on cooldown; 8 is the Ambush special's number here.
        TestGame.Field<System.Collections.Generic.List<float>>("SSL_SpecialsTime")[8] = 0;
        game.Key(Keys.D1);           // at open ground: no mine, the laid one stays
        game.Tick();
        Assert.True(TestGame.Shows("POINT AT NEARBY SURFACE"));
        Assert.True(mine.Exists());

        // An adder at the map origin must stay driveable, so a failed aim does not land on the car
        // at the origin.
        Vehicle parked = World.CreateVehicle("adder", new Vector3(0, 0, 0));
        game.Key(Keys.D2);           // at the sky: no car, not one at the map's origin either
        game.Tick();
        Assert.True(TestGame.Shows("NO VEHICLE TARGET"));
        Assert.True(parked.IsDriveable);
    }

    [Fact]
    public void DeathKeepsRankStepsAtLeastOneAndCountsTheElims()
    {
        var game = Mission();
        var before = game.Save;
        Assert.Equal("1", before[5]);
        game.Tick(180);
        KillOne(game);
        Player.Kill();
        game.Tick(492);
        Assert.Equal(0, Status);
        Assert.Equal("1", game.Save[5]);
        Assert.Equal(int.Parse(before[8]) + 1, int.Parse(game.Save[8]));
    }

    [Fact]
    public void OnlyTheENovaAgentsPersonalVehicleIsInvincible()
    {
        // Only the third special differs: with 44 the personal car is invincible, with 6 it is
        // not.
        Mission(27, 46, 6);
        Assert.False(Player.CurrentVehicle.IsInvincible);
        Mission(27, 46, 44);
        Assert.True(Player.CurrentVehicle.IsInvincible);

        var game = new TestGame();
        WriteAvatar(game, new[] { 27, 46, 6 }, 31);   // a Jester: its secondary colour is matte black
        game.StartMission();
        Assert.Equal(VehicleColor.MatteBlack, Player.CurrentVehicle.SecondaryColor);
    }

    [Fact]
    public void ASlowRoadkillDriverNearbyLeavesItsCarAndTheNextStillRamsThePlayer()
    {
        var game = Mission();
        // Reflection reaches the private static GameGlobalEnemyEvents of ComplexControl, and
        // Invoke takes null as the target because the method is static.
        var events = typeof(ComplexControl).GetMethod("GameGlobalEnemyEvents", BindingFlags.NonPublic | BindingFlags.Static);
        events.Invoke(null, new object[] { 1 });   // the director's vehicle event, twice: two ramming cars
        events.Invoke(null, new object[] { 1 });
        var drivers = TestGame.Field<System.Collections.Generic.List<Ped>>("SSEnemyGroupRoadkillDrivers");
        Ped slow = drivers[0], next = drivers[1];
        // The first driver is stopped 20 m ahead, and the second rolls at speed 5 from 8 m ahead.
        slow.CurrentVehicle.Position = Player.Position + Player.ForwardVector * 20;
        slow.CurrentVehicle.Speed = 0;
        next.CurrentVehicle.Position = Player.Position + Player.ForwardVector * 8;
        next.CurrentVehicle.Speed = 5;
        game.Tick(10);   // one refresh
        // The stopped driver leaves its car and is dropped from the roadkill list, and the next
        // one is pushed from 5 to 7.
        Assert.False(slow.IsInVehicle());
        Assert.DoesNotContain(slow, drivers);
        Assert.Equal(7, next.CurrentVehicle.Speed);
    }
}
