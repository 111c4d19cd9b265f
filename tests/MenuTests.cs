/*
 * Each test puts the one shared game on a menu screen, presses keyboard keys that the virtual pad
 * turns into controller input, and checks the player's state between frames. All tests run one
 * after another on the same game, so each one starts with G.Start or sets the fields it relies on,
 * and QuitLast keeps the test that closes the game at the end. Paid lifts trial mode only for the
 * part of a test inside it.
 */
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Input;
using Xunit;

namespace Origin.Tests
{
    /// <summary>The screens around a game: title, start, main menu and its entries, end screen.</summary>
    [TestCaseOrderer("Origin.Tests.QuitLast", "Origin.Tests")]
    public partial class GameTests
    {
        /// <summary>
        /// P reads the game's private player field by reflection each time it is used.
        /// </summary>
        static GameHost G => GameHost.Shared;
        static Player P => G.Player;

        /// <summary>Runs a part of a test as if the game were bought.</summary>
        static void Paid(Action part)
        {
            // The finally block restores trial mode even when an assertion inside part throws, so
            // later tests still run as the trial.
            try
            {
                Guide.IsTrialMode = false;
                part();
            }
            finally
            {
                Guide.IsTrialMode = true;
            }
        }

        [Fact]
        public void TitleVideo_GoesOnToStartScreenAfter735Frames()
        {
            // The state is set directly rather than through G.Start, because the three frames
            // G.Start runs would count toward the 735.
            P.padTimer = 0;
            P.GameState = "TitleLogo";
            // The title holds through frame 735 and changes on frame 736.
            G.Frames(735);
            Assert.Equal("TitleLogo", P.GameState);
            G.Frames(1);
            Assert.Equal("StartScreen", P.GameState);
        }

        [Fact]
        public void StartScreen_StartOpensMainMenu()
        {
            G.Start("StartScreen");
            // Twenty frames with no press leave the start screen as it is.
            G.Frames(20);
            Assert.Equal("StartScreen", P.GameState);
            G.Press(Keys.Enter);
            Assert.Equal("MainMenu", P.GameState);
        }

        [Fact]
        public void MainMenu_SelectionMovesAndWraps_BGoesBack()
        {
            G.Start("MainMenu");
            P.menuItem = 1;
            // Up from entry 1 wraps to entry 5, and Down wraps back to 1; K is the D-pad down,
            // which also moves the selection.
            G.Press(Keys.Up);
            Assert.Equal(5, P.menuItem);
            G.Press(Keys.Down);
            Assert.Equal(1, P.menuItem);
            G.Press(Keys.K);
            Assert.Equal(2, P.menuItem);
            G.Press(Keys.B);
            Assert.Equal("StartScreen", P.GameState);
        }

        [Fact]
        public void Campaign_RefusedInTrial_PaidOpensLevelPickerAndStartsLevel()
        {
            G.Start("MainMenu");
            P.menuItem = 1;
            // In trial mode, A on Campaign does nothing: both the state and the menu stay put.
            G.Press(Keys.A);
            Assert.Equal(("MainMenu", 1), (P.GameState, P.menu));
            Paid(() =>
            {
                P.level = 1;
                G.Press(Keys.A);
                Assert.Equal(2, P.menu);
                G.Frames(30);
                G.Press(Keys.B);
                Assert.Equal(("MainMenu", 1), (P.GameState, P.menu));

                G.Press(Keys.A);
                // On the level picker, Right moves from level 1 to level 2.
                G.Press(Keys.Right);
                Assert.Equal(2, P.level);
                G.Frames(30);
                G.Press(Keys.A);
                Assert.Equal(("PlanetView", "Campaign"), (P.GameState, P.GameType));
                // Level 2 sets a map size of 1250, 3000 resources and five planets.
                Assert.Equal((1250, 3000), (P.mapSize, P.totalResources));
                Assert.Equal(5, G.Get<List<Planet>>("myPlanetList").Count);
            });
        }

        [Fact]
        public void Sandbox_TrialForcesDemoSettings_PaidSettingsWrapAndStartTheGame()
        {
            G.Start("MainMenu");
            P.menuItem = 2;
            P.sandboxMenu = 1;
            // Trial mode forces the demo settings: map 1000, 6 planets, 5000 resources, with the
            // selection on entry 8.
            G.Press(Keys.A);
            Assert.Equal(3, P.menu);
            Assert.Equal((1000, 6, 5000, 8), (P.mapSize, P.planetQuantity, P.startingResources, P.sandboxMenu));
            Paid(() =>
            {
                G.Frames(30);
                P.sandboxMenu = 6;
                P.startingResources = 9000;
                // Resources step by 1000 up to 10000, then wrap: 9000, then 10000, then 1000.
                G.Press(Keys.Right);
                Assert.Equal(10000, P.startingResources);
                G.Press(Keys.Right);
                Assert.Equal(1000, P.startingResources);
                // Two presses of Down take the selection from entry 6 to entry 8, where A starts
                // the game.
                G.Press(Keys.Down);
                G.Press(Keys.Down);
                Assert.Equal(8, P.sandboxMenu);
                G.Press(Keys.A);
                Assert.Equal(("PlanetView", "Sandbox"), (P.GameState, P.GameType));
                Assert.Equal(1000, P.totalResources);
                Assert.Equal(6, G.Get<List<Planet>>("myPlanetList").Count);
            });
        }

        [Fact]
        public void Tutorial_FourPagesThenBackWhereItWasOpened()
        {
            G.Start("MainMenu");
            P.menuItem = 3;
            G.Press(Keys.A);
            Assert.Equal(("Tutorial", 1), (P.GameState, P.tutorialScreen));
            for (int page = 2; page <= 4; page++)
            {
                G.Press(Keys.A);
                Assert.Equal(page, P.tutorialScreen);
            }
            G.Press(Keys.A);
            Assert.Equal("MainMenu", P.GameState);

            // A sandbox game gives the planet view a world; there, Y opens the tutorial, and after
            // the fourth page it returns to the planet view instead of the menu.
            G.Game.initializeSandbox(1000, 4, 1, 1000, 1, 1);
            G.Start("PlanetView");
            G.Press(Keys.Y);
            Assert.Equal("Tutorial", P.GameState);
            for (int page = 1; page <= 4; page++)
                G.Press(Keys.A);
            Assert.Equal("PlanetView", P.GameState);
        }

        [Fact]
        public void OtherGames_ShowsTheVideoWithoutBloom_AorBorBackReturn()
        {
            // The same round trip runs once per key, each time from a fresh main menu.
            foreach (Keys key in new[] { Keys.A, Keys.B, Keys.Escape })
            {
                G.Start("MainMenu");
                P.menuItem = 4;
                G.Press(Keys.A);
                Assert.Equal("OtherGames", P.GameState);
                Assert.False(G.Get<BloomComponent>("bloom").Visible);
                Assert.Equal(Microsoft.Xna.Framework.Media.MediaState.Playing, G.Get<VideoPlayer>("videoPlayer").State);
                G.Press(key);
                // Leaving returns to the main menu with entry 1 selected, and bloom is shown
                // again.
                Assert.Equal(("MainMenu", 1), (P.GameState, P.menuItem));
                Assert.True(G.Get<BloomComponent>("bloom").Visible);
            }
        }

        [Fact]
        public void EndScreen_FaceButtonOpensOtherGames()
        {
            G.Start("EndGame");
            G.Press(Keys.X);
            Assert.Equal("OtherGames", P.GameState);
        }

        [Fact]
        public void Quit_ExitsTheGame()
        {
            G.Start("MainMenu");
            P.menuItem = 5;
            // Quit ends Game.Run, so the host marks the game exited and no further frames can run.
            G.Press(Keys.A);
            Assert.True(G.Exited);
        }
    }
}
