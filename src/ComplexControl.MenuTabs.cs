/*
 * Draws four screens with ScriptHookVDotNet textures and game text: an agent status panel, a stats
 * sheet, a database page viewer and a settings menu. The methods read shared static state: the
 * selected agent, database page and setting row, the owned flag, the SSL_ lookup tables and the
 * GlobalSave slots. The agent panel also writes Spec01–Spec03 before drawing from them. Every
 * texture gets a 40 ms display time, so a method must be called on each tick while its screen is
 * shown. Texture points sit on a 1280×720 canvas, and the text calls pass coordinates in the 0–1
 * range.
 */
using System.Windows.Forms;
using System.Drawing;
using GTA;
using GTA.Math;
using GTA.Native;

public partial class ComplexControl : Script
{
    // Status UI
    static void OnTick_AgentInformationUI()
    {
        // The sheet file name is built from the selected agent number, so selection 3 loads
        // s3.png. Only selection 5 with the avatar owned uses s5P.png instead. Anchor (0.5, 1.0)
        // pins the sheet's bottom centre at (640, 710).
        if(RoyalAvatarOwned == true && SScurrentAgentSelection == 5)
        {
            UI.DrawTexture(@".\THEAETIK\ComplexControl\UI\Sheets\s5P.png", 0, 0, 40, new Point(640, 710), new PointF(0.5f, 1.0f), new Size(279, 150));
        }
        else
        {
            UI.DrawTexture(@".\THEAETIK\ComplexControl\UI\Sheets\s" + SScurrentAgentSelection + ".png", 0, 0, 40, new Point(640, 710), new PointF(0.5f, 1.0f), new Size(279, 150));
        }
        // Entries 1–4 of SSL_Character pick the portrait files for the four small grey-tinted
        // tiles. Entries 1 and 2 sit on the left at x 538 and entries 3 and 4 on the right at x
        // 738, stacked at y 618 and 664.
        UI.DrawTexture(@".\THEAETIK\ComplexControl\UI\Sheets\Agents\Agent" + SSL_Character[1] + ".png", 41, 41, 40, new Point(538, 618), new PointF(0.5f, 0.5f), new Size(56, 56), 0f, Color.FromArgb(255, 110, 110, 110));
        UI.DrawTexture(@".\THEAETIK\ComplexControl\UI\Sheets\Agents\Agent" + SSL_Character[2] + ".png", 42, 42, 40, new Point(538, 664), new PointF(0.5f, 0.5f), new Size(56, 56), 0f, Color.FromArgb(255, 110, 110, 110));
        UI.DrawTexture(@".\THEAETIK\ComplexControl\UI\Sheets\Agents\Agent" + SSL_Character[3] + ".png", 43, 43, 40, new Point(738, 618), new PointF(0.5f, 0.5f), new Size(56, 56), 0f, Color.FromArgb(255, 110, 110, 110));
        UI.DrawTexture(@".\THEAETIK\ComplexControl\UI\Sheets\Agents\Agent" + SSL_Character[4] + ".png", 44, 44, 40, new Point(738, 664), new PointF(0.5f, 0.5f), new Size(56, 56), 0f, Color.FromArgb(255, 110, 110, 110));
        // The large centre tile shows Agent0.png until the avatar is owned, then the portrait
        // named by entry 5.
        if (RoyalAvatarOwned == false)
        {
            UI.DrawTexture(@".\THEAETIK\ComplexControl\UI\Sheets\Agents\Agent" + 0 + ".png", 5, 5, 40, new Point(638, 637), new PointF(0.5f, 0.5f), new Size(123, 124), 0f, Color.FromArgb(255, 110, 110, 110));
        }
        else
        {
            UI.DrawTexture(@".\THEAETIK\ComplexControl\UI\Sheets\Agents\Agent" + SSL_Character[5] + ".png", 5, 5, 40, new Point(638, 637), new PointF(0.5f, 0.5f), new Size(123, 124), 0f, Color.FromArgb(255, 110, 110, 110));
        }
        // Copies entries 1 to 3 of the selected agent's SSL_Spec array into Spec01–Spec03; entry 0
        // is not read here. A selection outside 1–5 matches no case, so the fields keep whatever
        // an earlier call left in them.
        switch (SScurrentAgentSelection)
        {
            case 1:
                Spec01 = SSL_Spec1[1];
                Spec02 = SSL_Spec1[2];
                Spec03 = SSL_Spec1[3];
                break;
            case 2:
                Spec01 = SSL_Spec2[1];
                Spec02 = SSL_Spec2[2];
                Spec03 = SSL_Spec2[3];
                break;
            case 3:
                Spec01 = SSL_Spec3[1];
                Spec02 = SSL_Spec3[2];
                Spec03 = SSL_Spec3[3];
                break;
            case 4:
                Spec01 = SSL_Spec4[1];
                Spec02 = SSL_Spec4[2];
                Spec03 = SSL_Spec4[3];
                break;
            case 5:
                Spec01 = SSL_Spec5[1];
                Spec02 = SSL_Spec5[2];
                Spec03 = SSL_Spec5[3];
                break;
        }
        // Each ability value picks an icon file, so Spec01 = 4 loads special4.png. The three icons
        // start at x 177 and sit 37 px apart, the same as their width plus one pixel less.
        UI.DrawTexture(@".\THEAETIK\ComplexControl\UI\special" + Spec01 + ".png", 1, 1, 40, new Point(177, 624), new PointF(0f, 0f), new Size(38, 33), 0f, Color.FromArgb(230, 255, 255, 255));
        UI.DrawTexture(@".\THEAETIK\ComplexControl\UI\special" + Spec02 + ".png", 2, 2, 40, new Point(214, 624), new PointF(0f, 0f), new Size(38, 33), 0f, Color.FromArgb(230, 255, 255, 255));
        UI.DrawTexture(@".\THEAETIK\ComplexControl\UI\special" + Spec03 + ".png", 3, 3, 40, new Point(251, 624), new PointF(0f, 0f), new Size(38, 33), 0f, Color.FromArgb(230, 255, 255, 255));
        UI.DrawTexture(@".\THEAETIK\ComplexControl\UI\PressTAB.png", 0, 0, 40, new Point(233, 665), new PointF(0.5f, 0.5f), new Size(109, 14));

        // Text goes through two lookups: the per-agent arrays hold indexes into shared name
        // tables. For example, SSL_Name[2] gives the row of SSL_LastNames shown for agent 2. The
        // code name joins two SSL_CodeNames entries inside double quotes.
        GameGlobalDrawUIText(SSL_LastNames[SSL_Name[SScurrentAgentSelection]], 0.62f, 0.855f, 0.5f, 0.5f);
        GameGlobalDrawUIText("\"" + SSL_CodeNames[SSL_CodeName1[SScurrentAgentSelection]] + " " + SSL_CodeNames[SSL_CodeName2[SScurrentAgentSelection]] + "\"", 0.62f, 0.875f, 1.1f, 1.1f);
        // Labels sit at x 0.26 and their values at x 0.324, with rows 0.019 apart starting at y
        // 0.855.
        GameGlobalDrawUIText("VEHICLE", 0.26f, 0.855f, 0.45f, 0.45f);
        GameGlobalDrawUIText(SSL_VehicleNames[SSL_Vehicle[SScurrentAgentSelection]], 0.324f, 0.855f, 0.45f, 0.45f);
        GameGlobalDrawUIText("PRIMARY", 0.26f, 0.874f, 0.45f, 0.45f);
        GameGlobalDrawUIText(SSL_PrimWeaponNames[SSL_WeaponPrimary[SScurrentAgentSelection]], 0.324f, 0.874f, 0.45f, 0.45f);
        GameGlobalDrawUIText("SECONDARY", 0.26f, 0.893f, 0.45f, 0.45f);
        GameGlobalDrawUIText(SSL_AuxWeaponNames[SSL_WeaponAuxiliary[SScurrentAgentSelection]], 0.324f, 0.893f, 0.45f, 0.45f);

        // Kills, wins and net worth come from SSL_RAStats slots 0–2. They appear only when the
        // avatar is owned and agent 5 is selected.
        if (RoyalAvatarOwned == true)
        {
            if(SScurrentAgentSelection == 5)
            {
                GameGlobalDrawUIText("KILLS", 0.26f, 0.912f, 0.45f, 0.45f);
                GameGlobalDrawUIText(SSL_RAStats[0].ToString(), 0.324f, 0.912f, 0.45f, 0.45f);
                GameGlobalDrawUIText("WINS", 0.26f, 0.931f, 0.45f, 0.45f);
                GameGlobalDrawUIText(SSL_RAStats[1].ToString(), 0.324f, 0.931f, 0.45f, 0.45f);

                // The colour is set again before each of the two text calls; the shown code never
                // relies on a colour carrying over to a later text draw.
                Function.Call(Hash.SET_TEXT_COLOUR, 0, 197, 177, 255);
                GameGlobalDrawUIText("NETWORTH", 0.84f, 0.855f, 0.5f, 0.5f);
                Function.Call(Hash.SET_TEXT_COLOUR, 0, 197, 177, 255);
                GameGlobalDrawUIText(SSL_RAStats[2].ToString(), 0.84f, 0.875f, 1.1f, 1.1f);
            }
        }
    }

    // Stats UI
    static void OnTick_StatsInformationUI()
    {
        // The dark backdrop is centred at y 0.538 with height 0.924, so it spans y 0.076 to 1.0
        // and leaves a top strip uncovered. The static sheet then fills the whole 1280×720 canvas
        // from its top-left corner.
        Function.Call(Hash.DRAW_RECT, 0.5f, 0.538f, 1f, 0.924f , 5, 5, 5, 242);
        UI.DrawTexture(@".\THEAETIK\ComplexControl\UI\Sheets\StatusTabStatic.png", 1, 1, 40, new Point(0, 0), new PointF(0f, 0f),  new Size(1280, 720));

        // The right-hand column prints GlobalSave slots 13, 11 and 6–10 as plain numbers. Rows are
        // 0.027 apart, with one double gap after the second row.
        GameGlobalDrawUIText(GlobalSave[13].ToString(), 0.816f, 0.423f, 0.5f, 0.5f);
        GameGlobalDrawUIText(GlobalSave[11].ToString(), 0.816f, 0.450f, 0.5f, 0.5f);
        GameGlobalDrawUIText(GlobalSave[6].ToString(), 0.816f, 0.501f, 0.5f, 0.5f);
        GameGlobalDrawUIText(GlobalSave[7].ToString(), 0.816f, 0.528f, 0.5f, 0.5f);
        GameGlobalDrawUIText(GlobalSave[8].ToString(), 0.816f, 0.555f, 0.5f, 0.5f);
        GameGlobalDrawUIText(GlobalSave[9].ToString(), 0.816f, 0.582f, 0.5f, 0.5f);
        GameGlobalDrawUIText(GlobalSave[10].ToString(), 0.816f, 0.609f, 0.5f, 0.5f);
        // Slots 21–24 form one row at y 0.765, spaced 0.072 across starting from x 0.676.
        GameGlobalDrawUIText(GlobalSave[21].ToString(), 0.676f, 0.765f, 0.5f, 0.5f);
        GameGlobalDrawUIText(GlobalSave[22].ToString(), 0.748f, 0.765f, 0.5f, 0.5f);
        GameGlobalDrawUIText(GlobalSave[23].ToString(), 0.820f, 0.765f, 0.5f, 0.5f);
        GameGlobalDrawUIText(GlobalSave[24].ToString(), 0.892f, 0.765f, 0.5f, 0.5f);
        // Slot 2 is drawn large near the top-left at scale 1.5.
        GameGlobalDrawUIText(GlobalSave[2].ToString(), 0.03f, 0.151f, 1.5f, 1.5f);
        // Slots 18, 15, 16 and 17 serve as indexes rather than shown values. Slot 18 picks the
        // portrait file, slot 15 a last name, and slots 16 and 17 two code names, given as Name
        // ''A B''.
        UI.DrawTexture(@".\THEAETIK\ComplexControl\UI\Sheets\Agents\Agent" + GlobalSave[18] + ".png", 1, 1, 40, new Point(1106, 168), new PointF(0.5f, 0.5f),  new Size(125, 125), 0f, Color.FromArgb(255, 255, 255, 255));
        GameGlobalDrawUIText(SSL_LastNames[GlobalSave[15]] + " ''" + SSL_CodeNames[GlobalSave[16]] + " " + SSL_CodeNames[GlobalSave[17]] + "''", 0.654f, 0.185f, 0.5f, 0.5f);

        // RA
        Function.Call(Hash.SET_TEXT_COLOUR, 0, 197, 177, 255);

        // Slots 14, 19 and 20 are shown with word suffixes, each preceded by its own colour call.
        GameGlobalDrawUIText(GlobalSave[14].ToString() + " NETWORTH", 0.654f, 0.212f, 0.5f, 0.5f);
        Function.Call(Hash.SET_TEXT_COLOUR, 0, 197, 177, 255);
        GameGlobalDrawUIText(GlobalSave[19].ToString() + " KILLS", 0.654f, 0.239f, 0.5f, 0.5f);
        Function.Call(Hash.SET_TEXT_COLOUR, 0, 197, 177, 255);
        GameGlobalDrawUIText(GlobalSave[20].ToString() + " WINS", 0.654f, 0.266f, 0.5f, 0.5f);
    }

    // Database UI
    static void OnTick_DataInformationUI()
    {
        // Draws a full-screen backdrop, then the image for SScurrentDBPage centred on the canvas,
        // so page 2 loads DB2.png.
        Function.Call(Hash.DRAW_RECT, 0.5f, 0.5f, 1f, 1f , 5, 5, 5, 242);
        UI.DrawTexture(@".\THEAETIK\ComplexControl\UI\Sheets\Database\DB" + SScurrentDBPage + ".png", 1, 1, 40, new Point(640, 360), new PointF(0.5f, 0.5f),  new Size(756, 502));
    }

    // Settings UI
    static void OnTick_SettingsUI()
    {
        // Six labelled rows start at y 0.135 and step down by 0.042. The row whose number equals
        // SScurrentSettingSelection is light grey; the rest are dark grey.
        Function.Call(Hash.DRAW_RECT, 0.5f, 0.5f, 1f, 1f , 5, 5, 5, 242);
        if (SScurrentSettingSelection == 1)
        {
            Function.Call(Hash.SET_TEXT_COLOUR, 230, 230, 230, 255);
        }
        else
        {
            Function.Call(Hash.SET_TEXT_COLOUR, 90, 90, 90, 255);
        }
        GameGlobalDrawUIText("ELIM SOUND CUE ID", 0.105f, 0.135f, 0.8f, 0.8f);
        if (SScurrentSettingSelection == 2)
        {
            Function.Call(Hash.SET_TEXT_COLOUR, 230, 230, 230, 255);
        }
        else
        {
            Function.Call(Hash.SET_TEXT_COLOUR, 90, 90, 90, 255);
        }
        GameGlobalDrawUIText("EZ MODE", 0.105f, 0.177f, 0.8f, 0.8f);
        if (SScurrentSettingSelection == 3)
        {
            Function.Call(Hash.SET_TEXT_COLOUR, 230, 230, 230, 255);
        }
        else
        {
            Function.Call(Hash.SET_TEXT_COLOUR, 90, 90, 90, 255);
        }
        GameGlobalDrawUIText("VEHICLE BOOST ON BLINK IN", 0.105f, 0.219f, 0.8f, 0.8f);
        if (SScurrentSettingSelection == 4)
        {
            Function.Call(Hash.SET_TEXT_COLOUR, 230, 230, 230, 255);
        }
        else
        {
            Function.Call(Hash.SET_TEXT_COLOUR, 90, 90, 90, 255);
        }
        GameGlobalDrawUIText("MUTE CUSTOM SOUNDS", 0.105f, 0.261f, 0.8f, 0.8f);
        if (SScurrentSettingSelection == 5)
        {
            Function.Call(Hash.SET_TEXT_COLOUR, 230, 230, 230, 255);
        }
        else
        {
            Function.Call(Hash.SET_TEXT_COLOUR, 90, 90, 90, 255);
        }
        GameGlobalDrawUIText("FASTER VICTORY SCREEN", 0.105f, 0.303f, 0.8f, 0.8f);
        if (SScurrentSettingSelection == 6)
        {
            Function.Call(Hash.SET_TEXT_COLOUR, 230, 230, 230, 255);
        }
        else
        {
            Function.Call(Hash.SET_TEXT_COLOUR, 90, 90, 90, 255);
        }
        GameGlobalDrawUIText("UNHIDE VANILLA HEALTH BAR", 0.105f, 0.345f, 0.8f, 0.8f);

        // Values
        if (SScurrentSettingSelection == 1)
        {
            // The value column at x 0.363 mirrors the labels: row n reads GlobalSave[49 + n], so
            // row 3 reads slot 52. The selected row's value is drawn amber.
            Function.Call(Hash.SET_TEXT_COLOUR, 255, 195, 0, 255);
        }
        else
        {
            Function.Call(Hash.SET_TEXT_COLOUR, 90, 90, 90, 255);
        }
        // Slot 50 stores the sound choice offset by one. A value of 1 shows NONE and 4 shows SOUND
        // 3.
        if (GlobalSave[50] == 1)
        {
            GameGlobalDrawUIText("NONE", 0.363f, 0.135f, 0.8f, 0.8f);
        }
        else
        {
            GameGlobalDrawUIText("SOUND " + (GlobalSave[50] - 1), 0.363f, 0.135f, 0.8f, 0.8f);
        }

        if (SScurrentSettingSelection == 2)
        {
            Function.Call(Hash.SET_TEXT_COLOUR, 255, 195, 0, 255);
        }
        else
        {
            Function.Call(Hash.SET_TEXT_COLOUR, 90, 90, 90, 255);
        }
        // Slots 51–55 store 1 for yes and 2 for no. Any other stored value matches no case and
        // leaves that row's value blank.
        switch (GlobalSave[51])
        {
            case 1:
                GameGlobalDrawUIText("YES, FORCE DIFFICULTY TO BRONZE", 0.363f, 0.177f, 0.8f, 0.8f);
                break;
            case 2:
                GameGlobalDrawUIText("NO", 0.363f, 0.177f, 0.8f, 0.8f);
                break;
        }

        if (SScurrentSettingSelection == 3)
        {
            Function.Call(Hash.SET_TEXT_COLOUR, 255, 195, 0, 255);
        }
        else
        {
            Function.Call(Hash.SET_TEXT_COLOUR, 90, 90, 90, 255);
        }
        // Slot 52's yes and no texts also name the effect: an aggressive boost versus fewer
        // collisions.
        switch (GlobalSave[52])
        {
            case 1:
                GameGlobalDrawUIText("YES, AGRESSIVE", 0.363f, 0.219f, 0.8f, 0.8f);
                break;
            case 2:
                GameGlobalDrawUIText("NO, LESS COLLISIONS", 0.363f, 0.219f, 0.8f, 0.8f);
                break;
        }
        
        if (SScurrentSettingSelection == 4)
        {
            Function.Call(Hash.SET_TEXT_COLOUR, 255, 195, 0, 255);
        }
        else
        {
            Function.Call(Hash.SET_TEXT_COLOUR, 90, 90, 90, 255);
        }
        switch (GlobalSave[53])
        {
            case 1:
                GameGlobalDrawUIText("YES", 0.363f, 0.261f, 0.8f, 0.8f);
                break;
            case 2:
                GameGlobalDrawUIText("NO", 0.363f, 0.261f, 0.8f, 0.8f);
                break;
        }

        if (SScurrentSettingSelection == 5)
        {
            Function.Call(Hash.SET_TEXT_COLOUR, 255, 195, 0, 255);
        }
        else
        {
            Function.Call(Hash.SET_TEXT_COLOUR, 90, 90, 90, 255);
        }
        switch (GlobalSave[54])
        {
            case 1:
                GameGlobalDrawUIText("YES", 0.363f, 0.303f, 0.8f, 0.8f);
                break;
            case 2:
                GameGlobalDrawUIText("NO", 0.363f, 0.303f, 0.8f, 0.8f);
                break;
        }

        if (SScurrentSettingSelection == 6)
        {
            Function.Call(Hash.SET_TEXT_COLOUR, 255, 195, 0, 255);
        }
        else
        {
            Function.Call(Hash.SET_TEXT_COLOUR, 90, 90, 90, 255);
        }
        // The last row uses the same yes/no coding at y 0.345, level with its label.
        switch (GlobalSave[55])
        {
            case 1:
                GameGlobalDrawUIText("YES", 0.363f, 0.345f, 0.8f, 0.8f);
                break;
            case 2:
                GameGlobalDrawUIText("NO", 0.363f, 0.345f, 0.8f, 0.8f);
                break;
        }
    }
}
