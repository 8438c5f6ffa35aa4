/*
 * Applies one of seventy fixed appearance presets, either to the player's selected agent or to the
 * current team. GameGlobalCharacterLibrary first stores a preset number in the shared CharIndex
 * field. For the player that number comes from SSL_Character; for a team it comes from
 * SSL_TeamApparences. The method then switches on CharIndex and forwards that preset's literal
 * values to GameGlobalPedAppearanceMP, together with the unchanged isplayer flag. Only on the
 * player path does it then start the "Teleport" effect and call GameGlobalVehicleLibrary(0), in
 * that order. The selection fields it reads must be set before it is called, because it takes no
 * arguments beyond isplayer.
 */
using System.Linq.Expressions;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

using GTA;
using GTA.Math;
using GTA.Native;

using static GTA.Native.Function;
using static GTA.Native.Hash;

public partial class ComplexControl : Script
{
    /// <summary>
    /// Applies a preset; isplayer chooses both the lookup table used and whether the player-only
    /// steps at the end run. It returns nothing and signals no failure: a preset number with no
    /// matching case skips the appearance call without any error. A bad index into either lookup
    /// table throws before anything is applied, so the method leaves nothing half-done in that
    /// case.
    /// </summary>
    private static void GameGlobalCharacterLibrary(bool isplayer)
    {
        // The two branches differ only in where the preset number comes from. After the if/else,
        // both paths share the same switch and the same GameGlobalPedAppearanceMP call shape, so
        // one preset table serves agents and teams alike.
        if (isplayer == true)
        {
            // SScurrentAgentSelection is used directly as a zero-based index. For example, a
            // selection of 2 reads SSL_Character[2]; if that element holds 5, the switch below
            // applies case 5. The selection must therefore already lie within the bounds of
            // SSL_Character.
            CharIndex = SSL_Character[SScurrentAgentSelection];
        }
        else
        {
            // Team IDs are treated as 1-based here: SScurrentTeamID 1 reads element 0, and 3 reads
            // element 2. A team ID of 0 would compute index -1, which is out of range for an array
            // or list and throws before the switch is reached.
            CharIndex = SSL_TeamApparences[SScurrentTeamID - 1];
        }
        // CharIndex is a shared field, not a local, so the preset number chosen above stays
        // visible to other code after this method returns. Only the values 1 through 70 have a
        // case. A value of 0, a negative number or anything above 70 matches nothing, and the
        // appearance call is skipped entirely.
        switch (CharIndex)
        {
            // Every case has the same shape. The isplayer flag is passed through unchanged,
            // followed by a "male" or "female" string and a run of integer and float literals.
            // Each call ends with two VehicleColor members and one WeaponTint. The literals are
            // positional, so keep the argument order identical to the other cases when editing or
            // adding a preset.
            case 1:
                // Trace: with isplayer true and SSL_Character[SScurrentAgentSelection] equal to 1,
                // this call receives "male", BrushedAluminium, BrushedBlackSteel and Platinum. The
                // player-only steps after the switch then follow.
                GameGlobalPedAppearanceMP(isplayer, "male", 0, 0, 17, 0, 45, 0, 30, 1, 0, 0, 76, 1, 0, 0, 72, 1, -1, -1, -1, -1, -1, -1, -1, -1, 0, 4, 0.8f, 0.7f, 0, 20, 0, 0, 1, 0, 28, -1, -1, 0, VehicleColor.BrushedAluminium, VehicleColor.BrushedBlackSteel, WeaponTint.Platinum);
                break;
            case 2:
                // The gender string is the only textual argument in these calls. The colours and
                // tints are enum members, so a misspelt one fails to compile, but a mistyped
                // gender string would still compile and be passed on as written.
                GameGlobalPedAppearanceMP(isplayer, "female", 0, 0, 40, 0, 27, 0, 22, 7, 93, 0, 31, 0, 0, 0, 65, 4, 15, 4, 9, 9, -1, -1, -1, -1, 40, 45, 0.6f, 0.1f, 0, 4, 0, 59, -1, 0, -1, 3, -1, 0, VehicleColor.MetallicUltraBlue, VehicleColor.PureWhite, WeaponTint.LSPD);
                break;
            case 3:
                GameGlobalPedAppearanceMP(isplayer, "female", 0, 0, 64, 0, 54, 2, 31, 0, 11, 0, 48, 0, 0, 0, 64, 1, 15, 7, -1, -1, -1, -1, -1, -1, 27, 0, 0.1f, 0.1f, 1, 17, 15, 29, 33, 0, -1, 0, 0, 11, VehicleColor.MatteBlack, VehicleColor.SecretGold, WeaponTint.Army);
                break;
            case 4:
                GameGlobalPedAppearanceMP(isplayer, "female", 0, 0, 33, 0, 4, 8, 36, 0, 0, 0, 26, 0, 0, 0, 64, 0, 14, 4, 12, 7, 4, 0, -1, -1, 45, 0, 0.1f, 0.1f, 0, 4, 0, 0, 2, 0, -1, 4, 1, 7, VehicleColor.MetallicWhite, VehicleColor.MatteBlack, WeaponTint.Normal);
                break;
            case 5:
                GameGlobalPedAppearanceMP(isplayer, "male", 0, 0, 108, 9, 31, 0, 24, 0, 0, 0, 56, 1, 0, 0, 50, 0, -1, -1, 15, 6, 0, 0, -1, -1, 3, 19, 0.9f, 0.9f, 0, 18, 0, 0, 30, 0, 10, -1, -1, 0, VehicleColor.MatteDesertBrown, VehicleColor.WornOrange, WeaponTint.Normal);
                break;
            case 6:
                GameGlobalPedAppearanceMP(isplayer, "female", 0, 0, 16, 1, 27, 0, 21, 7, 83, 2, 15, 0, 0, 0, 117, 1, 0, 7, 6, 9, -1, -1, -1, -1, 45, 36, 0.3f, 0.5f, 0, 17, 29, 24, 1, 0, -1, 14, 0, 7, VehicleColor.WornOrange2, VehicleColor.MetallicOrange, WeaponTint.Orange);
                break;
            case 7:
                // This preset passes 16f for both float arguments, while many others pass values
                // between 0 and 1. The floats are forwarded exactly as written, with no clamping
                // or scaling done in this method.
                GameGlobalPedAppearanceMP(isplayer, "male", 0, 0, 104, 8, 35, 0, 21, 0, 111, 1, 12, 0, 0, 0, 72, 3, 15, 1, -1, -1, -1, -1, -1, -1, 0, 3, 16f, 16f, 5, 21, 15, 32, 0, 0, 26, -1, -1, 0, VehicleColor.UtilDarkBlue, VehicleColor.BrushedBlackSteel, WeaponTint.LSPD);
                break;
            case 8:
                GameGlobalPedAppearanceMP(isplayer, "female", 0, 0, 0, 0, 77, 0, 24, 0, 0, 0, 98, 0, 0, 0, 164, 13, -1, -1, 27, 0, -1, -1, -1, -1, 40, 45, 0.5f, 0.5f, 0, 17, 60, 4, -1, 0, -1, -1, 1, 7, VehicleColor.Blue, VehicleColor.BrushedBlackSteel, WeaponTint.LSPD);
                break;
            case 9:
                GameGlobalPedAppearanceMP(isplayer, "female", 0, 0, 18, 3, 27, 0, 21, 9, 0, 0, 26, 0, 0, 0, 65, 0, 0, 0, 2, 10, 16, 0, -1, -1, 31, 6, 0.3f, 0.3f, 0, 16, 15, 26, 7, 0, -1, 4, 0, 4, VehicleColor.MetallicGracefulRed, VehicleColor.MatteBlack, WeaponTint.Orange);
                break;
            case 10:
                GameGlobalPedAppearanceMP(isplayer, "female", 0, 0, 73, 0, 47, 0, 8, 14, 83, 2, 53, 1, 0, 0, 69, 0, 0, 3, -1, -1, -1, -1, -1, -1, 40, 7, 0.2f, 0.2f, 0, 7, 29, 41, 2, 0, -1, 7, -1, 0, VehicleColor.MatteBlack, VehicleColor.MetallicYellowBird, WeaponTint.Platinum);
                break;
            case 11:
                GameGlobalPedAppearanceMP(isplayer, "male", 0, 0, 102, 8, 25, 0, 19, 0, 0, 0, 41, 2, 0, 0, 7, 0, 28, 1, 2, 9, 2, 0, -1, -1, 4, 2, 16f, 16f, 0, 1, 0, 0, 3, 0, 5, -1, -1, 0, VehicleColor.PureWhite, VehicleColor.BrushedBlackSteel, WeaponTint.Normal);
                break;
            case 12:
                GameGlobalPedAppearanceMP(isplayer, "male", 0, 0, 1, 0, 31, 0, 15, 8, 0, 0, 77, 7, 0, 0, 69, 1, -1, -1, -1, -1, -1, -1, -1, -1, 40, 8, 0.5f, 1f, 0, 17, 0, 0, 20, 0, 18, -1, -1, 0, VehicleColor.MetallicOrange, VehicleColor.MatteBlack, WeaponTint.Orange);
                break;
            case 13:
                GameGlobalPedAppearanceMP(isplayer, "male", 0, 0, 4, 0, 33, 0, 20, 5, 0, 0, 75, 3, 0, 0, 108, 4, -1, -1, -1, -1, -1, -1, -1, -1, 42, 6, 0.5f, 1f, 0, 18, 0, 0, 1, 0, 8, -1, -1, 0, VehicleColor.MetallicBlackPurple, VehicleColor.MatteBlack, WeaponTint.LSPD);
                break;
            case 14:
                // Many presets pass -1 in some integer positions and non-negative numbers in
                // others. This method forwards both unchanged, so how -1 is handled is left
                // entirely to GameGlobalPedAppearanceMP.
                GameGlobalPedAppearanceMP(isplayer, "female", 0, 0, 34, 0, 27, 3, 22, 1, 4, 3, 26, 1, 0, 0, 8, 2, 12, 0, 17, 0, 17, 0, 6, 0, 45, 6, 0.1f, 0.1f, 2, 10, 30, 13, 0, 0, -1, 4, -1, 0, VehicleColor.MatteBlack, VehicleColor.BrushedGold, WeaponTint.Army);
                break;
            case 15:
                GameGlobalPedAppearanceMP(isplayer, "male", 0, 0, 17, 3, 35, 0, 7, 0, 30, 0, 15, 0, 0, 0, 53, 2, 7, 0, 16, 0, 2, 0, -1, -1, 40, 0, 0.7f, 0f, 0, 4, 0, 0, 5, 0, 28, -1, -1, 0, VehicleColor.MetallicStrawBeige, VehicleColor.Chrome, WeaponTint.Platinum);
                break;
            case 16:
                // Cases 1 to 15 all pass 0 and 0 for the two integers right after the gender
                // string, but this preset passes 73 and 0. Later presets vary those positions too,
                // and each pair is passed through as written.
                GameGlobalPedAppearanceMP(isplayer, "male", 73, 0, 1, 0, 25, 0, 11, 9, 0, 0, 72, 3, 0, 0, 72, 0, 7, 2, 9, 0, -1, -1, -1, -1, 21, 12, 0.7f, 0.5f, 0, 0, 0, 0, 2, 0, 18, -1, -1, 0, VehicleColor.SecretGold, VehicleColor.MatteBlack, WeaponTint.Army);
                break;
            case 17:
                GameGlobalPedAppearanceMP(isplayer, "female", 0, 0, 0, 0, 54, 2, 44, 7, 63, 1, 51, 1, 0, 0, 64, 4, 0, 2, 21, 3, -1, -1, -1, -1, 40, 23, 0.15f, 1f, 0, 21, 0, 9, 0, 0, -1, 14, -1, 32, VehicleColor.UtilDarkGreen, VehicleColor.UtilBlackPoly, WeaponTint.Green);
                break;
            case 18:
                GameGlobalPedAppearanceMP(isplayer, "female", 0, 0, 126, 0, 44, 0, 36, 1, 83, 2, 14, 0, 0, 0, 173, 0, 19, 0, -1, -1, -1, -1, -1, -1, 34, 36, 0f, 1f, 1, 10, 0, 0, 33, 0, -1, 1, -1, 0, VehicleColor.MatteForestGreen, VehicleColor.DefaultAlloyColor, WeaponTint.Green);
                break;
            case 19:
                GameGlobalPedAppearanceMP(isplayer, "female", 0, 0, 120, 6, 4, 0, 24, 0, 83, 2, 16, 0, 0, 0, 7, 0, 14, 0, -1, -1, 6, 1, -1, -1, 45, 21, 0.45f, 0.4f, 0, 15, 1, 61, -1, 0, -1, 10, 1, 24, VehicleColor.MatteBlack, VehicleColor.MetallicCandyRed, WeaponTint.Orange);
                break;
            case 20:
                GameGlobalPedAppearanceMP(isplayer, "female", 0, 0, 5, 0, 11, 1, 7, 12, 11, 0, 11, 0, 0, 0, 10, 1, -1, -1, 16, 0, 9, 0, -1, -1, 27, 27, 0f, 0f, 0, 4, 55, 4, 1, 0, -1, 2, 5, 8, VehicleColor.PoliceCarBlue, VehicleColor.MatteBlack, WeaponTint.LSPD);
                break;
            case 21:
                GameGlobalPedAppearanceMP(isplayer, "female", 0, 0, 121, 8, 32, 0, 33, 4, 0, 0, 26, 0, 0, 0, 65, 6, 5, 1, 14, 9, -1, -1, -1, -1, 40, 27, 0.6f, 0.5f, 0, 10, 0, 0, -1, 0, -1, 6, 5, 7, VehicleColor.BrushedAluminium, VehicleColor.MetallicCandyRed, WeaponTint.Platinum);
                break;
            case 22:
                GameGlobalPedAppearanceMP(isplayer, "female", 0, 0, 111, 0, 76, 0, 26, 0, 0, 0, 67, 0, 0, 0, 183, 1, 91, 10, -1, -1, 17, 0, -1, -1, 31, 36, 0f, 0.4f, 0, 15, 0, 0, 33, 0, -1, 0, 0, 0, VehicleColor.MetallicStrawBeige, VehicleColor.MatteDarkRed, WeaponTint.Normal);
                break;
            case 23:
                GameGlobalPedAppearanceMP(isplayer, "female", 0, 0, 117, 8, 54, 2, 43, 4, 83, 2, 14, 0, 0, 0, 136, 1, 0, 0, 25, 8, 3, 0, -1, -1, 21, 0, 0f, 0f, 0, 4, 0, 0, 30, 0, -1, 4, -1, 0, VehicleColor.MatteDarkRed, VehicleColor.PureWhite, WeaponTint.Orange);
                break;
            case 24:
                GameGlobalPedAppearanceMP(isplayer, "male", 0, 0, 107, 7, 35, 0, 23, 9, 112, 0, 15, 0, 0, 0, 148, 3, 15, 1, -1, -1, -1, -1, -1, -1, 0, 18, 16f, 16f, 0, 6, 0, 0, 25, 0, 27, -1, -1, 0, VehicleColor.WornBrown, VehicleColor.MetallicClassicGold, WeaponTint.Army);
                break;
            case 25:
                // Here the two float arguments differ (8f and 0f). The float pair is not always a
                // matching pair, so each value has to be edited on its own rather than as a single
                // setting.
                GameGlobalPedAppearanceMP(isplayer, "male", 0, 0, 0, 0, 59, 9, 40, 2, 0, 0, 72, 3, 0, 0, 145, 6, -1, -1, -1, -1, -1, -1, -1, -1, 2, 8, 8f, 0f, 0, 18, 0, 0, 24, 0, 22, -1, -1, 0, VehicleColor.MetallicTorinoRed, VehicleColor.MetallicGraphiteBlack, WeaponTint.Orange);
                break;
            case 26:
                GameGlobalPedAppearanceMP(isplayer, "male", 0, 0, 42, 1, 81, 0, 7, 0, 0, 0, 15, 0, 0, 0, 148, 3, 15, 1, 2, 1, -1, -1, -1, -1, 3, 19, 16f, 0f, 0, 20, 28, 28, 32, 0, 12, 70, -1, 0, VehicleColor.MetallicBlackSteal, VehicleColor.PureWhite, WeaponTint.Platinum);
                break;
            case 27:
                GameGlobalPedAppearanceMP(isplayer, "male", 0, 0, 101, 9, 73, 0, 7, 11, 0, 0, 36, 0, 0, 0, 25, 0, 7, 1, 19, 0, 2, 0, -1, -1, 2, 2, 1f, 1f, 3, 12, 0, 0, 33, 0, 14, -1, -1, 0, VehicleColor.WornTaxiYellow, VehicleColor.BrushedBlackSteel, WeaponTint.Army);
                break;
            case 28:
                GameGlobalPedAppearanceMP(isplayer, "female", 0, 0, 111, 0, 77, 0, 24, 0, 0, 0, 67, 5, 0, 0, 166, 3, 14, 6, 3, 4, 17, 0, -1, -1, 40, 40, 1f, 1f, 0, 4, 63, 0, 33, 0, -1, 0, -1, 0, VehicleColor.MetallicCream, VehicleColor.WornBrown, WeaponTint.Army);
                break;
            case 29:
                GameGlobalPedAppearanceMP(isplayer, "male", 0, 0, 107, 8, 72, 0, 39, 0, 0, 0, 75, 0, 0, 0, 163, 0, 5, 0, 24, 2, 2, 0, -1, -1, 0, 0, 16f, 16f, 0, 36, 0, 0, -1, 0, -1, -1, -1, 0, VehicleColor.MetallicGraphiteBlack, VehicleColor.MetallicBlueSilver, WeaponTint.Platinum);
                break;
            case 30:
                GameGlobalPedAppearanceMP(isplayer, "male", 0, 0, 96, 0, 73, 3, 46, 6, 0, 0, 94, 0, 0, 0, 167, 9, 7, 2, 25, 1, 2, 0, -1, -1, 12, 12, 0f, 0f, 0, 22, 62, 0, 33, 0, 2, -1, -1, 0, VehicleColor.MatteLimeGreen, VehicleColor.MatteWhite, WeaponTint.Green);
                break;
            case 31:
                GameGlobalPedAppearanceMP(isplayer, "female", 0, 0, 16, 1, 87, 11, 15, 10, 3, 0, 14, 0, 0, 0, 207, 0, 12, 0, 19, 5, 5, 0, -1, -1, 21, 15, 0f, 0f, 29, 10, 29, 54, 2, 0, -1, 10, 6, 7, VehicleColor.WornGraphite, VehicleColor.MetallicCandyRed, WeaponTint.Normal);
                break;
            case 32:
                GameGlobalPedAppearanceMP(isplayer, "male", 54, 0, 2, 0, 81, 0, 34, 0, 0, 0, 15, 0, 0, 0, 205, 0, -1, -1, -1, -1, 1, 0, -1, -1, 7, 2, 16f, 16f, 25, 21, 0, 0, 11, 0, 15, -1, -1, 0, VehicleColor.MatteBlack, VehicleColor.SecretGold, WeaponTint.Army);
                break;
            case 33:
                GameGlobalPedAppearanceMP(isplayer, "female", 0, 0, 118, 8, 62, 1, 22, 11, 5, 5, 10, 0, 0, 0, 37, 4, -1, -1, -1, -1, 5, 0, -1, -1, 33, 28, 0.5f, 1f, 18, 4, 0, 34, 33, 0, -1, 7, 6, 6, VehicleColor.MetallicVermillionPink, VehicleColor.Salmonpink, WeaponTint.Pink);
                break;
            case 34:
                GameGlobalPedAppearanceMP(isplayer, "male", 0, 0, 0, 0, 79, 0, 57, 9, 0, 0, 15, 0, 0, 0, 200, 18, 15, 4, 25, 1, -1, -1, -1, -1, 0, 2, 16f, 16f, 0, 6, 60, 29, -1, 0, -1, 59, -1, 0, VehicleColor.WornOffWhite, VehicleColor.MetallicGasolineBlueGreen, WeaponTint.Green);
                break;
            case 35:
                GameGlobalPedAppearanceMP(isplayer, "female", 11, 2, 37, 0, 44, 4, 15, 12, 4, 2, 14, 0, 0, 0, 170, 3, 15, 1, -1, -1, 5, 0, -1, -1, 21, 15, 0f, 16f, 29, 10, 54, 41, -1, 0, -1, 71, -1, 0, VehicleColor.MetallicCandyRed, VehicleColor.MetallicWhite, WeaponTint.Orange);
                break;
            case 36:
                GameGlobalPedAppearanceMP(isplayer, "female", 0, 0, 115, 8, 77, 0, 24, 0, 63, 0, 7, 0, 0, 0, 69, 0, -1, -1, 0, 1, -1, -1, -1, -1, 40, 0, 0f, 0f, 23, 4, 61, 38, 28, 0, -1, 2, -1, 0, VehicleColor.WornGraphite, VehicleColor.MetallicUltraBlue, WeaponTint.LSPD);
                break;
            case 37:
                GameGlobalPedAppearanceMP(isplayer, "female", 0, 0, 85, 0, 78, 3, 21, 8, 10, 1, 14, 0, 0, 0, 165, 2, 15, 6, 12, 0, 7, 0, -1, -1, 40, 0, 0f, 0f, 0, 4, 0, 0, 30, 0, -1, 22, 7, 0, VehicleColor.WornGraphite, VehicleColor.MattePurple, WeaponTint.Pink);
                break;
            case 38:
                // Case 38 is the only preset that uses WeaponTint.Gold. The tints Platinum, LSPD,
                // Army, Normal, Orange, Green and Pink are each shared by several presets.
                GameGlobalPedAppearanceMP(isplayer, "male", 0, 0, 107, 7, 73, 0, 54, 0, 0, 0, 15, 0, 0, 0, 203, 15, 102, 7, 2, 0, 2, 0, -1, -1, 0, 10, 16f, 16f, 0, 21, 0, 0, -1, 0, 27, -1, -1, 0, VehicleColor.MetallicDarkBlue, VehicleColor.SecretGold, WeaponTint.Gold);
                break;
            case 39:
                GameGlobalPedAppearanceMP(isplayer, "male", 0, 0, 96, 0, 72, 3, 37, 0, 0, 0, 75, 3, 0, 0, 161, 0, 13, 2, 25, 4, 0, 0, -1, -1, 0, 0, 16f, 16f, 0, 0, 0, 0, -1, 0, -1, 62, -1, 0, VehicleColor.MetallicChampagne, VehicleColor.BrushedAluminium, WeaponTint.Platinum);
                break;
            case 40:
                // A team whose SSL_TeamApparences entry is 40 gets exactly the same literals as a
                // player whose SSL_Character entry is 40. Only the isplayer value passed along
                // differs, and only the player path runs the steps after the switch.
                GameGlobalPedAppearanceMP(isplayer, "female", 11, 0, 119, 8, 11, 11, 22, 3, 83, 2, 1, 12, 0, 0, 160, 0, 16, 5, -1, -1, -1, -1, -1, -1, 21, 0, 0f, 0f, 29, 14, 54, 59, -1, 0, -1, 64, 0, 9, VehicleColor.MetallicCream, VehicleColor.SecretGold, WeaponTint.Army);
                break;
            case 41:
                GameGlobalPedAppearanceMP(isplayer, "male", 0, 0, 100, 9, 4, 1, 25, 0, 0, 0, 1, 12, 0, 0, 72, 2, 107, 20, -1, -1, -1, -1, -1, -1, 0, 0, 16f, 16f, 8, 18, 0, 0, 33, 0, 0, -1, -1, 0, VehicleColor.MetallicAnthraciteGray, VehicleColor.WornHoneyBeige, WeaponTint.Platinum);
                break;
            case 42:
                GameGlobalPedAppearanceMP(isplayer, "female", 11, 1, 120, 9, 11, 14, 22, 2, 7, 0, 11, 15, 0, 0, 66, 2, -1, -1, -1, -1, -1, -1, -1, -1, 40, 40, 0f, 0f, 22, 60, 53, 14, 33, 0, -1, 0, 5, 24, VehicleColor.MatteDarkRed, VehicleColor.WornBlack, WeaponTint.Orange);
                break;
            case 43:
                GameGlobalPedAppearanceMP(isplayer, "male", 99, 5, 17, 0, 59, 9, 40, 9, 112, 2, 13, 2, 0, 0, 163, 0, 106, 20, 25, 7, 23, 0, -1, -1, 0, 0, 16f, 16f, 29, 68, 0, 0, 2, 0, 8, 55, -1, 0, VehicleColor.BrushedBlackSteel, VehicleColor.SecretGold, WeaponTint.Army);
                break;
            case 44:
                GameGlobalPedAppearanceMP(isplayer, "male", 0, 0, 4, 0, 71, 0, 61, 0, 0, 0, 31, 2, 0, 0, 29, 5, 106, 19, 25, 7, -1, -1, -1, -1, 0, 0, 16f, 16f, 31, 44, 0, 0, -1, 0, 1, 54, -1, 0, VehicleColor.UtilOffWhite, VehicleColor.SecretGold, WeaponTint.Army);
                break;
            case 45:
                // This preset uses some of the largest integer literals in the table, such as 194
                // and 262. They are passed through without adjustment, just like the small ones.
                GameGlobalPedAppearanceMP(isplayer, "female", 114, 3, 194, 9, 102, 12, 77, 3, 0, 0, 15, 0, 0, 0, 262, 12, 117, 3, -1, -1, 6, 0, -1, -1, 21, 0, 0f, 0f, 0, 17, 0, 0, 33, 0, -1, 4, -1, 0, VehicleColor.WornWhite, VehicleColor.MetallicBrightBlue, WeaponTint.LSPD);
                break;
            case 46:
                GameGlobalPedAppearanceMP(isplayer, "male", 0, 0, 141, 9, 83, 0, 63, 0, 112, 2, 13, 0, 0, 0, 163, 0, 106, 20, 12, 2, 2, 0, -1, -1, 0, 0, 16f, 16f, 0, 0, 0, 0, -1, 0, 18, -1, -1, 0, VehicleColor.BrushedBlackSteel, VehicleColor.MetallicCandyRed, WeaponTint.LSPD);
                break;
            case 47:
                GameGlobalPedAppearanceMP(isplayer, "female", 0, 0, 190, 4, 77, 0, 62, 25, 0, 0, 83, 2, 0, 0, 234, 2, 105, 22, 17, 9, 6, 1, -1, -1, 21, 0, 0f, 0f, 0, 57, 0, 0, -1, 0, -1, 29, -1, 0, VehicleColor.PureWhite, VehicleColor.UtilRed, WeaponTint.Platinum);
                break;
            case 48:
                GameGlobalPedAppearanceMP(isplayer, "male", 107, 0, 151, 14, 87, 10, 62, 6, 0, 0, 101, 9, 0, 0, 167, 2, 106, 9, 23, 8, -1, -1, -1, -1, 0, 0, 16f, 16f, 0, 0, 0, 0, -1, 0, -1, 49, -1, 0, VehicleColor.MetallicBrightBlue, VehicleColor.UtilBrightBlue, WeaponTint.Platinum);
                break;
            case 49:
                GameGlobalPedAppearanceMP(isplayer, "male", 0, 0, 17, 0, 87, 16, 60, 1, 0, 0, 15, 0, 0, 0, 220, 11, 106, 11, 24, 2, 23, 0, -1, -1, 0, 0, 16f, 16f, 29, 14, 0, 0, 2, 0, 11, 55, -1, 0, VehicleColor.MatteGreen, VehicleColor.MetaillicVDarkBlue, WeaponTint.Green);
                break;
            case 50:
                GameGlobalPedAppearanceMP(isplayer, "female", 11, 2, 121, 7, 102, 19, 77, 7, 83, 2, 160, 0, 0, 0, 262, 19, -1, -1, -1, -1, 0, 0, -1, -1, 21, 40, 0.4f, 0f, 0, 17, 32, 63, -1, 0, -1, 69, 0, 19, VehicleColor.MetallicSpinnakerBlue, VehicleColor.BrushedBlackSteel, WeaponTint.Pink);
                break;
            case 51:
                GameGlobalPedAppearanceMP(isplayer, "female", 105, 10, 191, 0, 87, 3, 33, 1, 0, 0, 10, 0, 0, 0, 210, 7, 0, 5, -1, -1, -1, -1, -1, -1, 21, 21, 0f, 0f, 0, 53, 28, 8, 23, 0, -1, -1, -1, 0, VehicleColor.PoliceCarBlue, VehicleColor.HotPink, WeaponTint.Pink);
                break;
            case 52:
                GameGlobalPedAppearanceMP(isplayer, "female", 0, 0, 189, 9, 27, 3, 33, 1, 0, 0, 38, 2, 0, 0, 24, 4, 22, 0, 21, 0, 9, 0, -1, -1, 21, 21, 0f, 0f, 0, 41, 28, 8, 23, 0, -1, 67, -1, 0, VehicleColor.UtilLightBrown, VehicleColor.MatteWhite, WeaponTint.Orange);
                break;
            case 53:
                GameGlobalPedAppearanceMP(isplayer, "female", 0, 0, 24, 0, 102, 0, 16, 2, 6, 0, 160, 0, 0, 0, 173, 0, 113, 4, -1, -1, 7, 0, -1, -1, 21, 21, 0f, 0f, 0, 65, 29, 63, -1, 0, -1, 59, 4, 35, VehicleColor.MetallicUltraBlue, VehicleColor.BrushedBlackSteel, WeaponTint.LSPD);
                break;
            case 54:
                GameGlobalPedAppearanceMP(isplayer, "female", 105, 3, 188, 14, 0, 6, 15, 0, 10, 0, 14, 0, 0, 0, 192, 19, 29, 1, -1, -1, -1, -1, -1, -1, 21, 21, 0f, 0f, 20, 15, 51, 61, 28, 0, -1, 5, -1, 0, VehicleColor.BrushedSteel, VehicleColor.WornRed, WeaponTint.LSPD);
                break;
            case 55:
                GameGlobalPedAppearanceMP(isplayer, "male", 36, 0, 146, 9, 86, 9, 63, 6, 0, 0, 15, 0, 0, 0, 200, 1, 74, 0, 24, 1, -1, -1, -1, -1, 0, 0, 16f, 16f, 0, 18, 0, 0, -1, 0, -1, -1, -1, 0, VehicleColor.MetallicCandyRed, VehicleColor.BrushedBlackSteel, WeaponTint.Pink);
                break;
            case 56:
                GameGlobalPedAppearanceMP(isplayer, "male", 0, 0, 100, 7, 4, 1, 50, 0, 84, 4, 72, 1, 0, 0, 77, 0, 106, 20, -1, -1, 2, 0, -1, -1, 0, 0, 16f, 16f, 8, 72, 0, 0, 33, 0, 1, -1, -1, 0, VehicleColor.MatteDarkRed, VehicleColor.WornSilver, WeaponTint.Orange);
                break;
            case 57:
                GameGlobalPedAppearanceMP(isplayer, "male", 11, 2, 82, 0, 10, 0, 42, 0, 84, 4, 69, 0, 0, 0, 31, 3, -1, -1, -1, -1, 2, 0, -1, -1, 0, 0, 16f, 16f, 8, 15, 41, 62, 33, 0, -1, 39, -1, 0, VehicleColor.MetallicSeaGreen, VehicleColor.MetallicDiamondBlue, WeaponTint.Green);
                break;
            case 58:
                GameGlobalPedAppearanceMP(isplayer, "female", 46, 0, 0, 0, 43, 0, 33, 3, 83, 2, 2, 0, 0, 0, 192, 23, 73, 8, -1, -1, -1, -1, -1, -1, 21, 0, 0f, 0f, 0, 6, 34, 0, -1, 0, -1, 71, 5, 16, VehicleColor.PureWhite, VehicleColor.HotPink, WeaponTint.Pink);
                break;
            case 59:
                GameGlobalPedAppearanceMP(isplayer, "male", 11, 0, 100, 4, 78, 2, 27, 0, 0, 0, 71, 1, 0, 0, 108, 1, 15, 2, -1, -1, 2, 0, -1, -1, 0, 0, 16f, 16f, 26, 56, 0, 0, -1, 0, -1, 16, -1, 0, VehicleColor.UtilMidnightBlue, VehicleColor.MetallicFormulaRed, WeaponTint.LSPD);
                break;
            case 60:
                GameGlobalPedAppearanceMP(isplayer, "female", 11, 0, 122, 8, 54, 2, 15, 0, 9, 0, 14, 0, 0, 0, 75, 1, 19, 0, -1, -1, 13, 0, -1, -1, 45, 45, 0f, 0f, 0, 42, 45, 0, -1, 0, -1, 69, -1, 0, VehicleColor.MetallicRaceYellow, VehicleColor.MetallicFrostWhite, WeaponTint.Army);
                break;
            case 61:
                GameGlobalPedAppearanceMP(isplayer, "female", 122, 0, 127, 1, 102, 0, 73, 23, 83, 2, 152, 0, 0, 0, 262, 4, 123, 0, -1, -1, 6, 0, -1, -1, 21, 0, 0f, 0f, 19, 17, 0, 0, 33, 0, -1, 22, 4, 24, VehicleColor.UtilRed, VehicleColor.BrushedBlackSteel, WeaponTint.Orange);
                break;
            case 62:
                // Presets near the end of the table, such as this one, use more non-zero values in
                // the leading integer positions than the early ones. The call shape is still the
                // same, so the same argument order applies.
                GameGlobalPedAppearanceMP(isplayer, "male", 110, 21, 6, 0, 94, 17, 19, 0, 112, 2, 130, 0, 0, 0, 243, 13, 15, 1, 13, 7, 0, 0, -1, -1, 0, 0, 16f, 16f, 0, 48, 0, 0, -1, 0, 18, 22, -1, 0, VehicleColor.BrushedAluminium, VehicleColor.MetallicCabernetRed, WeaponTint.Normal);
                break;
            case 63:
                GameGlobalPedAppearanceMP(isplayer, "female", 0, 0, 1, 0, 78, 0, 60, 2, 6, 1, 160, 0, 0, 0, 252, 3, -1, -1, 28, 2, -1, -1, -1, -1, 0, 0, 0f, 0f, 7, 4, 38, 23, 17, 0, -1, 4, -1, 0, VehicleColor.EpsilonBlue, VehicleColor.Blue, WeaponTint.LSPD);
                break;
            case 64:
                GameGlobalPedAppearanceMP(isplayer, "male", 0, 0, 4, 0, 49, 1, 48, 0, 0, 0, 26, 1, 0, 0, 244, 25, -1, -1, 24, 2, -1, -1, -1, -1, 0, 2, 16f, 16f, 0, 48, 0, 0, -1, 0, 28, -1, -1, 0, VehicleColor.MetallicDarkBlue, VehicleColor.BrushedBlackSteel, WeaponTint.LSPD);
                break;
            case 65:
                GameGlobalPedAppearanceMP(isplayer, "male", 115, 14, 4, 0, 80, 6, 42, 8, 0, 0, 15, 0, 0, 0, 243, 8, 119, 0, 16, 0, -1, -1, -1, -1, 0, 2, 16f, 16f, 0, 48, 0, 0, -1, 0, 28, -1, -1, 0, VehicleColor.BrushedBlackSteel, VehicleColor.MetallicLavaRed, WeaponTint.Orange);
                break;
            case 66:
                GameGlobalPedAppearanceMP(isplayer, "male", 113, 11, 0, 0, 69, 0, 12, 3, 112, 2, 130, 0, 0, 0, 174, 3, 119, 3, 24, 5, -1, -1, -1, -1, 0, 0, 16f, 16f, 0, 49, 0, 0, -1, 0, -1, -1, -1, 0, VehicleColor.MatteBlack, VehicleColor.BrushedBlackSteel, WeaponTint.Platinum);
                break;
            case 67:
                GameGlobalPedAppearanceMP(isplayer, "female", 115, 13, 0, 0, 0, 0, 65, 0, 0, 0, 160, 0, 0, 0, 224, 9, 123, 0, -1, -1, -1, -1, -1, -1, 21, 0, 0f, 0f, 0, 0, 0, 0, -1, 0, -1, -1, -1, 0, VehicleColor.MetallicCream, VehicleColor.MetallicAnthraciteGray, WeaponTint.Normal);
                break;
            case 68:
                GameGlobalPedAppearanceMP(isplayer, "male", 129, 11, 159, 9, 72, 0, 35, 0, 112, 2, 130, 0, 0, 0, 244, 7, 48, 0, -1, -1, -1, -1, -1, -1, 0, 4, 16f, 16f, 0, 0, 0, 0, 33, 0, 25, -1, -1, 0, VehicleColor.WornSilver, VehicleColor.MetallicOrange, WeaponTint.Orange);
                break;
            case 69:
                GameGlobalPedAppearanceMP(isplayer, "female", 115, 7, 118, 6, 102, 0, 33, 5, 0, 0, 160, 0, 0, 0, 32, 1, 118, 12, -1, -1, -1, -1, -1, -1, 21, 0, 0f, 0f, 13, 77, 0, 0, -1, 0, -1, 71, -1, 0, VehicleColor.MetallicCream, VehicleColor.MetallicBrightBlue, WeaponTint.LSPD);
                break;
            case 70:
                // Case 70 is the highest preset number handled. Adding a preset means adding a
                // case 71 here and putting the value 71 into the lookup tables. Until then, any
                // larger value falls through the switch with no appearance change.
                GameGlobalPedAppearanceMP(isplayer, "male", 132, 21, 107, 9, 26, 0, 4, 1, 0, 0, 74, 3, 0, 0, 68, 0, 102, 0, -1, -1, -1, -1, -1, -1, 0, 0, 16f, 16f, 0, 68, 0, 0, 0, 0, 10, -1, -1, 0, VehicleColor.MatteBlack, VehicleColor.BrushedBlackSteel, WeaponTint.Platinum);
                break;
        }
        // Only the player path runs these follow-up steps; a team application ends after the
        // switch. They also run when the switch matched no case, so an out-of-range player preset
        // still starts the effect and calls the vehicle library.
        if (isplayer == true)
        {
            // This runs after the switch, so for a matched preset GameGlobalPedAppearanceMP has
            // already returned before the effect starts. The effect name is passed as a plain
            // string literal.
            GameGlobalStartPTFX("Teleport");
            // The argument is the literal 0 for every preset, so this call itself carries no
            // preset number. CharIndex, however, already holds the newly chosen value by the time
            // this call runs.
            GameGlobalVehicleLibrary(0);
        }
    }
}
