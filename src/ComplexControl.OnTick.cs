/*
 * Per-tick handlers for the phases of a game mode: intro, mission start, victory screen, delayed
 * reset, tutorial overlays, and in-mission rules for the zone, health regeneration, enemy rolls
 * and a timed AI-ignore window. The staged handlers share the counter loopvar, which grows by
 * SSfpsMultiplier each tick, and GlobalSwitch, which holds the current step. Each step waits for
 * loopvar to pass a threshold, then zeroes it and moves on. The last step sets GlobalSwitch back
 * to 0 and changes SSgameStatus, so the next handler starts from its first step.
 */
using System.Collections.Generic;
using System.IO;

using GTA;
using GTA.Native;
using GTA.Math;

using System.Drawing;
using System.Windows.Forms;

public partial class ComplexControl : Script{

	/// <summary>
	/// Stages the intro in steps 0 to 4, each waiting on loopvar before advancing. It ends with
	/// SSgameStatus at 1, or at 10 when the splash check fires.
	/// </summary>
	private static void OnTick_Intro(){ 
		loopvar += SSfpsMultiplier;

		switch(GlobalSwitch){
		
			case 0:
			
			
				// DoFade picks a 1000 ms fade instead of a 10 ms cut. It is cleared below, so only
				// the first pass after it is set gets the long fade.
				if(DoFade){
					Function.Call((Hash)0xB4EDDC19532BFB85);
					Function.Call(Hash.DO_SCREEN_FADE_OUT, 1000);
				}else{
					Function.Call(Hash.DO_SCREEN_FADE_OUT, 10);
				
				}
				Function.Call(Hash._TRANSITION_FROM_BLURRED, 1000.0f);
				DoFade = false;
				// Step 0 runs its work in a single tick and moves on at once, leaving loopvar to
				// count toward step 1's threshold of 10.
				GlobalSwitch = 1;	
				
				GameGlobalGenericCleanup();
				
				break;
			
			case 1:
				if(loopvar >= 10){
					loopvar = 0;
					GlobalSwitch = 2;	
				}
				break;
				
			case 2:
				if(loopvar >= 60){
					loopvar = 0;
					GameGlobalStartLocation();
					
					// Clock and weather are set after GameGlobalStartLocation, so the start scene
					// shows 06:10 and fog.
					Function.Call(Hash.SET_CLOCK_TIME, 6, 10, 0);
					Function.Call(Hash.SET_WEATHER_TYPE_NOW, "FOGGY");
					Function.Call((Hash)0x643E26EA6E024D92, 0f);
					
					UI.DrawTexture(".\\THEAETIK\\ComplexControl\\UI\\UI_Intro.png", 25, 25, 1500, new Point(0, 0), new Size(1280,720), 0f, Color.White);
					GlobalPlaySound("Intro2");
					GlobalSwitch = 3;
					
				}
				break;
				
			case 3:
				if(loopvar >= 90){
					loopvar = 0;
					UI.DrawTexture(".\\THEAETIK\\ComplexControl\\UI\\UI_Intro2.png", 26, 26, 1500, new Point(0, 0), new Size(1280,720), 0f, Color.White);
					GlobalSwitch =4;
					
					
					// Both invincibility flags are cleared here, one step before the check in step
					// 4.
					GTA.Game.Player.Character.IsInvincible = false;
					GTA.Game.Player.IsInvincible = false;
					
				}
				break;			
				
			case 4:
				if(loopvar >= 90){
					loopvar = 0;
					
					Function.Call(Hash.DO_SCREEN_FADE_OUT, 10);
					Function.Call(Hash.DO_SCREEN_FADE_IN, 1000);
						
					SSgameStatus = 1;
					
					GameGlobalCharacterLibrary(true);
					GameGlobalCharacterAnimations();
					// GlobalSwitch goes back to 0 so the next staged handler begins at its own
					// first step.
					GlobalSwitch = 0;
					
					GameGlobalPlayerInventory(false);
					GlobalRefreshLevel();
					
					// Clamps GlobalSave[3] so it never exceeds SSMeritCap.
					if(GlobalSave[3] > SSMeritCap){
						GlobalSave[3] = SSMeritCap;
					}
				
					// When the stored value is below CURRENT_SPLASH_VERSION, it is raised to match
					// and SSgameStatus becomes 10. This overrides the 1 set above, and because the
					// value is stored it happens only once per version.
					if(GlobalSave[49] < CURRENT_SPLASH_VERSION)
					{
						GlobalSave[49] = CURRENT_SPLASH_VERSION;
						SSgameStatus = 10;
						
						Function.Call((Hash)0xA328A24AAA6B7FDC, 0);
						GlobalPlaySound("Special");
					}					
					
					// Step 3 cleared both flags, so either one being set now means it was turned
					// back on during the 90-unit wait. The name is then changed and written to
					// Username.txt, overwriting the file.
					if(GTA.Game.Player.IsInvincible || GTA.Game.Player.Character.IsInvincible){
						Username = "NAUGHTY BOY";
						UI.Notify("NAUGHTY BOY DETECTED!");
						using(StreamWriter writer = new StreamWriter(".\\THEAETIK\\ComplexControl\\Username.txt"))
						{
							writer.WriteLine(Username);
							writer.Close();
						}					
					}else if(Username == "NAUGHTY BOY"){
						Username = "USER";
						using(StreamWriter writer = new StreamWriter(".\\THEAETIK\\ComplexControl\\Username.txt"))
						{
							writer.WriteLine(Username);
							writer.Close();
						}						
					}					
					
				}
				break;				

		
		}
	}
	
	/// <summary>
	/// Starts a mission. Step 0 sets it up, step 1 places the car and runs a camera fly-in, and
	/// step 2 hands control back and sets SSgameStatus to 2.
	/// </summary>
	private static void OnTick_Intro2(){
		//Hide HUD
		Function.Call(Hash.HIDE_HUD_AND_RADAR_THIS_FRAME);
	
	
		loopvar += SSfpsMultiplier;	

		switch(GlobalSwitch){
		
			case 0:
			
				
				// Index 0 always holds 0, and entries 1 to 3 of the selected agent's array follow
				// it. A selection outside 1 to 5 leaves the list with only the leading 0.
				SSL_Specials = new List<int>();
				SSL_Specials.Add(0);
				
				switch (SScurrentAgentSelection){
					case 1:
						

						SSL_Specials.Add(SSL_Spec1[1]);
						SSL_Specials.Add(SSL_Spec1[2]);
						SSL_Specials.Add(SSL_Spec1[3]);
						
						break;
					case 2:

						SSL_Specials.Add(SSL_Spec2[1]);
						SSL_Specials.Add(SSL_Spec2[2]);
						SSL_Specials.Add(SSL_Spec2[3]);
						
						break;
					case 3:

						SSL_Specials.Add(SSL_Spec3[1]);
						SSL_Specials.Add(SSL_Spec3[2]);
						SSL_Specials.Add(SSL_Spec3[3]);
						
						break;
					case 4:

						SSL_Specials.Add(SSL_Spec4[1]);
						SSL_Specials.Add(SSL_Spec4[2]);
						SSL_Specials.Add(SSL_Spec4[3]);
						
						break;	
					
					case 5:

						SSL_Specials.Add(SSL_Spec5[1]);
						SSL_Specials.Add(SSL_Spec5[2]);
						SSL_Specials.Add(SSL_Spec5[3]);
						
						break;				
				}
				
				
				GameGlobalPreGameConfigs();
				GameGlobalPlayerInventory(true);
				GTA.Game.Player.CanControlCharacter = false;
				GlobalPlaySound("Intro2");
				Function.Call(Hash.DO_SCREEN_FADE_OUT, 10);
				GameGlobalSettings();
				GameGlobalWeatherControl();
				GameGlobalCreateMission();
				
				// loopvar is zeroed after the setup calls so step 1's 60-unit wait starts from
				// this tick.
				loopvar = 0;
				
				GlobalSwitch = 1;
				
				break;
			
			case 1:
				// Issued on every tick of this step, so enemies ignore the player for the whole
				// camera sequence until step 2 turns it off.
				Function.Call(Hash.SET_EVERYONE_IGNORE_PLAYER, GTA.Game.Player, true);
				
				if(loopvar >= 60){
					loopvar = 0;
					GTA.Game.Player.CanControlCharacter = true;
					
					SSplayerCar.Position = SScarPosition;
					SSplayerCar.Heading = SScarHeading;
					
					// The car is placed and given speed 20 so it is already moving when the screen
					// fades in.
					SSplayerCar.Speed = 20;

					
					// uicam2 sits 5 units behind and 3 above the car and is attached to it. uicam
					// starts 40 behind and 10 above, aimed at the car, and the InterpTo call
					// glides from uicam to uicam2 over 3000 ms.
					uicam2 = World.CreateCamera((SSplayerCar.Position - SSplayerCar.ForwardVector * 5 + SSplayerCar.UpVector * 3), SSplayerCar.Rotation, 70);
					uicam2.AttachTo(SSplayerCar, new Vector3(0, 0, 0));
					
					uicam.Position = SSplayerCar.Position + SSplayerCar.UpVector * 10 - SSplayerCar.ForwardVector * 40;
					uicam.Rotation = SSplayerCar.Rotation;
					uicam.PointAt(SSplayerCar);
						
					World.RenderingCamera = uicam;
					Function.Call(Hash.DO_SCREEN_FADE_IN, 1500);
					uicam.InterpTo(uicam2, 3000, true, true); 				
					
					GlobalSwitch = 2;
				}
				break;
				
			case 2:
				if(loopvar >= 130){
				
					loopvar = 0;
					GTA.Game.Player.CanControlCharacter = true;
					
					// Both cameras are destroyed and RenderingCamera is set to null so the view
					// returns to gameplay.
					uicam.IsActive = false;
					uicam.Destroy();
					uicam2.IsActive = false;
					uicam2.Destroy();
					
					World.RenderingCamera = null;


					Function.Call(Hash._START_SCREEN_EFFECT, "DrugsMichaelAliensFightOut", 250, false);

					GlobalSwitch = 0;
					SSgameStatus = 2;
					SSmissionStatus = 0;
					
					
					Function.Call(Hash.SET_EVERYONE_IGNORE_PLAYER, GTA.Game.Player, false);
					
					// RecallLOC saves where the player stands at mission start.
					RecallLOC = GTA.Game.Player.Character.Position;
					
					// GlobalSave[7] is raised by one for each mission started.
					GlobalSave[7] += 1;
					
					if(enova_available == true){
						SSplayerCar.IsInvincible = true;
						SSplayerCar.CanTiresBurst = false;
					}
				}
				break;

		}
	}
	
	
	/// <summary>
	/// Shows the victory screen. Step 0 sets timers, clears the world and records stats, and step 1
	/// draws the results every tick until the extraction countdown runs out.
	/// </summary>
	private static void OnTick_Victory(){
		//Hide HUD
		Function.Call(Hash.HIDE_HUD_AND_RADAR_THIS_FRAME);	
	
		loopvar += SSfpsMultiplier;	

		switch(GlobalSwitch){ 	
		
		
			case 0:
				GlobalSwitch = 1;
				// Only values 1 and 2 set the countdown, to 300 or 600. Any other value leaves
				// SSmissionEndCounter at whatever it already held.
				switch(GlobalSave[54]){
					case 1:
						SSmissionEndCounter = 300f;
						break;
						
					case 2:
						SSmissionEndCounter = 600f;
						break;
				}
				


				// The fade fires 120 units before the end. With a 300 countdown, it starts after
				// 180 units have passed.
				SSendgameFade = SSmissionEndCounter - 120f;
				
				GTA.Game.Player.Character.IsInvincible = true;
				Function.Call(Hash._START_SCREEN_EFFECT, "DrugsMichaelAliensFightOut", 1000, false);
				
				GameGlobalStartPTFX("Teleport");
				GlobalPlaySound("MissionWin");

				// Every ped except the player character is deleted.
				Ped[] peds = World.GetAllPeds();
				for (int i = 0; i < peds.Length; i++)
				{
					if (peds[i] != GTA.Game.Player.Character){
						peds[i].Delete();
					}
				}

				// Royal avatar stats are updated only when it is owned and selected as agent 5.
				// Index 0 adds kills, index 1 counts missions, and index 2 adds the current score
				// plus rank gains; the stats are then saved.
				if(RoyalAvatarOwned == true && SScurrentAgentSelection == 5){
				
						
						SSL_RAStats[0] += SSplayerKillCount;
						SSL_RAStats[1] += 1;
						SSL_RAStats[2] += SScurrentScore + SSrankScoreGains;
						
						GameGlobalSaveRoyalAvatar();
						
				}
	
				break;
				
			case 1:
				
				//Draw HUD & Stats
				UI.DrawTexture(".\\THEAETIK\\ComplexControl\\UI\\vict.png", 1,1,40, new Point(0, 0), new PointF(0f, 0f), new Size(1280,720), 0f, Color.White);
				
				Function.Call(Hash.DRAW_RECT, 0.50f, 0.5f, 1.0f, 1.0f, 5, 5, 5, 50);
				Function.Call(Hash.SET_TEXT_COLOUR, 232, 232, 232, 255);
				GameGlobalDrawUIText(SSplayerKillCount.ToString(), 0.42f, 0.506f, 1.6f, 1.6f , false, 4);
				Function.Call(Hash.SET_TEXT_COLOUR, 0, 140, 198, 255);
				GameGlobalDrawUIText(SScurrentScore.ToString(),0.575f, 0.506f, 1.6f, 1.6f, false, 4);
				Function.Call(Hash.SET_TEXT_COLOUR, 232, 232, 232, 255);
				// The first small line shows the score without kill-streak gains, and the two
				// lines under it show the kill-streak and rank gains on their own.
				GameGlobalDrawUIText($"{SScurrentScore - SSkillStreakRoundScoreGains}",0.438f, 0.623f, 0.43f, 0.43f, false, 4);
				Function.Call(Hash.SET_TEXT_COLOUR, 232, 232, 232, 255);
				GameGlobalDrawUIText($"{SSkillStreakRoundScoreGains}",0.438f, 0.646f, 0.43f, 0.43f, false, 4);
				Function.Call(Hash.SET_TEXT_COLOUR, 0, 180, 255, 255);
				GameGlobalDrawUIText($"{SSrankScoreGains}",0.438f, 0.669f, 0.43f, 0.43f, false, 4);

				
				//End game
				SSmissionEndCounter -= SSfpsMultiplier;
				SSendgameFade -= SSfpsMultiplier;
				
				Function.Call(Hash.SET_TEXT_COLOUR, 232, 232, 232, 255);
				// The cast applies before the division, so the counter is truncated and then split
				// into groups of 60. For example, 299.5 becomes 299, which shows as 4.
				GameGlobalDrawUIText($"EXTRACTION IN {(int)SSmissionEndCounter / 60}..", 0.906f, 0.957f, 0.5f, 0.5f, false, 4);
				
				// These notifications appear only when the agent is not 5 and nothing has been
				// bought. Below RA_Cost nothing shows; a non-owner sees RoyalNotif1, and an owner
				// sees RoyalNotif3 only at RATrade_Cost or more.
				if(SScurrentAgentSelection != 5 && RoyalAvatarPurchasedStatus == 0){
					if(GlobalSave[3] >= RA_Cost){
						if(RoyalAvatarOwned == false){
							UI.DrawTexture(".\\THEAETIK\\ComplexControl\\UI\\RoyalNotif1.png", 1, 1, 40, new Point(1152, 665), new PointF(0.5f, 0.5f), new Size(209, 30), 0, System.Drawing.Color.White);
						}else{ 
							if(GlobalSave[3] >= RATrade_Cost){
								UI.DrawTexture(".\\THEAETIK\\ComplexControl\\UI\\RoyalNotif3.png", 1,1,40, new Point(1152, 665), new PointF(0.5f, 0.5f), new Size(209, 30), 0, System.Drawing.Color.White);
							}
						};
					}
				}
				
				switch(RoyalAvatarPurchasedStatus){
					case 0:
						break;
					case 1:
						UI.DrawTexture(".\\THEAETIK\\ComplexControl\\UI\\RoyalNotif2.png", 1,1,40, new Point(1152, 665), new PointF(0.5f, 0.5f), new Size(209, 30), 0, System.Drawing.Color.White);
						break;
					case 2:
						UI.DrawTexture(".\\THEAETIK\\ComplexControl\\UI\\RoyalNotif2.png", 1,1,40, new Point(1152, 665), new PointF(0.5f, 0.5f), new Size(209, 30), 0, System.Drawing.Color.White);
						GameGlobalDrawUIText("YOU GAIN " + TradeValue +" CCP FROM THE TRADE",0.82f, 0.85f, 0.5f, 0.5f, false, 4);
						break;	
				
				}
				
				
				if(SSendgameFade <= 0){
				// Setting the fade timer to 1000 makes the fade fire once. Only about 120 units of
				// the countdown remain, so the reset below comes first.
				SSendgameFade = 1000f;
					Function.Call((Hash)0xB4EDDC19532BFB85);
					Function.Call(Hash.DO_SCREEN_FADE_OUT, 2000);
				
				}
				
				
				// When the countdown ends, the state goes back to 0 and gameplay is reset.
				if(SSmissionEndCounter <= 0){
					SSgameStatus = 0;
					loopvar = 0;
					GlobalSwitch = 0;

					GameGlobalResetGameplay();
					GameGlobalStartupSettings();
					
				}
				break;
		}
	}
	
	/// <summary>
	/// Waits 450 units before calling GameGlobalResetGameplay and 40 more before
	/// GameGlobalStartupSettings, then goes back to step 0.
	/// </summary>
	private static void OnTick_ResetGameplayDelay(){
		loopvar += SSfpsMultiplier;	

		switch(GlobalSwitch){ 
		
			case 0:
				if(loopvar >= 450){
					loopvar = 0;
					GameGlobalResetGameplay();
					GlobalSwitch = 1;
				}
				break;
				
			case 1:
				if(loopvar >= 40){
					loopvar = 0;
					GameGlobalStartupSettings();
					GlobalSwitch = 0;
			
						
				}
				break;
		}	
		
	}
	
	/// <summary>
	/// Shows tutorial overlays by step. Each step advances only when its condition is met, and step
	/// 5 has no exit.
	/// </summary>
	private static void OnTick_GameGlobalTutorialSteps(){
		// SSspecialScore is set to its goal on every tick while the tutorial runs.
		SSspecialScore = SSspecialScoreGoal;
		switch(SStutorialSteps){
		
			case 1:
				if(SSgameStatus == 1){
			
					// In the menu (status 1), the overlay follows the submenu selection, with
					// Main.png shown outside the submenu. Selections outside 1 to 4 draw nothing.
					if(SSsubMenuActive){

						switch(SScurrentSelection){
							case 1:
								UI.DrawTexture(".\\THEAETIK\\ComplexControl\\UI\\Sheets\\Tutorial\\Avatars.png", 1, 1, 40, new Point(640, 344), new PointF(0.5f, 0.5f), new Size(713, 76), 0, System.Drawing.Color.White);
								break;
								
							case 2:
								UI.DrawTexture(".\\THEAETIK\\ComplexControl\\UI\\Sheets\\Tutorial\\Weapons.png", 1, 1, 40, new Point(640, 402), new PointF(0.5f, 0.5f), new Size(713, 76), 0, System.Drawing.Color.White);
								break;
								
							case 3:
								UI.DrawTexture(".\\THEAETIK\\ComplexControl\\UI\\Sheets\\Tutorial\\Vehicles.png", 1, 1, 40, new Point(640, 402), new PointF(0.5f, 0.5f), new Size(713, 76), 0, System.Drawing.Color.White);
								break;	

							case 4:
								UI.DrawTexture(".\\THEAETIK\\ComplexControl\\UI\\Sheets\\Tutorial\\Badges.png", 1, 1, 40, new Point(640, 402), new PointF(0.5f, 0.5f), new Size(713, 76), 0, System.Drawing.Color.White);
								break;
							
						}
					}else{
						UI.DrawTexture(".\\THEAETIK\\ComplexControl\\UI\\Sheets\\Tutorial\\Main.png", 1, 1, 40, new Point(640, 578), new PointF(0.5f, 0.5f), new Size(713, 76), 0, System.Drawing.Color.White);
					}

				}
				
				if(SSgameStatus == 2){
					SStutorialSteps = 2;
				}
				break;
			
			case 2:

				
				UI.DrawTexture(".\\THEAETIK\\ComplexControl\\UI\\Sheets\\Tutorial\\Phase.png", 1, 1, 40, new Point(640, 655), new PointF(0.5f, 0.5f), new Size(713, 111), 0, System.Drawing.Color.White);
				
				if(GTA.Game.Player.Character.IsSittingInVehicle(SSplayerCar)){
					SStutorialSteps = 3;
				}


				break;
			
			case 3:
				UI.DrawTexture(".\\THEAETIK\\ComplexControl\\UI\\Sheets\\Tutorial\\HQ.png", 1, 1, 40, new Point(640, 667), new PointF(0.5f, 0.5f), new Size(713, 76), 0, System.Drawing.Color.White);
				
				if(SSmissionStatus == 1){
					SStutorialSteps = 4;
				}
				break;
			
			// Step 4 draws nothing and only waits for SSmissionStatus to leave 1.
			case 4:
				if(SSmissionStatus != 1){
					SStutorialSteps = 5;
				}
				break;
			
			case 5:
				UI.DrawTexture(".\\THEAETIK\\ComplexControl\\UI\\Sheets\\Tutorial\\Score.png", 1, 1, 40, new Point(640, 667), new PointF(0.5f, 0.5f), new Size(713, 76), 0, System.Drawing.Color.White);
				break;
		}
	}
	
	/// <summary>
	/// Outside an air vehicle, being farther than SSmissionZoneScale from the zone center counts
	/// the timer down, and the player is killed when it reaches 0. The distance check ignores
	/// height.
	/// </summary>
	private static void OnTick_ZoneRules(){
		
		if(AirVehicleActive == false){
			if(SSmissionZoneCenter.DistanceTo2D(GTA.Game.Player.Character.Position) > SSmissionZoneScale){
					
						
				// The effect and sound play only while the timer still equals BaseTimeOutOfZone,
				// that is, before the first decrement.
				if(SSmissionTimeOutOfZone == BaseTimeOutOfZone){
					Function.Call(Hash._START_SCREEN_EFFECT, "MinigameEndTrevor", 1500, false);
					GlobalPlaySound("OutOfZone");
				}
				SSmissionTimeOutOfZone -= SSfpsMultiplier;

				Function.Call(Hash.SET_TEXT_COLOUR, 240, 0, 44, 255);
				GameGlobalDrawUIText("RETURN TO ZONE " + (int)SSmissionTimeOutOfZone / 60, 0.50f, 0.10f, 1.5f, 1.5f, true, 4);

				if(SSmissionTimeOutOfZone <= 0){
					GTA.Game.Player.Character.Kill();
				}					
			}else{
				// Coming back into the zone resets the timer to OutOfZoneAllowedTime.
				SSmissionTimeOutOfZone = OutOfZoneAllowedTime;

			}		
		}
	}
	
	/// <summary>
	/// Below 100 health, health regenerates at a growing rate, a colored percentage is drawn beside
	/// the player, and at 100 the blood is cleared and the car repaired once.
	/// </summary>
	private static void OnTick_HealthRegenSystem(){

	
		//Update Status
		if(GTA.Game.Player.Character.Health < 100){
			// Health that has not dropped since the last tick builds up the ramp. Each time the
			// delay passes 20, scaled by SShpRegenMULT, the ramp goes up by one. Any drop resets
			// the ramp to 1.
			if(GTA.Game.Player.Character.Health >= healthlasthit){
				healthregenrampupdelay += SSfpsMultiplier * SShpRegenMULT;
				
				if(healthregenrampupdelay > 20){
					healthregenrampup += 1;
					healthregenrampupdelay = 0;
				}
			
				healthregendelay += SSfpsMultiplier;
				// The regen interval is 60 divided by the ramp. A ramp of 1 adds one point every
				// 60 units, and a ramp of 3 adds one every 20.
				if(healthregendelay > 60 / healthregenrampup){ 
					GTA.Game.Player.Character.Health += 1;
					healthregendelay = 0;
				}
			}else{
				healthregenrampup = 1;
				healthregenrampupdelay = 0;
			}
		
			healthlasthit = GTA.Game.Player.Character.Health;
			
			//Display color & health	
			if(GTA.Game.Player.Character.Health > 80){

				Function.Call(Hash.SET_TEXT_COLOUR, 0, 220, 255, 255);
			}else if(GTA.Game.Player.Character.Health > 60){

				Function.Call(Hash.SET_TEXT_COLOUR, 0, 230, 161, 255);
			}else if(GTA.Game.Player.Character.Health > 35){

				Function.Call(Hash.SET_TEXT_COLOUR, 255, 162, 0, 255);
			}else{

				Function.Call(Hash.SET_TEXT_COLOUR, 255, 0, 55, 255);
			}

			//Draw Health
			Point _Screen = UI.WorldToScreen(GTA.Game.Player.Character.Position - GTA.Game.Player.Character.RightVector*0.5f + GTA.Game.Player.Character.UpVector * 0.4f);
			// The screen point is divided by 1280 and 720 to give the 0 to 1 fractions the text
			// call uses.
			GameGlobalDrawUIText(GTA.Game.Player.Character.Health.ToString() + "%", _Screen.X / 1280f, _Screen.Y / 720f , 0.6f, 0.6f , true, 4);
		}
		
		//Remove Blood
		if(GTA.Game.Player.Character.Health < 100){
			AgentClean = false;
		}else{
			// AgentClean makes the cleanup run once per return to full health. It is set false
			// again as soon as health drops below 100.
			if(AgentClean != true){
				GTA.Game.Player.Character.ClearBloodDamage();
				GameGlobalStartPTFX("Clean");
				AgentClean = true;

				if(SSplayerCar.IsDriveable){
					SSplayerCar.Repair();
					GameGlobalStartPTFX("TeleportVehicle");
				}
			}
		}
	}
	
	/// <summary>
	/// When the random timer runs out, each enemy gets a check and the timer is reset to between
	/// 100 and 299.
	/// </summary>
	private static void OnTick_AICombatRoll(){
		SSnextCombatRoll -= SSfpsMultiplier;
		
		if(SSnextCombatRoll <= 0){
			
			for (int i = 0; i < SSEnemyGroup.Count; i++)
			{
				// Next(1, 3) returns 1 or 2, so about half of the enemies are considered.
				if(_random.Next(1, 3) != 1){
					if(SSEnemyGroup[i].Position.DistanceTo2D(GTA.Game.Player.Character.Position) < 150){
						// The roll is given only to enemies within 150 units, in combat, and not
						// in a vehicle, ragdolled, airborne, climbing, in cover, reloading or
						// fleeing. Peds whose Money is 1 are skipped.
						if(SSEnemyGroup[i].IsSittingInVehicle() == false && SSEnemyGroup[i].IsRagdoll == false && SSEnemyGroup[i].IsInAir == false && SSEnemyGroup[i].IsClimbing == false && SSEnemyGroup[i].IsInCover() == false && SSEnemyGroup[i].IsReloading == false && SSEnemyGroup[i].IsFleeing == false && SSEnemyGroup[i].IsInCombat == true && SSEnemyGroup[i].Money != 1)
						{
							// Existing tasks are cleared and a random heading from 0 to 360 is
							// set, so the sequence plays the roll animation and then returns the
							// ped to fighting.
							SSEnemyGroup[i].Task.ClearAllImmediately();	
							SSEnemyGroup[i].Heading = _random.Next(0, 361);
							
							TaskSequence TaskRecovery = new TaskSequence();
							
							TaskRecovery.AddTask.PlayAnimation("skydive@parachute@", "land_roll", 20, -20, 800, AnimationFlags.Loop, 1f);					
							TaskRecovery.AddTask.FightAgainstHatedTargets(999999);
							TaskRecovery.Close();
							SSEnemyGroup[i].Task.PerformSequence(TaskRecovery);
							TaskRecovery.Dispose();
						}
					}
				}
				
				// The swim check runs for every enemy on each roll, whatever the random draw gave.
				if(SSEnemyGroup[i].IsSwimming == true){
					GameGlobalRelocateNPC(SSEnemyGroup[i]);
				}
			}
			SSnextCombatRoll = _random.Next(100, 300);
		}		
		
	}
	
	
	private static void OnTick_BlinkAIIgnore(){

		
		// While BlinkAIIgnore is above 60, everyone ignores the player. Once it falls to 60 or
		// below, it is zeroed and the ignore is turned off. For example, a value of 100 keeps the
		// ignore on for about 40 units.
		if(BlinkAIIgnore > 0){

			BlinkAIIgnore -= SSfpsMultiplier;
			
			if(BlinkAIIgnore > 60){ 
				Function.Call(Hash.SET_EVERYONE_IGNORE_PLAYER, GTA.Game.Player, true);

			}else{
				BlinkAIIgnore = 0;
				Function.Call(Hash.SET_EVERYONE_IGNORE_PLAYER, GTA.Game.Player, false);
				
			}
		}
	}
}
