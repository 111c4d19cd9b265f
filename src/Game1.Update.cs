/*
 * Advances the whole game by one frame as a state machine keyed on the string player.GameState,
 * with the separate player.gamePaused flag halting the two play states, SpaceView and PlanetView.
 * Each state block reads the controlling gamepad and compares it with lastPadState, so most
 * buttons act only on the frame they go down, then stores the new reading back into lastPadState.
 * States hand over by setting GameState and raising curtainColor.A to 255, which the receiving
 * state fades back toward 0. The blocks are separate ifs tested in a fixed order, so a state
 * entered by an earlier block can run its own block later in the same frame, while one entered
 * from a later block waits for the next frame. The play states run the economy ticks, turret fire,
 * asteroid breakup and building placement, then call the shared update helpers. The win/lose
 * checks at the top feed createMessage and the Statistics handling at the end.
 */
#region Using Statements

using System;
using System.Linq;
using System.Xml.Serialization;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Storage;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.Graphics.PackedVector;
using System.Windows;
using Microsoft.Xna.Framework.Media;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Net;


#endregion

namespace Origin
{
    public partial class Game1 : Microsoft.Xna.Framework.Game
    {
        #region Update
        /// <summary>
        /// Called once per frame by the XNA Game loop. It ends with base.Update, so the framework's
        /// own per-frame work still runs after all the state handling.
        /// </summary>
        protected override void Update(GameTime gameTime)
        {
                // The level colour fades by one alpha step per frame in every state, so from 255
                // it reaches 0 after 255 frames. The > 0 guard keeps the byte from wrapping from 0
                // to 255.
                if (player.levelColor.A > 0)
                    player.levelColor.A -= 1;
         
            // Runs before any state test, so messages keep updating in menus and while paused.
            updateMessage();
            // These result checks don't test gamePaused, so they keep running while a play state
            // is paused.
            if (player.GameState == "PlanetView" || player.GameState == "SpaceView")
            {
                // With no asteroids left, each planet's gun target serial goes back to 0, the
                // value the targeting loops below read as no target, so the next asteroid to come
                // in range is taken fresh.
                if (myAsteroidList.Count <= 0)
                {
                    foreach (Planet planet in myPlanetList)
                    {
                        planet.targetNumber = 0;
                    }
                }
                // The total is rebuilt from zero every frame as the sum of planet populations, so
                // a planet dropped from myPlanetList stops counting at once.
                player.totalPopulation = 0;
                foreach (Planet planet in myPlanetList)
                {
                    player.totalPopulation += planet.population;
                }
                #region desolate check
                // winloseCondition is 0 while undecided, 1 after a win and 2 after a loss. Every
                // check below runs only while it is still 0, so the first result reached in a
                // frame sticks and a later check can't overwrite it.
                if (player.winloseCondition == 0)
                {
                    // The win threshold scales with losePlanetCondition: with losePlanetCondition
                    // = 3 the level is won once total population passes 750 (3 × 250). Message
                    // kind 1 is drawn at the screen centre.
                    if (player.totalPopulation > (player.losePlanetCondition * 250))
                    {
                        FXheavyHit.Play();
                        player.winloseCondition = 1;
                        createMessage(1,new Vector2(screenWidth/2,screenHeight/2));
                        FXvictory.Play();
                    }
                }
                // A one-shot warning: the speech plays when the planet count sits exactly one
                // above the losing count, for example 4 planets with losePlanetCondition 3. The
                // flag is set at once, so the speech doesn't repeat on later frames here.
                if (player.losePlanetWarning == false)
                {
                    if (myPlanetList.Count == (player.losePlanetCondition+1))
                    {
                        SPEECHfailMission.Play();
                        player.losePlanetWarning = true;
                    }
                }
                if (player.winloseCondition == 0)
                {
                    // A loss once the planet count falls to losePlanetCondition or below; with
                    // losePlanetCondition 3, dropping to 3 planets loses the level.
                    if (myPlanetList.Count <= player.losePlanetCondition)
                    {
                        FXheavyHit.Play();
                        player.winloseCondition = 2;
                        createMessage(2,new Vector2(screenWidth/2,screenHeight/2));
                        FXdefeat.Play();
                    }
                }
                if (player.winloseCondition == 0)
                {
                    // Losing every core also loses the level, however many planets remain.
                    if (myCoreList.Count <= 0)
                    {
                        FXheavyHit.Play();
                        player.winloseCondition = 2;
                        createMessage(2, new Vector2(screenWidth / 2, screenHeight / 2));
                        FXdefeat.Play();
                    }
                }
                // The mine count is rebuilt each frame from buildings of type 1. Type 1 is the
                // building that raises planet.numberOfMines in the PlanetView build code and costs
                // 1500 there, the same figure the check below compares totalResources against.
                player.mineQuantity = 0;
                foreach (Building building in myBuildingList)
                {
                    if (building.type == 1)
                    {
                        player.mineQuantity++;
                    }
                }
                // Once all mines are counted: with none left and resources at or below 1500, an
                // undecided level is lost.
                if (player.winloseCondition == 0 && player.mineQuantity == 0 && player.totalResources <= 1500)
                {
                    FXheavyHit.Play();
                    player.winloseCondition = 2;
                    createMessage(2, new Vector2(screenWidth / 2, screenHeight / 2));
                    FXdefeat.Play();
                }

                #endregion desolate check
            }
            // The end screen fades its curtain by one step per frame. It ignores input until
            // padTimer reaches padThreshold, so a button still held from the previous screen can't
            // skip it at once.
            if (player.GameState == "EndGame")
            {
                // A, X, Start, Back and Y count as soon as they are down, with no lastPadState
                // edge test, so once the delay has passed any of them moves on.
                GamePadState pads = GamePad.GetState(ControllingPlayer);
                if (player.curtainColor.A > 0)
                    player.curtainColor.A -= 1;

                player.padTimer++;
                if (player.padTimer >= player.padThreshold)
                {
                    if (pads.IsButtonDown(Buttons.A) ||
                                       pads.IsButtonDown(Buttons.X) ||
                                       pads.IsButtonDown(Buttons.Start) ||
                                       pads.IsButtonDown(Buttons.Back) ||
                                       pads.IsButtonDown(Buttons.Y))
                    {
                        player.padTimer = 0;
                        FXmenuBeep.Play();
                        // The menu music stops because OtherGames plays a video instead. That
                        // block comes later in this method, so it starts running in this same
                        // frame.
                        MediaPlayer.Stop();
                        player.curtainColor.A = 255;
                        player.GameState = "OtherGames";
                    }
                }
            }
            // Pause handling runs whatever GameState is. The SpaceView and PlanetView blocks test
            // gamePaused == false, so they are skipped until Start clears the flag here.
            if (player.gamePaused == true)
            {
                GamePadState pads = GamePad.GetState(ControllingPlayer);
                // Back quits to the main menu with a full reset: every entity list and its
                // matching add or delete list is cleared, and the sandbox defaults are restored
                // before the state changes. The same reset appears in the Sandbox path of the
                // Statistics state.
                if (pads.IsButtonDown(Buttons.Back) && lastPadState.IsButtonUp(Buttons.Back))
                {
                    MediaPlayer.Play(SONGgameplay);
                    // 1000 is the lowest starting amount the sandbox menu cycles through, and
                    // backColor 1 matches DarkRed in the colour table used by the menus.
                    player.startingResources = 1000;
                    player.padTimer = 0;
                    player.winloseCondition = 0;
                    player.defaultbackgroundColor = Color.DarkRed;
                    player.backColor = 1;
                    myCoreList.Clear();
                    myCoreDeleteList.Clear();
                    myUfoDeleteList.Clear();
                    myUfoList.Clear();
                    myLevelList.Clear();
                    myAfterEffectDeleteList.Clear();
                    myAfterEffectList.Clear();
                    myAsteroidAddList.Clear();
                    myAsteroidDeleteList.Clear();
                    myAsteroidList.Clear();
                    myBuildingDeleteList.Clear();
                    myBuildingList.Clear();
                    myBulletDeleteList.Clear();
                    myBulletList.Clear();
                    myCloudDeleteList.Clear();
                    myCloudList.Clear();
                    myExplosionDeleteList.Clear();
                    myExplosionList.Clear();
                    myPlanetDeleteList.Clear();
                    myPlanetList.Clear();
                    myPlayerBulletDeleteList.Clear();
                    myPlayerBulletList.Clear();
                    myPlayerParticleDeleteList.Clear();
                    myPlayerParticleList.Clear();
                    myRadiationDeleteList.Clear();
                    myRadiationList.Clear();
                    myShapeDeleteList.Clear();
                    myShapeList.Clear();
                    mySmokeDeleteList.Clear();
                    mySmokeList.Clear();
                    myStarDeleteList.Clear();
                    myStarList.Clear();
                    FXmenuBeep.Play();
                    player.gamePaused = false;
                    player.curtainColor.A = 255;
                    player.menu = 1;
                    player.GameState = "MainMenu";
                }
                // Start resumes play. The play blocks read their own pad state again on the next
                // frame.
                if (pads.IsButtonDown(Buttons.Start) && lastPadState.IsButtonUp(Buttons.Start))
                {
                    FXmenuBeep.Play();
                    player.gamePaused = false;
                }
                // lastPadState is only refreshed here while paused, because the play blocks that
                // would refresh it are skipped. Edges measured right after resuming therefore
                // compare against the last paused reading.
                lastPadState = pads;
            }
            // The title state starts the logo video every frame and counts frames in padTimer.
            // After 735 frames it pauses the video, starts the gameplay song and moves to
            // StartScreen.
            if (player.GameState == "TitleLogo")
            {
                if (player.curtainColor.A > 0)
                    player.curtainColor.A -= 1;

                videoPlayer.Play(titleLogo);
                
                player.padTimer++;
                // With padTimer starting at 0, the switch happens on the frame that raises it to
                // 736. The reset to 0 then gives the next state a fresh count.
                if (player.padTimer > 735)
                {
                    MediaPlayer.Play(SONGgameplay);
                    player.padTimer = 0;
                    videoPlayer.Pause();
                    player.curtainColor.A = 255;
                    player.GameState = "StartScreen";
                }
            }
            // The OtherGames screen plays its video and, after the padThreshold delay, returns to
            // the first entry of the main menu on a fresh press of B, A or Back. All three
            // branches do the same reset.
            if (player.GameState == "OtherGames")
            {
                if (player.curtainColor.A > 0)
                    player.curtainColor.A -= 1;
                GamePadState pads = GamePad.GetState(ControllingPlayer);

                videoPlayer.Play(defenseMatrix);
                player.padTimer++;
                if (player.padTimer >= player.padThreshold)
                {
                    if (pads.IsButtonDown(Buttons.B) && lastPadState.IsButtonUp(Buttons.B))
                    {
                        // Bloom is switched back on here because choosing this screen from the
                        // main menu hid it.
                        bloom.Visible = true;
                        player.padTimer = 0;
                        videoPlayer.Pause();
                        FXmenuBeep.Play();
                        MediaPlayer.Play(SONGgameplay);
                        player.curtainColor.A = 255;
                        player.GameState = "MainMenu";
                        player.menu = 1;
                        player.menuItem = 1;
                    }
                    if (pads.IsButtonDown(Buttons.A) && lastPadState.IsButtonUp(Buttons.A))
                    {
                        bloom.Visible = true;
                        player.padTimer = 0;
                        videoPlayer.Pause();
                        FXmenuBeep.Play();
                        MediaPlayer.Play(SONGgameplay);
                        player.curtainColor.A = 255;
                        player.GameState = "MainMenu";
                        player.menu = 1;
                        player.menuItem = 1;
                    }
                    if (pads.IsButtonDown(Buttons.Back) && lastPadState.IsButtonUp(Buttons.Back))
                    {
                        bloom.Visible = true;
                        player.padTimer = 0;
                        videoPlayer.Pause();
                        FXmenuBeep.Play();
                        MediaPlayer.Play(SONGgameplay);
                        player.curtainColor.A = 255;
                        player.GameState = "MainMenu";
                        player.menu = 1;
                        player.menuItem = 1;
                    }
                }
                lastPadState = pads;
            }
            // Polls all four controllers for Start so any of them can take control. The chosen
            // index becomes ControllingPlayer, whose pad every other state reads. If several
            // players hold Start in the same frame, the loop keeps overwriting the index, so the
            // highest-numbered one wins.
            if (player.GameState == "StartScreen")
            {
                if (player.curtainColor.A > 0)
                    player.curtainColor.A -= 1;

                PlayerIndex playerIndex;

                for (playerIndex = PlayerIndex.One; playerIndex <= PlayerIndex.Four; playerIndex++)
                {
                    // Start is read as simply pressed, not as an edge. The move to MainMenu is
                    // fine because that block doesn't act on Start.
                    if (GamePad.GetState(playerIndex).Buttons.Start == ButtonState.Pressed)
                    {
                        ControllingPlayer = playerIndex;

                        FXmenuBeep.Play();
                        player.curtainColor.A = 255;
                        player.GameState = "MainMenu";
                    }
                }
            }
            // The tutorial shows numbered screens 1 to 4. Each fresh A press moves to the next
            // screen and raises the curtain again, so every screen fades in on its own.
            if (player.GameState == "Tutorial")
            {
                // Fading by two from 255 passes through odd values: 255, 253, …, 3, 1. The clamp
                // below turns the 1 into 0, so the next step never subtracts 2 from 1 and wraps
                // the byte to 255.
                if (player.curtainColor.A > 0)
                    player.curtainColor.A -= 2;
                if (player.curtainColor.A <= 2)
                    player.curtainColor.A = 0;

                GamePadState pads = GamePad.GetState(ControllingPlayer);

                if (pads.IsButtonDown(Buttons.A) && lastPadState.IsButtonUp(Buttons.A))
                {
                    player.curtainColor.A = 255;
                    player.tutorialScreen++;
                    FXmenuBeep.Play();
                }
                // After screen 4 the tutorial returns to lastGameState. That is the play state
                // when it was opened with Y, or MainMenu, which stores itself there every frame.
                // menuItem 3 leaves the tutorial entry highlighted on return to the menu.
                if (player.tutorialScreen > 4)
                {
                    player.GameState = player.lastGameState;
                    player.menu = 1;
                    player.menuItem = 3;
                    player.padTimer = 0;
                    player.tutorialScreen = 1;
                }
                lastPadState = pads;
            }
            // The main menu hosts three submenus selected by player.menu. Value 1 is the
            // five-entry list, 2 is the campaign level picker, 3 is the sandbox setup, and 4 is
            // set when the tutorial opens.
            if (player.GameState == "MainMenu")
            {
                if (player.curtainColor.A > 0)
                    player.curtainColor.A -= 2;
                if (player.curtainColor.A <= 2)
                    player.curtainColor.A = 0;

                GamePadState pads = GamePad.GetState(ControllingPlayer);

                // Stored every frame so the Tutorial state can come back to the menu after its
                // last screen.
                player.lastGameState = player.GameState;

                if (player.menu == 1)
                {
                    // padTimer keeps counting while the list is shown. Entering the level picker
                    // or sandbox setup resets it to 0, so their input waits a full padThreshold.
                    player.padTimer++;

                    if (pads.IsButtonDown(Buttons.DPadDown) && lastPadState.IsButtonUp(Buttons.DPadDown))
                        {
                            player.menuItem += 1;
                            FXbleep.Play();
                        }
                    if (pads.IsButtonDown(Buttons.DPadUp) && lastPadState.IsButtonUp(Buttons.DPadUp))
                    {
                        player.menuItem -= 1;
                        FXbleep.Play();
                    }
                    // The stick moves the cursor only on the frame it crosses 0.2 from below, so
                    // holding it steps once instead of every frame. Up (positive Y) moves to a
                    // lower index, as the D-pad up does.
                    if (pads.ThumbSticks.Left.Y > 0.2 && lastPadState.ThumbSticks.Left.Y < 0.2)
                    {
                        player.menuItem -= 1;
                        FXbleep.Play();
                    }
                    if (pads.ThumbSticks.Left.Y < -0.2 && lastPadState.ThumbSticks.Left.Y > -0.2)
                    {
                        player.menuItem += 1;
                        FXbleep.Play();
                    }
                    // The cursor wraps within 1 to 5: moving up from 1 gives 0, which becomes 5,
                    // and moving down from 5 gives 6, which becomes 1.
                    if (player.menuItem < 1)
                            player.menuItem = 5;
                    if (player.menuItem > 5)
                            player.menuItem = 1;

                    //Back to the start screen
                    if (pads.IsButtonDown(Buttons.B) && lastPadState.IsButtonUp(Buttons.B))
                    {
                        FXmenuBeep.Play();
                        player.menu = 1;
                        player.menuItem = 1;
                        player.GameState = "StartScreen";
                    }
                    // Each branch re-tests menu == 1. Once one entry changes player.menu, the
                    // later branches in this chain do nothing in the same frame.
                    if (pads.IsButtonDown(Buttons.A) && lastPadState.IsButtonUp(Buttons.A))
                    {
                        // The campaign entry works only outside trial mode. It resets zoom,
                        // applies the chosen background colour, loads the level list and opens the
                        // level picker.
                        if (player.menu == 1 && player.menuItem == 1 && !Guide.IsTrialMode)
                        {
                            camera.Scale = 1f;
                            player.padTimer = 0;
                            // The backColor-to-colour table, 1 to 10; the sandbox setup repeats it
                            // so its colour row takes effect at once.
                            if (player.backColor == 1) player.defaultbackgroundColor = Color.DarkRed;
                            if (player.backColor == 2) player.defaultbackgroundColor = Color.DarkBlue;
                            if (player.backColor == 3) player.defaultbackgroundColor = Color.DarkGreen;
                            if (player.backColor == 4) player.defaultbackgroundColor = Color.Orange;
                            if (player.backColor == 5) player.defaultbackgroundColor = Color.Yellow;
                            if (player.backColor == 6) player.defaultbackgroundColor = Color.Violet;
                            if (player.backColor == 7) player.defaultbackgroundColor = Color.CornflowerBlue;
                            if (player.backColor == 8) player.defaultbackgroundColor = Color.Lavender;
                            if (player.backColor == 9) player.defaultbackgroundColor = Color.Gold;
                            if (player.backColor == 10) player.defaultbackgroundColor = Color.Black;
                            player.curtainColor.A = 255;
                            // populateLevelList fills myLevelList. The loop places the picker
                            // camera on the level whose serial equals player.level, so the picker
                            // opens centred on the current level.
                            populateLevelList();
                            foreach (Planet level in myLevelList)
                            {
                                if (level.serial == player.level)
                                {
                                    player.menu2CameraPosition = level.position;
                                }
                            }
                            FXmenuBeep.Play();
                            player.menu = 2;
                        }
                        // In trial mode the campaign entry only gives a refusal sound, the menu
                        // beep at pitch -1, which XNA plays an octave lower.
                        if(player.menu == 1 && player.menuItem == 1 && Guide.IsTrialMode)
                        {
                            FXmenuBeep.Play(1f, -1.0f, 0.0f);
                        }
                        // The sandbox entry puts the player at the origin and sets the camera to
                        // the negated player position, the same camera convention used in the
                        // picker and in SpaceView.
                        if (player.menu == 1 && player.menuItem == 2)
                        {
                            camera.Scale = 1f;
                            player.padTimer = 0;
                            player.position = new Vector2(0, 0);
                            camera.Position = -player.position;
                            player.curtainColor.A = 255;
                            FXmenuBeep.Play();
                            player.menu = 3;
                        }
                        // Opening the tutorial changes GameState, but the rest of this MainMenu
                        // block still runs this frame. With menu set to 4, none of the menu
                        // branches below match.
                        if (player.menu == 1 && player.menuItem == 3)
                        {
                            player.GameState = "Tutorial";
                            player.curtainColor.A = 255;
                            FXmenuBeep.Play();
                            player.menu = 4;
                            player.tutorialScreen = 1;
                        }
                        // Bloom is hidden and music stopped before the video screen. The
                        // OtherGames block was already tested earlier in this Update, so it takes
                        // over on the next frame.
                        if (player.menu == 1 && player.menuItem == 4)
                        {
                            bloom.Visible = false;
                            MediaPlayer.Stop();
                            FXmenuBeep.Play();
                            player.curtainColor.A = 255;
                            player.GameState = "OtherGames";
                        }
                        if (player.menu == 1 && player.menuItem == 5)
                        {
                            FXmenuBeep.Play();
                            Exit();
                        }
                    }
                }
                //Main Menu Display
                if (player.menu == 1)
                {
                    // The highlighted entry slides right to X = 200, shrinks its green to 150 and
                    // blue to 0, and grows toward scale 1.3. Red is left as it is. Each step
                    // happens once per frame, so the slide from 100 to 200 takes 100 frames and
                    // the scale from 0.8 to 1.3 about 50.
                    if (player.menuItem == 1)
                    {
                        if (player.menuItem1Position.X < 200)
                            player.menuItem1Position.X++;
                        if (player.menuItem1Color.G > 150)
                            player.menuItem1Color.G -= 1;
                        if (player.menuItem1Color.B > 0)
                            player.menuItem1Color.B -= 1;
                        if (player.menuItem1Scale < 1.3f)
                            player.menuItem1Scale += 0.01f;
                    }
                    else
                    {
                        // An entry that isn't highlighted eases back to X = 100, full white and
                        // scale 0.8 at the same rates. Each entry has its own fields, so one entry
                        // can fade out while the next grows in.
                        if (player.menuItem1Position.X > 100)
                            player.menuItem1Position.X -= 1;
                        if (player.menuItem1Color.R < 255)
                            player.menuItem1Color.R += 1;
                        if (player.menuItem1Color.G < 255)
                            player.menuItem1Color.G += 1;
                        if (player.menuItem1Color.B < 255)
                            player.menuItem1Color.B += 1;
                        if (player.menuItem1Scale > 0.8f)
                            player.menuItem1Scale -= 0.01f;
                    }

                    if (player.menuItem == 2)
                    {
                        if (player.menuItem2Position.X < 200)
                            player.menuItem2Position.X++;
                        if (player.menuItem2Color.G > 150)
                            player.menuItem2Color.G -= 1;
                        if (player.menuItem2Color.B > 0)
                            player.menuItem2Color.B -= 1;
                        if (player.menuItem2Scale < 1.3f)
                            player.menuItem2Scale += 0.01f;
                    }
                    else
                    {
                        if (player.menuItem2Position.X > 100)
                            player.menuItem2Position.X -= 1;
                        if (player.menuItem2Color.R < 255)
                            player.menuItem2Color.R += 1;
                        if (player.menuItem2Color.G < 255)
                            player.menuItem2Color.G += 1;
                        if (player.menuItem2Color.B < 255)
                            player.menuItem2Color.B += 1;
                        if (player.menuItem2Scale > 0.8f)
                            player.menuItem2Scale -= 0.01f;
                    }

                    if (player.menuItem == 3)
                    {
                        if (player.menuItem3Position.X < 200)
                            player.menuItem3Position.X++;
                        if (player.menuItem3Color.G > 150)
                            player.menuItem3Color.G -= 1;
                        if (player.menuItem3Color.B > 0)
                            player.menuItem3Color.B -= 1;
                        if (player.menuItem3Scale < 1.3f)
                            player.menuItem3Scale += 0.01f;
                    }
                    else
                    {
                        if (player.menuItem3Position.X > 100)
                            player.menuItem3Position.X -= 1;
                        if (player.menuItem3Color.R < 255)
                            player.menuItem3Color.R += 1;
                        if (player.menuItem3Color.G < 255)
                            player.menuItem3Color.G += 1;
                        if (player.menuItem3Color.B < 255)
                            player.menuItem3Color.B += 1;
                        if (player.menuItem3Scale > 0.8f)
                            player.menuItem3Scale -= 0.01f;
                    }

                    if (player.menuItem == 4)
                    {
                        if (player.menuItem4Position.X < 200)
                            player.menuItem4Position.X++;
                        if (player.menuItem4Color.G > 150)
                            player.menuItem4Color.G -= 1;
                        if (player.menuItem4Color.B > 0)
                            player.menuItem4Color.B -= 1;
                        if (player.menuItem4Scale < 1.3f)
                            player.menuItem4Scale += 0.01f;
                    }
                    else
                    {
                        if (player.menuItem4Position.X > 100)
                            player.menuItem4Position.X -= 1;
                        if (player.menuItem4Color.R < 255)
                            player.menuItem4Color.R += 1;
                        if (player.menuItem4Color.G < 255)
                            player.menuItem4Color.G += 1;
                        if (player.menuItem4Color.B < 255)
                            player.menuItem4Color.B += 1;
                        if (player.menuItem4Scale > 0.8f)
                            player.menuItem4Scale -= 0.01f;
                    }

                    if (player.menuItem == 5)
                    {
                        if (player.menuItem5Position.X < 200)
                            player.menuItem5Position.X++;
                        if (player.menuItem5Color.G > 150)
                            player.menuItem5Color.G -= 1;
                        if (player.menuItem5Color.B > 0)
                            player.menuItem5Color.B -= 1;
                        if (player.menuItem5Scale < 1.3f)
                            player.menuItem5Scale += 0.01f;
                    }
                    else
                    {
                        if (player.menuItem5Position.X > 100)
                            player.menuItem5Position.X -= 1;
                        if (player.menuItem5Color.R < 255)
                            player.menuItem5Color.R += 1;
                        if (player.menuItem5Color.G < 255)
                            player.menuItem5Color.G += 1;
                        if (player.menuItem5Color.B < 255)
                            player.menuItem5Color.B += 1;
                        if (player.menuItem5Scale > 0.8f)
                            player.menuItem5Scale -= 0.01f;
                    }
                }
                // The level picker. Confirming with A clears the preview list and starts the
                // chosen level through initializeNewGame in PlanetView, and B returns to the
                // campaign entry. Both wait for padThreshold frames after entering.
                if (player.menu == 2)
                {
                    player.padTimer++;

                    if (player.padTimer >= player.padThreshold)
                    {
                        if (pads.IsButtonDown(Buttons.A) && lastPadState.IsButtonUp(Buttons.A))
                        {
                            player.padTimer = 0;
                            FXmenuBeep.Play();
                            myLevelList.Clear();
                            initializeNewGame();
                            player.curtainColor.A = 255;
                            player.GameState = "PlanetView";
                        }
                        if (pads.IsButtonDown(Buttons.B) && lastPadState.IsButtonUp(Buttons.B))
                        {
                            player.padTimer = 0;
                            FXmenuBeep.Play();
                            myLevelList.Clear();
                            player.curtainColor.A = 255;
                            player.GameState = "MainMenu";
                            player.menu = 1;
                            player.menuItem = 1;
                        }
                    }
                    // The camera follows menu2CameraPosition, which glides toward the selected
                    // level below. updateShapes runs twice per frame here, as in the sandbox setup
                    // and Statistics, but once in SpaceView.
                    camera.Position = -player.menu2CameraPosition;
                    updateShapes();
                    updateShapes();
                    updateClouds();

                    // Level changes use stick crossings of ±0.2 and D-pad edges. They are not
                    // gated by padTimer, so browsing works at once while confirming still waits.
                    if (pads.ThumbSticks.Left.X > 0.2 && lastPadState.ThumbSticks.Left.X < 0.2)
                    {
                        player.level += 1;
                        FXwhoosh.Play();
                    }
                    if (pads.ThumbSticks.Left.X < -0.2 && lastPadState.ThumbSticks.Left.X > -0.2)
                    {
                        player.level -= 1;
                        FXwhoosh.Play();
                    }
                    if (pads.IsButtonDown(Buttons.DPadLeft) && lastPadState.IsButtonUp(Buttons.DPadLeft))
                    {
                        player.level -= 1;
                        FXwhoosh.Play();
                    }
                    if (pads.IsButtonDown(Buttons.DPadRight) && lastPadState.IsButtonUp(Buttons.DPadRight))
                    {
                        player.level += 1;
                        FXwhoosh.Play();
                    }

                    // The level number wraps within 1 to 10, matching the campaign's ten levels
                    // that Statistics counts through.
                    if (player.level < 1)
                        player.level = 10;
                    if (player.level > 10)
                        player.level = 1;

                    // Only the level whose serial matches player.level is acted on. The player is
                    // placed on it and the camera moves 20 units per axis per frame toward it, so
                    // a level 100 units to the right is reached in 5 frames.
                    foreach (Planet level in myLevelList)
                    {
                        if (player.level == level.serial)
                        {
                            player.position = level.position;
                            if (player.menu2CameraPosition.X < level.position.X)
                            {
                                player.menu2CameraPosition.X += 20;
                            }
                            if (player.menu2CameraPosition.X > level.position.X)
                            {
                                player.menu2CameraPosition.X -= 20;
                            }
                            if (player.menu2CameraPosition.Y < level.position.Y)
                            {
                                player.menu2CameraPosition.Y += 20;
                            }
                            if (player.menu2CameraPosition.Y > level.position.Y)
                            {
                                player.menu2CameraPosition.Y -= 20;
                            }
                        }
                    }
                }
                // The sandbox setup has eight rows, chosen by sandboxMenu. Rows 1 to 7 adjust map
                // size, star count, planet count, asteroid aggression, enemy aggression, starting
                // resources and background colour, and row 8 starts the game.
                if (player.menu == 3)
                {
                    updateClouds();
                    updateShapes();
                    updateShapes();

                    // Keeps the planet count at its minimum of 2 even if it arrives lower from
                    // elsewhere, matching the 2 to 15 range the row cycles through.
                    if (player.planetQuantity < 2)
                        player.planetQuantity = 2;

                    player.padTimer++;
                    if (player.padTimer >= player.padThreshold)
                    {
                        // Left, by D-pad edge or stick crossing, lowers the selected value and
                        // wraps at the bottom. For example, map size 1000 minus 1000 is below 1000
                        // and becomes 3000, and planets 2 minus 1 becomes 15.
                        if ((pads.IsButtonDown(Buttons.DPadLeft) && lastPadState.IsButtonUp(Buttons.DPadLeft)) || (pads.ThumbSticks.Left.X < -0.2 && lastPadState.ThumbSticks.Left.X > -0.2))
                        {
                            if (player.sandboxMenu == 1)
                            {
                                FXbleep.Play();
                                player.mapSize -= 1000;
                                if (player.mapSize < 1000)
                                    player.mapSize = 3000;
                            }
                            if (player.sandboxMenu == 2)
                            {
                                FXbleep.Play();
                                player.starQuantity--;
                                if (player.starQuantity < 1)
                                    player.starQuantity = 5;
                            }
                            if (player.sandboxMenu == 3)
                            {
                                FXbleep.Play();
                                player.planetQuantity--;
                                if (player.planetQuantity < 2)
                                    player.planetQuantity = 15;
                            }
                            if (player.sandboxMenu == 4)
                            {
                                FXbleep.Play();
                                player.asteroidAggression--;
                                if (player.asteroidAggression < 1)
                                    player.asteroidAggression = 6;
                            }
                            if (player.sandboxMenu == 5)
                            {
                                FXbleep.Play();
                                player.enemyAggression--;
                                if (player.enemyAggression < 1)
                                    player.enemyAggression = 6;
                            }
                            if (player.sandboxMenu == 6)
                            {
                                FXbleep.Play();
                                player.startingResources -= 1000;
                                if (player.startingResources < 1000)
                                    player.startingResources = 10000;
                            }
                            // The colour row updates defaultbackgroundColor at once, so the choice
                            // is visible before starting.
                            if (player.sandboxMenu == 7)
                            {
                                FXbleep.Play();
                                player.backColor--;
                                if (player.backColor < 1)
                                    player.backColor = 10;
                                if (player.backColor == 1) player.defaultbackgroundColor = Color.DarkRed;
                                if (player.backColor == 2) player.defaultbackgroundColor = Color.DarkBlue;
                                if (player.backColor == 3) player.defaultbackgroundColor = Color.DarkGreen;
                                if (player.backColor == 4) player.defaultbackgroundColor = Color.Orange;
                                if (player.backColor == 5) player.defaultbackgroundColor = Color.Yellow;
                                if (player.backColor == 6) player.defaultbackgroundColor = Color.Violet;
                                if (player.backColor == 7) player.defaultbackgroundColor = Color.CornflowerBlue;
                                if (player.backColor == 8) player.defaultbackgroundColor = Color.Lavender;
                                if (player.backColor == 9) player.defaultbackgroundColor = Color.Gold;
                                if (player.backColor == 10) player.defaultbackgroundColor = Color.Black;
                            }
                        }
                        // Right raises the selected value with the opposite wrap. The ranges are
                        // map size 1000 to 3000 in steps of 1000, stars 1 to 5, planets 2 to 15,
                        // both aggressions 1 to 6, resources 1000 to 10000 in steps of 1000, and
                        // colours 1 to 10.
                        if ((pads.IsButtonDown(Buttons.DPadRight) && lastPadState.IsButtonUp(Buttons.DPadRight)) || (pads.ThumbSticks.Left.X > 0.2 && lastPadState.ThumbSticks.Left.X < 0.2))
                        {
                            if (player.sandboxMenu == 1)
                            {
                                FXbleep.Play();
                                player.mapSize += 1000;
                                if (player.mapSize > 3000)
                                    player.mapSize = 1000;
                            }
                            if (player.sandboxMenu == 2)
                            {
                                FXbleep.Play();
                                player.starQuantity += 1;
                                if (player.starQuantity > 5)
                                    player.starQuantity = 1;
                            }
                            if (player.sandboxMenu == 3)
                            {
                                FXbleep.Play();
                                player.planetQuantity += 1;
                                if (player.planetQuantity > 15)
                                    player.planetQuantity = 2;
                            }
                            if (player.sandboxMenu == 4)
                            {
                                FXbleep.Play();
                                player.asteroidAggression += 1;
                                if (player.asteroidAggression > 6)
                                    player.asteroidAggression = 1;
                            }
                            if (player.sandboxMenu == 5)
                            {
                                FXbleep.Play();
                                player.enemyAggression += 1;
                                if (player.enemyAggression > 6)
                                    player.enemyAggression = 1;
                            }
                            if (player.sandboxMenu == 6)
                            {
                                FXbleep.Play();
                                player.startingResources += 1000;
                                if (player.startingResources > 10000)
                                    player.startingResources = 1000;
                            }
                            if (player.sandboxMenu == 7)
                            {
                                FXbleep.Play();
                                player.backColor += 1;
                                if (player.backColor > 10)
                                    player.backColor = 1;
                                if (player.backColor == 1) player.defaultbackgroundColor = Color.DarkRed;
                                if (player.backColor == 2) player.defaultbackgroundColor = Color.DarkBlue;
                                if (player.backColor == 3) player.defaultbackgroundColor = Color.DarkGreen;
                                if (player.backColor == 4) player.defaultbackgroundColor = Color.Orange;
                                if (player.backColor == 5) player.defaultbackgroundColor = Color.Yellow;
                                if (player.backColor == 6) player.defaultbackgroundColor = Color.Violet;
                                if (player.backColor == 7) player.defaultbackgroundColor = Color.CornflowerBlue;
                                if (player.backColor == 8) player.defaultbackgroundColor = Color.Lavender;
                                if (player.backColor == 9) player.defaultbackgroundColor = Color.Gold;
                                if (player.backColor == 10) player.defaultbackgroundColor = Color.Black;
                            }
                        }
                        // On rows 1 to 7, A does the same as Right. On row 8 it starts the game.
                        if (pads.IsButtonDown(Buttons.A) && lastPadState.IsButtonUp(Buttons.A))
                        {
                            if (player.sandboxMenu == 1)
                            {
                                FXbleep.Play();
                                player.mapSize += 1000;
                                if (player.mapSize > 3000)
                                    player.mapSize = 1000;
                            }
                            if (player.sandboxMenu == 2)
                            {
                                FXbleep.Play();
                                player.starQuantity += 1;
                                if (player.starQuantity > 5)
                                    player.starQuantity = 1;
                            }
                            if (player.sandboxMenu == 3)
                            {
                                FXbleep.Play();
                                player.planetQuantity += 1;
                                if (player.planetQuantity > 15)
                                    player.planetQuantity = 2;
                            }
                            if (player.sandboxMenu == 4)
                            {
                                FXbleep.Play();
                                player.asteroidAggression += 1;
                                if (player.asteroidAggression > 6)
                                    player.asteroidAggression = 1;
                            }
                            if (player.sandboxMenu == 5)
                            {
                                FXbleep.Play();
                                player.enemyAggression += 1;
                                if (player.enemyAggression > 6)
                                    player.enemyAggression = 1;
                            }
                            if (player.sandboxMenu == 6)
                            {
                                FXbleep.Play();
                                player.startingResources += 1000;
                                if (player.startingResources > 10000)
                                    player.startingResources = 1000;
                            }
                            if (player.sandboxMenu == 7)
                            {
                                FXbleep.Play();
                                player.backColor += 1;
                                if (player.backColor > 10)
                                    player.backColor = 1;
                                if (player.backColor == 1) player.defaultbackgroundColor = Color.DarkRed;
                                if (player.backColor == 2) player.defaultbackgroundColor = Color.DarkBlue;
                                if (player.backColor == 3) player.defaultbackgroundColor = Color.DarkGreen;
                                if (player.backColor == 4) player.defaultbackgroundColor = Color.Orange;
                                if (player.backColor == 5) player.defaultbackgroundColor = Color.Yellow;
                                if (player.backColor == 6) player.defaultbackgroundColor = Color.Violet;
                                if (player.backColor == 7) player.defaultbackgroundColor = Color.CornflowerBlue;
                                if (player.backColor == 8) player.defaultbackgroundColor = Color.Lavender;
                                if (player.backColor == 9) player.defaultbackgroundColor = Color.Gold;
                                if (player.backColor == 10) player.defaultbackgroundColor = Color.Black;
                            }
                            // Starting rebuilds the background colour from backColor and passes
                            // the six chosen settings to initializeSandbox before switching to
                            // PlanetView.
                            if (player.sandboxMenu == 8)
                            {
                                player.padTimer = 0;
                                FXmenuBeep.Play();
                                myLevelList.Clear();
                                if (player.backColor == 1) player.defaultbackgroundColor = Color.DarkRed;
                                if (player.backColor == 2) player.defaultbackgroundColor = Color.DarkBlue;
                                if (player.backColor == 3) player.defaultbackgroundColor = Color.DarkGreen;
                                if (player.backColor == 4) player.defaultbackgroundColor = Color.Orange;
                                if (player.backColor == 5) player.defaultbackgroundColor = Color.Yellow;
                                if (player.backColor == 6) player.defaultbackgroundColor = Color.Violet;
                                if (player.backColor == 7) player.defaultbackgroundColor = Color.CornflowerBlue;
                                if (player.backColor == 8) player.defaultbackgroundColor = Color.Lavender;
                                if (player.backColor == 9) player.defaultbackgroundColor = Color.Gold;
                                if (player.backColor == 10) player.defaultbackgroundColor = Color.Black;
                                initializeSandbox(player.mapSize,player.planetQuantity,player.starQuantity,player.startingResources,player.asteroidAggression,player.enemyAggression);
                                player.curtainColor.A = 255;
                                player.GameState = "PlanetView";
                            }
                        }
                        // B leaves the setup with menuItem 2, so the main menu reopens with the
                        // sandbox entry highlighted.
                        if (pads.IsButtonDown(Buttons.B) && lastPadState.IsButtonUp(Buttons.B))
                        {
                            player.padTimer = 0;
                            FXmenuBeep.Play();
                            myLevelList.Clear();
                            player.curtainColor.A = 255;
                            player.GameState = "MainMenu";
                            player.menu = 1;
                            player.menuItem = 2;
                        }
                    }
                    // Row movement isn't gated by padTimer. Down raises the row number and up
                    // lowers it, wrapping within 1 to 8.
                    if (pads.IsButtonDown(Buttons.DPadDown) && lastPadState.IsButtonUp(Buttons.DPadDown))
                    {
                        player.sandboxMenu += 1;
                        FXbleep.Play();
                    }
                    if (pads.IsButtonDown(Buttons.DPadUp) && lastPadState.IsButtonUp(Buttons.DPadUp))
                    {
                        player.sandboxMenu -= 1;
                        FXbleep.Play();
                    }
                    if (pads.ThumbSticks.Left.Y > 0.2 && lastPadState.ThumbSticks.Left.Y < 0.2)
                    {
                        player.sandboxMenu -= 1;
                        FXbleep.Play();
                    }
                    if (pads.ThumbSticks.Left.Y < -0.2 && lastPadState.ThumbSticks.Left.Y > -0.2)
                    {
                        player.sandboxMenu += 1;
                        FXbleep.Play();
                    }
                    if (player.sandboxMenu < 1)
                        player.sandboxMenu = 8;
                    if (player.sandboxMenu > 8)
                        player.sandboxMenu = 1;

                    //reset to the demo levels
                    if (Guide.IsTrialMode)
                    {
                        // In trial mode every setting is forced to these values each frame, after
                        // the inputs above. Any change made this frame is undone before it can be
                        // used.
                        player.mapSize = 1000;
                        player.starQuantity = 2;
                        player.planetQuantity = 6;
                        player.asteroidAggression = 5;
                        player.enemyAggression = 5;
                        player.startingResources = 5000;
                        // This limits a trial player to rows 7 and 8. Up from 7 gives 6, which
                        // becomes 8. Down from 8 gives 9, which the wrap above has already turned
                        // into 1, and this line turns into 8.
                        if (player.sandboxMenu < 7)
                            player.sandboxMenu = 8;
                        if (player.sandboxMenu > 8)
                            player.sandboxMenu = 7;
                    }

                    // The selected row's blue and green drop by 5 per frame toward 5 and 150,
                    // while other rows climb back to 250. From 250, green takes 20 frames to reach
                    // 150. Row 3 tests B > 1 instead of B > 5, so its blue steps on from 5 to 0.
                    if (player.sandboxMenu == 1)
                    {
                        if (player.menu3Item1Color.B > 5)
                            player.menu3Item1Color.B -= 5;
                        if (player.menu3Item1Color.G > 150)
                            player.menu3Item1Color.G -= 5;
                    }
                    else
                    {
                        if (player.menu3Item1Color.B < 250)
                            player.menu3Item1Color.B += 5;
                        if (player.menu3Item1Color.G < 250)
                            player.menu3Item1Color.G += 5;
                    }
                    if (player.sandboxMenu == 2)
                    {
                        if (player.menu3Item2Color.B > 5)
                            player.menu3Item2Color.B -= 5;
                        if (player.menu3Item2Color.G > 150)
                            player.menu3Item2Color.G -= 5;
                    }
                    else
                    {
                        if (player.menu3Item2Color.B < 250)
                            player.menu3Item2Color.B += 5;
                        if (player.menu3Item2Color.G < 250)
                            player.menu3Item2Color.G += 5;
                    }
                    if (player.sandboxMenu == 3)
                    {
                        if (player.menu3Item3Color.B > 1)
                            player.menu3Item3Color.B -= 5;
                        if (player.menu3Item3Color.G > 150)
                            player.menu3Item3Color.G -= 5;
                    }
                    else
                    {
                        if (player.menu3Item3Color.B < 250)
                            player.menu3Item3Color.B += 5;
                        if (player.menu3Item3Color.G < 250)
                            player.menu3Item3Color.G += 5;
                    }
                    if (player.sandboxMenu == 4)
                    {
                        if (player.menu3Item4Color.B > 5)
                            player.menu3Item4Color.B -= 5;
                        if (player.menu3Item4Color.G > 150)
                            player.menu3Item4Color.G -= 5;
                    }
                    else
                    {
                        if (player.menu3Item4Color.B < 250)
                            player.menu3Item4Color.B += 5;
                        if (player.menu3Item4Color.G < 250)
                            player.menu3Item4Color.G += 5;
                    }
                    if (player.sandboxMenu == 5)
                    {
                        if (player.menu3Item5Color.B > 5)
                            player.menu3Item5Color.B -= 5;
                        if (player.menu3Item5Color.G > 150)
                            player.menu3Item5Color.G -= 5;
                    }
                    else
                    {
                        if (player.menu3Item5Color.B < 250)
                            player.menu3Item5Color.B += 5;
                        if (player.menu3Item5Color.G < 250)
                            player.menu3Item5Color.G += 5;
                    }
                    if (player.sandboxMenu == 6)
                    {
                        if (player.menu3Item6Color.B > 5)
                            player.menu3Item6Color.B -= 5;
                        if (player.menu3Item6Color.G > 150)
                            player.menu3Item6Color.G -= 5;
                    }
                    else
                    {
                        if (player.menu3Item6Color.B < 250)
                            player.menu3Item6Color.B += 5;
                        if (player.menu3Item6Color.G < 250)
                            player.menu3Item6Color.G += 5;
                    }
                    if (player.sandboxMenu == 7)
                    {
                        if (player.menu3Item7Color.B > 5)
                            player.menu3Item7Color.B -= 5;
                        if (player.menu3Item7Color.G > 150)
                            player.menu3Item7Color.G -= 5;
                    }
                    else
                    {
                        if (player.menu3Item7Color.B < 250)
                            player.menu3Item7Color.B += 5;
                        if (player.menu3Item7Color.G < 250)
                            player.menu3Item7Color.G += 5;
                    }
                    if (player.sandboxMenu == 8)
                    {
                        if (player.menu3Item8Color.B > 5)
                            player.menu3Item8Color.B -= 5;
                        if (player.menu3Item8Color.G > 150)
                            player.menu3Item8Color.G -= 5;
                    }
                    else
                    {
                        if (player.menu3Item8Color.B < 250)
                            player.menu3Item8Color.B += 5;
                        if (player.menu3Item8Color.G < 250)
                            player.menu3Item8Color.G += 5;
                    }
                }
                // One pad snapshot serves every submenu, so an edge read in one submenu is also an
                // edge for any later code in this block this frame.
                lastPadState = pads;
            }
            // SpaceView, the main play state while not paused. The results checked at the top of
            // Update depend on the economy and combat run here.
            if (player.GameState == "SpaceView" && player.gamePaused == false)
            {
                if (player.curtainColor.A > 0)
                    player.curtainColor.A -= 2;
                if (player.curtainColor.A <= 2)
                    player.curtainColor.A = 0;

                // Speed is clamped on each axis before it moves the player below. The stick adds
                // to it only after the move, so the position changes by at most maxSpeed per axis
                // per frame.
                if (player.speed.X > player.maxSpeed)
                    player.speed.X = player.maxSpeed;
                if (player.speed.X < -player.maxSpeed)
                    player.speed.X = -player.maxSpeed;
                if (player.speed.Y > player.maxSpeed)
                    player.speed.Y = player.maxSpeed;
                if (player.speed.Y < -player.maxSpeed)
                    player.speed.Y = -player.maxSpeed;

                // The war song starts when UFOs appear and the gameplay song returns when none are
                // left. The war flag keeps MediaPlayer.Play from restarting the song every frame.
                if (myUfoList.Count > 0 && player.war == false)
                {
                    MediaPlayer.Play(SONGwar);
                    player.war = true;
                }
                if (player.war == true && myUfoList.Count <= 0)
                {
                    player.war = false;
                    MediaPlayer.Play(SONGgameplay);
                }
                // A planet produces food while its radiation is strictly between 300 and 600: 450
                // produces, 600 doesn't. productionTimer is one counter for all planets. A change
                // of state is announced only after productionThreshold frames since the last
                // announcement, and a change before then is applied silently.
                player.productionTimer++;
                foreach (Planet planet in myPlanetList)
                {
                    if (planet.radiation > 300 && planet.radiation < 600)
                    {
                        if (player.productionTimer > player.productionThreshold && planet.isProducingFood != true)
                        {
                            SPEECHproductionStart.Play();
                            player.productionTimer = 0;
                        }
                        planet.isProducingFood = true;
                    }
                    else
                    {
                        if (player.productionTimer > player.productionThreshold && planet.isProducingFood != false)
                        {
                            SPEECHproduction.Play();
                            player.productionTimer = 0;
                        }
                        planet.isProducingFood = false;
                    }

                }
                // Every spaceThreshold frames a day passes. The date advances, and the UFO and
                // asteroid spawn values each drop by one while they are above 1000.
                player.spaceTimer++;
                if (player.spaceTimer >= player.spaceThreshold)
                {
                    player.spaceTimer = 0;
                    
                    player.date = player.date + 1;
                    
                    if (player.ufoSpawn > 1000)
                        player.ufoSpawn-=1;
                    if (player.asteroidSpawn > 1000)
                        player.asteroidSpawn-=1;
                    foreach (Planet planet in myPlanetList)
                    {
                        // Income is a fifth of the planet's resources times the number of cores:
                        // resources 50 with 2 cores adds 20 per tick.
                        player.totalResources += (planet.resources/5) * myCoreList.Count;

                        // Each tick, food drops by twice the population. If food is still positive
                        // and there is room, population grows by 2, otherwise it falls by 1, and
                        // by a further 2 if food is below population. For example, population 10
                        // with food 15 leaves food at -5, population drops to 9 and then to 7, and
                        // food is floored at 0.
                        planet.foodusage = planet.population * 2;
                        planet.food -= planet.foodusage;
                        if (planet.food > 0 && planet.population < planet.maxPopulation)
                            planet.population += 2;
                        else
                            planet.population -= 1;
                        if (planet.food < planet.population)
                            planet.population -= 2;
                        // Production is added after consumption, and only while radiation is in
                        // the 300 to 600 band and food is below maxFood. A single addition can
                        // therefore carry food past maxFood.
                        if (planet.radiation > 300 && planet.radiation < 600 && planet.food < planet.maxFood)
                        {
                            planet.food += planet.foodoutput;
                        }
                        if (planet.population <= 0)
                            planet.population = 0;
                        if (planet.food <= 0)
                            planet.food = 0;
                        if (planet.resources <= 0)
                            planet.resources = 0;
                    }
                }
                // Turret targeting runs per planet. Missile towers use missileTimer, missileRange
                // and missiletargetNumber, and gun towers use fireTimer, bulletRange and
                // targetNumber. Each timer advances once per planet per frame, and a shot fires
                // only when it has passed the tower's rate.
                foreach (Planet planet in myPlanetList)//updateTurretTargetting
                {
                    if (planet.missileTowers > 0)
                    {
                        planet.missileTimer++;
                        foreach (Asteroid asteroid in myAsteroidList)
                        {
                            // An enemy in range becomes the target if none is set, and the target
                            // is shot once missileTimer exceeds missileRate. Firing resets the
                            // timer, so at most one missile leaves this planet per frame.
                            if (Vector2.Distance(asteroid.position, planet.position) < planet.missileRange)
                            {
                                if (planet.missiletargetNumber == 0)
                                {
                                    planet.missiletargetNumber = asteroid.serial;
                                }
                                if (planet.missiletargetNumber == asteroid.serial)
                                {
                                    planet.newTargetTimer = 0;
                                    if (planet.missileTimer > planet.missileRate)
                                    {
                                        planet.isAttacking = true;
                                        planet.missileTimer = 0;
                                        FXmissile.Play();
                                        // Atan2 gives the angle in radians from the planet to the
                                        // target. Next(-10, 10) / 50f adds a spread of -0.2 to
                                        // 0.18 radians, and the start point is jittered by -10 to
                                        // 9 units on each axis.
                                        Vector2 diff = asteroid.position - planet.position;
                                        float angle = (float)System.Math.Atan2(diff.Y, diff.X);
                                        bullet = new Bullet();
                                        // Missiles carry the target's serial in uniqueNumber,
                                        // while gun bullets further down carry the planet's
                                        // serial.
                                        bullet.uniqueNumber = asteroid.serial;
                                        bullet.position = new Vector2(planet.position.X + randomizer.Next(-10, 10), planet.position.Y + randomizer.Next(-10, 10));
                                        bullet.rotation = angle + randomizer.Next(-10, 10) / 50f;
                                        bullet.type = 2;
                                        bullet.speed = 10;
                                        bullet.scale = .5f;
                                        bullet.damage = planet.missileDamage;
                                        bullet.origin = new Vector2(30, 15);
                                        myBulletList.Add(bullet);
                                    }
                                }
                            }
                            // The target is cleared after every asteroid, in range or not, and
                            // newTargetTimer counts up. Within one pass each in-range asteroid is
                            // taken as the target in turn. isAttacking drops once newTargetTimer
                            // reaches newTargetThreshold without being reset by a target.
                            planet.missiletargetNumber = 0;
                            planet.newTargetTimer++;
                            if (planet.newTargetTimer >= planet.newTargetThreshold)
                            {
                                planet.isAttacking = false;
                            }
                        }
                        // Missile towers also target UFOs, by the same rules and with the same
                        // shared timer. A missile fired at an asteroid earlier this frame leaves
                        // missileTimer at 0, so no UFO is shot in that frame.
                        foreach (Ufo ufo in myUfoList)
                        {
                            if (Vector2.Distance(ufo.position, planet.position) < planet.missileRange)
                            {
                                if (planet.missiletargetNumber == 0)
                                {
                                    planet.missiletargetNumber = ufo.serial;
                                }
                                if (planet.missiletargetNumber == ufo.serial)
                                {
                                    planet.newTargetTimer = 0;
                                    if (planet.missileTimer > planet.missileRate)
                                    {
                                        planet.isAttacking = true;
                                        planet.missileTimer = 0;
                                        FXmissile.Play();
                                        Vector2 diff = ufo.position - planet.position;
                                        float angle = (float)System.Math.Atan2(diff.Y, diff.X);
                                        bullet = new Bullet();
                                        bullet.uniqueNumber = ufo.serial;
                                        bullet.position = new Vector2(planet.position.X + randomizer.Next(-10, 10), planet.position.Y + randomizer.Next(-10, 10));
                                        bullet.rotation = angle + randomizer.Next(-10, 10) / 50f;
                                        bullet.type = 2;
                                        bullet.speed = 10;
                                        bullet.scale = .5f;
                                        bullet.damage = planet.missileDamage;
                                        bullet.origin = new Vector2(30, 15);
                                        myBulletList.Add(bullet);
                                    }
                                }
                            }
                            planet.missiletargetNumber = 0;
                            planet.newTargetTimer++;
                            if (planet.newTargetTimer >= planet.newTargetThreshold)
                            {
                                planet.isAttacking = false;
                            }
                        }
                    }
                    // Gun towers use the same pattern with their own timer and range. Their
                    // bullets are type 1 at speed 30 against the missile's type 2 at speed 10, and
                    // get a different sprite origin.
                    if (planet.gunTowers > 0)
                    {
                        planet.fireTimer++;
                        foreach (Asteroid asteroid in myAsteroidList)
                        {
                            if (Vector2.Distance(asteroid.position, planet.position) < planet.bulletRange)
                            {
                                if (planet.targetNumber == 0)
                                {
                                    planet.targetNumber = asteroid.serial;
                                }
                                if (planet.targetNumber == asteroid.serial)
                                {
                                    planet.newTargetTimer = 0;
                                    if (planet.fireTimer > planet.fireRate)
                                    {
                                        planet.isAttacking = true;
                                        planet.fireTimer = 0;
                                        FXbullet.Play();
                                        Vector2 diff = asteroid.position - planet.position;
                                        float angle = (float)System.Math.Atan2(diff.Y, diff.X);
                                        bullet = new Bullet();
                                        bullet.uniqueNumber = planet.serial;
                                        bullet.position = new Vector2(planet.position.X + randomizer.Next(-10, 10), planet.position.Y + randomizer.Next(-10, 10));
                                        bullet.rotation = angle + randomizer.Next(-10, 10) / 50f;
                                        bullet.type = 1;
                                        bullet.speed = 30;
                                        bullet.color.A = 255;
                                        bullet.damage = planet.bulletDamage;
                                        bullet.origin = new Vector2(50, 20);
                                        myBulletList.Add(bullet);
                                    }
                                }
                            }
                            planet.targetNumber = 0;
                            planet.newTargetTimer++;
                            if (planet.newTargetTimer >= planet.newTargetThreshold)
                            {
                                planet.isAttacking = false;
                            }
                        }
                        foreach (Ufo ufo in myUfoList)
                        {
                            if (Vector2.Distance(ufo.position, planet.position) < planet.bulletRange)
                            {
                                if (planet.targetNumber == 0)
                                {
                                    planet.targetNumber = ufo.serial;
                                }
                                if (planet.targetNumber == ufo.serial)
                                {

                                    planet.newTargetTimer = 0;
                                    if (planet.fireTimer > planet.fireRate)
                                    {
                                        planet.isAttacking = true;
                                        planet.fireTimer = 0;
                                        FXbullet.Play();
                                        Vector2 diff = ufo.position - planet.position;
                                        float angle = (float)System.Math.Atan2(diff.Y, diff.X);
                                        bullet = new Bullet();
                                        bullet.uniqueNumber = planet.serial;
                                        bullet.position = new Vector2(planet.position.X + randomizer.Next(-10, 10), planet.position.Y + randomizer.Next(-10, 10));
                                        bullet.rotation = angle + randomizer.Next(-10, 10) / 50f;
                                        bullet.type = 1;
                                        bullet.speed = 30;
                                        bullet.color.A = 255;
                                        bullet.damage = planet.bulletDamage;
                                        bullet.origin = new Vector2(50, 20);
                                        myBulletList.Add(bullet);
                                    }

                                }
                            }
                            planet.targetNumber = 0;
                            planet.newTargetTimer++;
                            if (planet.newTargetTimer >= planet.newTargetThreshold)
                            {
                                planet.isAttacking = false;
                            }
                        }
                    }
                }
                // A rock whose health is at or below 0 explodes, with its scale used as the sound
                // volume, and shows message kind 3. The rock goes to myAsteroidDeleteList and any
                // fragments to myAsteroidAddList, because the list can't be changed while this
                // foreach is enumerating it.
                foreach (Asteroid rock in myAsteroidList)
                {
                    if (rock.health <= 0)
                    {
                        FXexplode1.Play(rock.scale, 0.0f, 0.0f);
                        createExplosion(rock.position, rock.scale);
                        createMessage(3,rock.position);
                        // Only rocks larger than 0.5 split, into 2 to 4 fragments that share the
                        // scale evenly: 0.9 split in 3 gives 0.3 each. A fragment can split again
                        // only if its parent was big enough, for example 1.2 split in 2 gives 0.6.
                        if (rock.scale > 0.5)
                        {
                            int pieces = randomizer.Next(2, 5);
                            for (int i = 0; i < pieces; i++)
                            {
                                asteroid = new Asteroid();
                                // Fragment serials are random from 1 to 99999 and aren't checked
                                // against existing serials. Targeting matches asteroids by these
                                // serials.
                                asteroid.serial = randomizer.Next(1, 100000);
                                asteroid.position = rock.position;
                                asteroid.type = randomizer.Next(1, 7);
                                // Next(5, 15) / 10f scales the parent speed by 0.5 to 1.4. The
                                // fragment's spin is -0.1 to 0.098, and its heading is the
                                // parent's spin plus -2.0 to 1.9.
                                asteroid.speed = rock.speed * randomizer.Next(5, 15) / 10f;
                                asteroid.rotationSpeed = (randomizer.Next(-50, 50) / 500f);
                                asteroid.movementRotation = rock.rotationSpeed + (randomizer.Next(-20, 20) / 10f);
                                asteroid.scale = rock.scale / pieces;
                                myAsteroidAddList.Add(asteroid);
                            }
                        }
                        player.asteroidsDestroyed++;
                        myAsteroidDeleteList.Add(rock);
                    }
                    // The health test above runs before this frame's hits, so a rock killed here
                    // explodes on the next frame. A bullet within 50 units of several rocks
                    // damages each one and is queued for deletion once per rock.
                    foreach (Bullet bullet in myBulletList)
                    {
                        if (Vector2.Distance(bullet.position, rock.position) < 50)
                        {
                            rock.health -= bullet.damage;
                            createExplosion(bullet.position, 0.4f);
                            myBulletDeleteList.Add(bullet);
                        }
                    }
                }

                GamePadState pads = GamePad.GetState(ControllingPlayer);

                // cameraPosition is set later in this block, so the camera draws with the previous
                // frame's position plus the current shake.
                camera.Position = -player.cameraPosition+player.cameraShake;

                // The tutorial records this state in lastGameState so its last screen returns
                // here. The rest of this block still runs for this frame.
                if (pads.IsButtonDown(Buttons.Y) && lastPadState.IsButtonUp(Buttons.Y)) //showControlHelp
                {
                    FXmenuBeep.Play();
                    player.lastGameState = player.GameState;
                    player.GameState = "Tutorial";
                }
                // updateVibration is called at once with zeroed values because the paused state
                // skips this block and its per-frame vibration update. Without this call the pad
                // would keep rumbling through the pause.
                if (pads.IsButtonDown(Buttons.Start) && lastPadState.IsButtonUp(Buttons.Start)) //pause
                {
                    FXmenuBeep.Play();
                    player.gamePaused = true;
                    player.vibrationLeft = 0.0f;
                    player.vibrationRight = 0.0f;
                    player.vibrationDuration = 0;
                    updateVibration();
                }
                
                // The ship doesn't move while the star map is open. Stick Y is subtracted because
                // pushing up gives positive Y while screen Y grows downward.
                if (player.starMapActive == false)
                {
                    player.position.X += player.speed.X;
                    player.position.Y -= player.speed.Y;
                    player.speed.X += pads.ThumbSticks.Left.X * player.agility;
                    player.speed.Y += pads.ThumbSticks.Left.Y * player.agility;
                }
                // Five trail particles are spawned every frame at the ship's position, with random
                // speeds of -3.0 to 2.9 per axis and the ship's size as their scale.
                for (int i = 0; i < 5; i++)
                {
                    playerParticle = new PlayerParticle();
                    playerParticle.position = player.position;
                    playerParticle.speed.X = randomizer.Next(-30, 30) / 10f;
                    playerParticle.speed.Y = randomizer.Next(-30, 30) / 10f;
                    playerParticle.scale = player.size;
                    myPlayerParticleList.Add(playerParticle);
                }
                foreach (Planet planet in myPlanetList)
                {
                    if (player.starMapActive == false)
                    {
                        // Being within 150 × the planet's scale of a planet shows the manage
                        // prompt, and a fresh A press opens that planet in PlanetView with bloom
                        // preset 3 and the build song.
                        if (Vector2.Distance(planet.position, player.position) < planet.scale * 150)
                        {
                            player.managePlanetTimer = 0;
                            player.managePlanetMessage = true;
                            if (pads.IsButtonDown(Buttons.A) && lastPadState.IsButtonUp(Buttons.A))
                            {
                                FXmenuBeep.Play();
                                player.curtainColor.A = 255;
                                bloom.Settings = BloomSettings.PresetSettings[3];
                                player.currentPlanet = planet.serial;
                                player.currentPlanetColor = planet.color;
                                player.GameState = "PlanetView";
                                MediaPlayer.Play(SONGbuild);
                            }
                        }
                        else
                        {
                            // A near planet resets managePlanetTimer to 0 and each far planet adds
                            // one, so away from all planets the count rises by the planet count
                            // each frame. With 5 planets and a threshold of 60, the prompt clears
                            // after 12 frames.
                            player.managePlanetTimer++;
                            if (player.managePlanetTimer >= player.managePlanetThreshold)
                            {
                                player.managePlanetMessage = false;
                            }
                        }
                    }
                }




                // The star-map camera is clamped to ±800 before the stick moves it by up to 10
                // units, so it can sit up to 10 past the bound for the rest of the frame. The view
                // then follows it.
                if (player.starMapActive == true)
                {
                    if (player.starMapCamera.X < -800)
                        player.starMapCamera.X = -800;
                    if (player.starMapCamera.X > 800)
                        player.starMapCamera.X = 800;
                    if (player.starMapCamera.Y < -800)
                        player.starMapCamera.Y = -800;
                    if (player.starMapCamera.Y > 800)
                        player.starMapCamera.Y = 800;
                    player.starMapCamera.X += pads.ThumbSticks.Left.X * 10f;
                    player.starMapCamera.Y -= pads.ThumbSticks.Left.Y * 10f;
                    player.cameraPosition = player.starMapCamera;
                }

                //Holding the button away from a planet shows the star map
                if(pads.IsButtonDown(Buttons.A) && !player.managePlanetMessage)
                {   
                    
                    // While the map is held, each background channel moves one step per frame
                    // toward 50 and the zoom moves toward 0.3 by 0.02. The prompt test keeps A
                    // near a planet for landing instead of the map.
                    if (player.backgroundColor.R > 50)
                    {
                        player.backgroundColor.R -= 1;
                    }
                    if (player.backgroundColor.R < 50)
                    {
                        player.backgroundColor.R += 1;
                    }
                    if (player.backgroundColor.G < 50)
                    {
                        player.backgroundColor.G += 1;
                    }
                    if (player.backgroundColor.G > 50)
                    {
                        player.backgroundColor.G -= 1;
                    }
                    if (player.backgroundColor.B < 50)
                    {
                        player.backgroundColor.B += 1;
                    }
                    if (player.backgroundColor.B > 50)
                    {
                        player.backgroundColor.B -= 1;
                    }
                    player.starMapActive = true;
                    if (camera.Scale > 0.3)
                        camera.Scale -= 0.02f;
                    if (camera.Scale < 0.3)
                        camera.Scale += 0.02f;
                }
                else
                {
                    // Releasing A eases the background back to the chosen default colour one step
                    // per channel, returns the camera to the ship, and zooms back toward 1 by 0.01
                    // per frame.
                    if (player.backgroundColor.R < player.defaultbackgroundColor.R)
                    {
                        player.backgroundColor.R += 1;
                    }
                    if (player.backgroundColor.R > player.defaultbackgroundColor.R)
                    {
                        player.backgroundColor.R -= 1;
                    }
                    if (player.backgroundColor.G > player.defaultbackgroundColor.G)
                    {
                        player.backgroundColor.G -= 1;
                    }
                    if (player.backgroundColor.G < player.defaultbackgroundColor.G)
                    {
                        player.backgroundColor.G += 1;
                    }
                    if (player.backgroundColor.B > player.defaultbackgroundColor.B)
                    {
                        player.backgroundColor.B -= 1;
                    }
                    if (player.backgroundColor.B < player.defaultbackgroundColor.B)
                    {
                        player.backgroundColor.B += 1;
                    }
                    player.starMapActive = false;
                    player.cameraPosition = player.position;
                    if (camera.Scale > 1)
                        camera.Scale -= 0.01f;
                    if (camera.Scale < 1)
                        camera.Scale += 0.01f;
                }

                //Space Status UI.
                if (pads.IsButtonDown(Buttons.X) && lastPadState.IsButtonUp(Buttons.X))
                {
                    // X toggles the status panel. The panel's alpha then fades in or out by 3 per
                    // frame, so a full fade from 0 to 255 takes 85 frames.
                    if (player.showStatus == true)
                    {
                        FXwhoosh.Play();
                        player.showStatus = false;
                    }
                    else
                    {
                        FXwhoosh.Play();
                        player.showStatus = true;
                    }
                }
                if (player.showStatus == true)
                {
                    if (player.statusColor.A < 255)
                    {
                        player.statusColor.A += 3;
                    }
                    // 255 is a multiple of 3, so the fade lands exactly on the ends. The clamps
                    // snap the alpha to 255 or 0 when it comes within one step of them.
                    if (player.statusColor.A > 252)
                    {
                        player.statusColor.A = 255;
                    }
                }
                else
                {
                    if (player.statusColor.A > 0)
                    {
                        player.statusColor.A -= 3;
                    }
                    if (player.statusColor.A < 3)
                    {
                        player.statusColor.A = 0;
                    }
                }

                // The per-entity helpers run after input and combat. New asteroids are only
                // created while fewer than 15 exist, and before updateAsteroids runs.
                updateEnemyBullets();
                createUFOs();
                updateUFOs();

                updateCores();
                updateShapes();
                updatePlanets();
                updateClouds();
                updateStars();
                updateExplosions();
                updateBullets();
                updateAfterEffect();
                updateSmoke();

                if (myAsteroidList.Count < 15)
                    createAsteroids();

                updateAsteroids();
                updatePlayerParticles();
                updateRadiation();
                updateVibration();

                lastPadState = pads;
            }
            // PlanetView is the building view of one planet, player.currentPlanet, seen through
            // the 3D camera fpsCam. The economy keeps running here on its own timer.
            if (player.GameState == "PlanetView" && player.gamePaused == false)
            {
                if (player.curtainColor.A > 0)
                    player.curtainColor.A -= 2;
                if (player.curtainColor.A <= 2)
                    player.curtainColor.A = 0;

                GamePadState pads = GamePad.GetState(ControllingPlayer);
                // Rumble is switched off directly every frame in this view.
                GamePad.SetVibration(ControllingPlayer, 0.0f, 0.0f);

                MouseState mouseState = Mouse.GetState();
                KeyboardState ks = Keyboard.GetState();

                // fpsCam reads mouse, keyboard and pad, then its position and angles are
                // overwritten. The stick pans within X -15 to 15 and Z -1 to 14, at height 7, with
                // pitch -1.1 radians and yaw 0, so the view stays fixed in angle whatever Update
                // did.
                fpsCam.Update(mouseState, ks, pads);
                fpsCam.cameraPosition.X += (pads.ThumbSticks.Left.X * 0.2f);
                fpsCam.cameraPosition.Z -= (pads.ThumbSticks.Left.Y * 0.2f);
                if (fpsCam.cameraPosition.X < -15)
                    fpsCam.cameraPosition.X = -15;
                if (fpsCam.cameraPosition.X > 15)
                    fpsCam.cameraPosition.X = 15;
                if (fpsCam.cameraPosition.Z < -1)
                    fpsCam.cameraPosition.Z = -1;
                if (fpsCam.cameraPosition.Z > 14)
                    fpsCam.cameraPosition.Z = 14;
                fpsCam.cameraPosition.Y = 7;
                fpsCam.UpDownRot = -1.1f;
                fpsCam.LeftRightRot = 0;
                if (pads.IsButtonDown(Buttons.Y) && lastPadState.IsButtonUp(Buttons.Y)) //showControlHelp
                {
                    FXmenuBeep.Play();
                    player.lastGameState = player.GameState;
                    player.GameState = "Tutorial";
                }
                //Planet View Status UI.
                if (pads.IsButtonDown(Buttons.X) && lastPadState.IsButtonUp(Buttons.X))
                {
                    if (player.showStatus == true)
                    {
                        FXwhoosh.Play();
                        player.showStatus = false;
                    }
                    else
                    {
                        FXwhoosh.Play();
                        player.showStatus = true;
                    }
                }
                if (player.showStatus == true)
                {
                    if (player.statusColor.A < 255)
                    {
                        player.statusColor.A += 3;
                    }
                    if (player.statusColor.A > 252)
                    {
                        player.statusColor.A = 255;
                    }
                }
                else
                {
                    if (player.statusColor.A > 0)
                    {
                        player.statusColor.A -= 3;
                    }
                    if (player.statusColor.A < 3)
                    {
                        player.statusColor.A = 0;
                    }
                }
                // Pausing zeroes the vibration values and applies them at once, for the same
                // reason as in SpaceView.
                if (pads.IsButtonDown(Buttons.Start) && lastPadState.IsButtonUp(Buttons.Start)) //pause
                {
                    player.vibrationLeft = 0.0f;
                    player.vibrationRight = 0.0f;
                    player.vibrationDuration = 0;
                    updateVibration();
                    FXmenuBeep.Play();
                    player.gamePaused = true;
                }
                // B returns to space, choosing the war or gameplay song by whether UFOs exist and
                // setting bloom preset 5.
                if (pads.IsButtonDown(Buttons.B) && lastPadState.IsButtonUp(Buttons.B))
                {
                    FXmenuBeep.Play();
                    if (myUfoList.Count > 0)
                    {
                        MediaPlayer.Play(SONGwar);
                    }
                    else
                        MediaPlayer.Play(SONGgameplay);
                    player.curtainColor.A = 255;
                    bloom.Settings = BloomSettings.PresetSettings[5];
                    player.GameState = "SpaceView";
                }
                // Every planetThreshold frames the same day tick as in SpaceView runs: date,
                // income, food and population. Unlike the SpaceView tick, it leaves the spawn
                // values alone.
                player.planetTimer++;
                if (player.planetTimer >= player.planetThreshold)
                {
                    player.planetTimer = 0;
                    player.date = player.date + 1;
                    foreach (Planet planet in myPlanetList)
                    {
                        player.totalResources += (planet.resources/5) * myCoreList.Count;

                        planet.foodusage = planet.population * 2;
                        planet.food -= planet.foodusage;
                        if (planet.food > 0 && planet.population < planet.maxPopulation)
                            planet.population += 2;
                        else
                            planet.population -= 1;
                        if (planet.food < planet.population)
                            planet.population -= 2;
                        if (planet.radiation > 300 && planet.radiation < 600 && planet.food < planet.maxFood)
                        {
                            planet.food += planet.foodoutput;
                        }
                        if (planet.population <= 0)
                            planet.population = 0;
                        if (planet.food <= 0)
                            planet.food = 0;
                        if (planet.resources <= 0)
                            planet.resources = 0;
                    }
                }

                //Building Sector
                if (player.showStatus == true)
                {
                    // The shoulder buttons cycle the building type within 1 to 6, only while the
                    // status panel is shown.
                    if (pads.IsButtonDown(Buttons.LeftShoulder) && lastPadState.IsButtonUp(Buttons.LeftShoulder))
                    {
                        FXbleep.Play();
                        player.currentBuildingType -= 1;
                    }
                    if (pads.IsButtonDown(Buttons.RightShoulder) && lastPadState.IsButtonUp(Buttons.RightShoulder))
                    {
                        FXbleep.Play();
                        player.currentBuildingType += 1;
                    }
                    if (player.currentBuildingType < 1)
                        player.currentBuildingType = 6;
                    if (player.currentBuildingType > 6)
                        player.currentBuildingType = 1;
                }
                // Build costs by type: 1 costs 1500, 2 costs 1000, 3 costs 800, 4 costs 500, 5
                // costs 750 and 6 costs 1500.
                if (player.currentBuildingType == 1)
                    player.currentBuildingCost = 1500;
                if (player.currentBuildingType == 2)
                    player.currentBuildingCost = 1000;
                if (player.currentBuildingType == 3)
                    player.currentBuildingCost = 800;
                if (player.currentBuildingType == 4)
                    player.currentBuildingCost = 500;
                if (player.currentBuildingType == 5)
                    player.currentBuildingCost = 750;
                if (player.currentBuildingType == 6)
                    player.currentBuildingCost = 1500;

                // padTimer is reset on entering from the level picker or sandbox setup, so
                // building is blocked for padThreshold frames after a level starts.
                player.padTimer++;
                foreach (Building building in myBuildingList)
                {
                    if (building.planetNumber == player.currentPlanet)
                    {
                        // The overlap test uses the XZ point 3.5 units toward -Z from the camera.
                        // With the camera at X 0, Z 10, a building at X 1, Z 6 lies about 1.12
                        // away, which is under 2, so building is blocked. createBuilding still
                        // receives fpsCam.Position itself.
                        if (Vector2.Distance(new Vector2(building.position.X, building.position.Z), new Vector2(fpsCam.Position.X, fpsCam.Position.Z - 3.5f)) < 2)
                        {
                            player.builderrorTimer = 0;
                            player.canBuild = false;
                        }
                    }
                }

                // Building needs the panel shown, a fresh A press and padTimer past padThreshold.
                // Too few resources gives the low-pitched refusal bleep.
                if (pads.IsButtonDown(Buttons.A) && lastPadState.IsButtonUp(Buttons.A) && player.showStatus == true)
                {
                    if (player.padTimer >= player.padThreshold)
                    {
                        if (player.totalResources < player.currentBuildingCost)
                        {
                            FXbleep.Play(1.0f, -1.0f, 0.0f);
                        }
                        if (player.canBuild == true && player.totalResources >= player.currentBuildingCost)
                        {
                            FXconstruct.Play();
                            createBuilding(fpsCam.Position, player.currentBuildingType);
                            // Upgrades and the charge apply only to the planet whose serial equals
                            // currentPlanet. The cost is deducted inside that match, after the
                            // building has been created.
                            foreach (Planet planet in myPlanetList)
                            {
                                if (planet.serial == player.currentPlanet)
                                {
                                    if (player.currentBuildingType == 1)
                                    {
                                        planet.resources += 50;
                                        planet.numberOfMines++;
                                    }
                                    if (player.currentBuildingType == 2)
                                    {
                                        planet.maxPopulation += 100;
                                        planet.numberOfHousing++;
                                    }
                                    if (player.currentBuildingType == 3)
                                    {
                                        planet.maxFood += 150;
                                        planet.numberOfStorage++;
                                    }
                                    if (player.currentBuildingType == 4)
                                    {
                                        planet.gunTowers++;
                                        planet.numberOfGuns++;
                                        // Each gun tower adds 5 damage and 30 range, and cuts
                                        // fireRate by 2 while it is above 5, so a rate of 9 goes
                                        // to 7, then 5, then stays at 5.
                                        planet.bulletDamage += 5;
                                        planet.bulletRange += 30;
                                        if (planet.fireRate > 5)
                                            planet.fireRate -= 2;
                                    }
                                    if (player.currentBuildingType == 5)
                                    {
                                        planet.missileTowers++;
                                        planet.numberOfMissiles++;
                                        // Each missile tower adds 15 damage and 50 range, and cuts
                                        // missileRate by 10 while it is above 80, so 100 goes to
                                        // 90, then 80, then stays at 80.
                                        planet.missileDamage += 15;
                                        planet.missileRange += 50;
                                        if (planet.missileRate > 80)
                                            planet.missileRate -= 10;
                                    }
                                    if (player.currentBuildingType == 6)
                                    { 
                                        planet.foodoutput += 75;
                                        planet.numberofFoodFactories++;
                                    }
                                    player.totalResources -= player.currentBuildingCost;
                                }
                            }
                        }
                        //Blocked build site.
                        if (player.canBuild == false)
                            FXbuild.Play();
                    }
                }
                // The overlap loop resets builderrorTimer every frame the cursor overlaps a
                // building. canBuild therefore returns only after builderrorThreshold frames clear
                // of all buildings.
                if (player.canBuild == false)
                {
                    player.builderrorTimer++;
                    if (player.builderrorTimer >= player.builderrorThreshold)
                    {
                        player.canBuild = true;
                    }
                }

                //building to place check.
                //This code makes it so the player knows if they are colliding or not
                if (player.canBuild == true)
                    player.cursorColor = new Color(50, 50, 255, 255);
                if (player.canBuild == false)
                    player.cursorColor = new Color(255, 0, 0, 255);

                // Each housing building (type 2) flips its light every housingThreshold frames on
                // its own timer.
                foreach (Building building in myBuildingList)
                {
                    if (building.type == 2)
                    {
                        building.housingTimer++;
                        if(building.housingTimer >=building.housingThreshold)
                        {
                            if(building.housingLightOn == true)
                                building.housingLightOn = false;
                            else
                                building.housingLightOn = true;
                            building.housingTimer = 0;
                        }
                    }
                }
                updateBuildings();
                lastPadState = pads;
            }
            // The results screen. After padThreshold frames, A acts on GameType and
            // winloseCondition; other GameType values do nothing here.
            if (player.GameState == "Statistics")
            {
                if (player.curtainColor.A > 0)
                    player.curtainColor.A -= 2;
                if (player.curtainColor.A <= 2)
                    player.curtainColor.A = 0;
                updateClouds();
                updateShapes();
                updateShapes();
                GamePadState pads = GamePad.GetState(ControllingPlayer);
                player.padTimer++;
                if (player.padTimer >= player.padThreshold)
                {
                    if (pads.IsButtonDown(Buttons.A) && lastPadState.IsButtonUp(Buttons.A))
                    {
                        if (player.GameType == "Campaign")
                        {
                            // A campaign win moves to the next level until level 10, and after
                            // that goes to EndGame. A loss reloads the same level through
                            // initializeNewGame.
                            if (player.winloseCondition == 1)
                            {
                                player.padTimer = 0;
                                FXmenuBeep.Play();
                                if (player.level < 10)
                                {
                                    player.level++;
                                    myLevelList.Clear();
                                    initializeNewGame();
                                    player.padTimer = 0;
                                    player.curtainColor.A = 255;
                                    player.GameState = "PlanetView";
                                }
                                else
                                {
                                    myLevelList.Clear();
                                    player.curtainColor.A = 255;
                                    player.GameState = "EndGame";

                                }
                            }
                            if (player.winloseCondition == 2)
                            {
                                player.padTimer = 0;
                                FXmenuBeep.Play();
                                myLevelList.Clear();
                                initializeNewGame();
                                player.curtainColor.A = 255;
                                player.GameState = "PlanetView";
                            }
                        }
                        // A finished sandbox game performs the same full reset as quitting from
                        // pause, restoring the sandbox defaults and clearing every entity list
                        // before returning to the menu.
                        if (player.GameType == "Sandbox")
                        {
                            player.padTimer = 0;
                            FXmenuBeep.Play();
                            MediaPlayer.Play(SONGgameplay);
                            player.startingResources = 1000;
                            player.padTimer = 0;
                            player.winloseCondition = 0;
                            player.defaultbackgroundColor = Color.DarkRed;
                            player.backColor = 1;
                            myCoreList.Clear();
                            myCoreDeleteList.Clear();
                            myUfoDeleteList.Clear();
                            myUfoList.Clear();
                            myLevelList.Clear();
                            myAfterEffectDeleteList.Clear();
                            myAfterEffectList.Clear();
                            myAsteroidAddList.Clear();
                            myAsteroidDeleteList.Clear();
                            myAsteroidList.Clear();
                            myBuildingDeleteList.Clear();
                            myBuildingList.Clear();
                            myBulletDeleteList.Clear();
                            myBulletList.Clear();
                            myCloudDeleteList.Clear();
                            myCloudList.Clear();
                            myExplosionDeleteList.Clear();
                            myExplosionList.Clear();
                            myPlanetDeleteList.Clear();
                            myPlanetList.Clear();
                            myPlayerBulletDeleteList.Clear();
                            myPlayerBulletList.Clear();
                            myPlayerParticleDeleteList.Clear();
                            myPlayerParticleList.Clear();
                            myRadiationDeleteList.Clear();
                            myRadiationList.Clear();
                            myShapeDeleteList.Clear();
                            myShapeList.Clear();
                            mySmokeDeleteList.Clear();
                            mySmokeList.Clear();
                            myStarDeleteList.Clear();
                            myStarList.Clear();
                            FXmenuBeep.Play();
                            player.gamePaused = false;
                            player.curtainColor.A = 255;
                            player.menu = 1;
                            //Back to the main menu.
                            player.GameState = "MainMenu";

                        }
                    }
                }
                lastPadState = pads;
            }
            // Runs every frame after all state handling, whatever the state.
            base.Update(gameTime);
        }
        #endregion
    }
}
