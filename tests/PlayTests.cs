using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Xunit;

namespace Origin.Tests
{
    /// <summary>The two game views, pause, the end of a level and the Statistics screen.</summary>
    public partial class GameTests
    {
        static List<T> List<T>(string field) => G.Get<List<T>>(field);

        /// <summary>A new sandbox game as the sandbox setup starts it, shown on the given view.</summary>
        static void NewGame(string view)
        {
            P.startingResources = 5000;
            G.Game.initializeSandbox(1000, 4, 1, 5000, 1, 1);
            G.Start(view);
        }

        [Fact]
        public void PlanetView_StatusShouldersBuildAndLeave()
        {
            NewGame("PlanetView");
            var camera = G.Get<FPSCamera>("fpsCam");
            G.Press(Keys.X);
            Assert.False(P.showStatus);
            G.Press(Keys.X);
            Assert.True(P.showStatus);
            G.Press(Keys.E);
            Assert.Equal(2, P.currentBuildingType);
            G.Press(Keys.Q);
            G.Press(Keys.Q);
            Assert.Equal(6, P.currentBuildingType);
            G.Press(Keys.Q);
            G.Press(Keys.Q);
            Assert.Equal(4, P.currentBuildingType);

            // A gun tower, 3.5 units ahead of the camera, rising out of the ground.
            Planet home = List<Planet>("myPlanetList")[0];
            int buildings = List<Building>("myBuildingList").Count;
            G.Press(Keys.A);
            Assert.Equal(buildings + 1, List<Building>("myBuildingList").Count);
            Building tower = List<Building>("myBuildingList")[buildings];
            Assert.Equal((4, camera.Position.X, camera.Position.Z - 3.5f), (tower.type, tower.position.X, tower.position.Z));
            Assert.True(tower.position.Y < 0);
            Assert.Equal((4500, 1, 10), (P.totalResources, home.gunTowers, home.bulletDamage));
            G.Frames(120);
            Assert.True(tower.position.Y >= 0.1f);

            // The site is taken now.
            G.Press(Keys.A);
            Assert.Equal((buildings + 1, 4500), (List<Building>("myBuildingList").Count, P.totalResources));

            // Panning stops at the limit; too poor to build there.
            G.Hold(150, Keys.Right);
            Assert.Equal(15, camera.cameraPosition.X);
            P.totalResources = 100;
            G.Press(Keys.A);
            Assert.Equal((buildings + 1, 100), (List<Building>("myBuildingList").Count, P.totalResources));

            G.Press(Keys.B);
            Assert.Equal("SpaceView", P.GameState);
        }

        [Fact]
        public void SpaceView_FlyLandStarMapAndTowersFireAtAsteroids()
        {
            NewGame("SpaceView");
            Planet home = List<Planet>("myPlanetList")[0];
            G.Hold(10, Keys.Right);
            Assert.True(P.position.X > 5);

            // Planets are placed at random and may overlap; the home planet alone answers A.
            List<Planet>("myPlanetList").RemoveRange(1, List<Planet>("myPlanetList").Count - 1);
            P.position = home.position;
            P.speed = Vector2.Zero;
            G.Frames(2);
            G.Press(Keys.A);
            Assert.Equal(("PlanetView", home.serial), (P.GameState, P.currentPlanet));

            G.Start("SpaceView");
            P.position = new Vector2(P.mapSize + 3000, 0);
            G.Frames(60);
            G.Down(Keys.A);
            G.Frames(10);
            Assert.True(P.starMapActive);
            G.Up(Keys.A);
            G.Frames(4);
            Assert.False(P.starMapActive);

            P.asteroidSpawn = 2;
            G.Frames(3);
            Assert.NotEmpty(List<Asteroid>("myAsteroidList"));

            // The tower's planet alone, so that no other planet or star moves it or the target.
            NewGame("SpaceView");
            home = List<Planet>("myPlanetList")[0];
            List<Planet>("myPlanetList").RemoveRange(1, List<Planet>("myPlanetList").Count - 1);
            List<Star>("myStarList").Clear();
            // Undecided: one planet left is no loss, and nobody on it no win.
            (P.losePlanetCondition, home.population) = (0, 0);
            home.gunTowers = 1;
            var rock = new Asteroid { position = home.position + new Vector2(230, 0), type = 1, speed = 0, serial = 7, health = 100000 };
            List<Asteroid>("myAsteroidList").Add(rock);
            G.Until(() => List<Bullet>("myBulletList").Exists(b => b.type == 1), 60);

            // A missile fades in by 4 a frame and ends fully opaque inside its range of 100.
            var missile = new Bullet { type = 2, position = home.position + new Vector2(0, 1500) };
            List<Bullet>("myBulletList").Add(missile);
            G.Frames(64);
            Assert.Equal(255, missile.color.A);

            // Hot asteroids out of range fill the shared warning timer; the first one to come
            // within 400 of a planet plays the warning, which starts the timer again.
            var hot = Enumerable.Range(0, 50).Select(i => new Asteroid { position = home.position + new Vector2(1000, 0), heat = 200, type = 1, serial = 30 + i }).ToList();
            List<Asteroid>("myAsteroidList").AddRange(hot);
            P.orbitModifiedMessageTimer = 0;
            G.Frames(25);
            Assert.True(P.orbitModifiedMessageTimer >= P.orbitModifiedMessageThreshold);
            hot[0].position = home.position + new Vector2(300, 0);
            G.Frames(1);
            Assert.True(home.orbitModified);
            Assert.InRange(P.orbitModifiedMessageTimer, 0, hot.Count);
        }

        [Fact]
        public void Pause_StopsTheWorld_StartResumes_BackQuitsToMenu()
        {
            NewGame("SpaceView");
            G.Press(Keys.Enter);
            Assert.True(P.gamePaused);
            int timer = P.spaceTimer;
            G.Frames(30);
            Assert.Equal(timer, P.spaceTimer);
            G.Press(Keys.Enter);
            Assert.False(P.gamePaused);
            G.Frames(5);
            Assert.True(P.spaceTimer > timer);

            G.Press(Keys.Enter);
            G.Press(Keys.Escape);
            Assert.Equal(("MainMenu", false), (P.GameState, P.gamePaused));
            Assert.Empty(List<Planet>("myPlanetList"));
            Assert.Empty(List<Building>("myBuildingList"));
            Assert.Empty(List<Core>("myCoreList"));
        }

        [Fact]
        public void WinAndLoss_EachEndOnTheStatisticsScreen()
        {
            NewGame("PlanetView");
            G.Frames(5);
            Assert.Equal(0, P.winloseCondition);
            List<Planet>("myPlanetList")[0].population = P.losePlanetCondition * 250 + 1;
            G.Frames(1);
            Assert.Equal(1, P.winloseCondition);
            G.Until(() => P.GameState == "Statistics", 300);
            Assert.Equal(1, P.winloseCondition);

            // Short of resources, a mine anywhere in the list keeps the level going; with no
            // mine the level is lost, unless it is won already.
            NewGame("PlanetView");
            var buildings = List<Building>("myBuildingList");
            buildings.Reverse();
            P.totalResources = 1000;
            G.Frames(1);
            Assert.Equal(0, P.winloseCondition);
            buildings.RemoveAll(b => b.type == 1);
            List<Planet>("myPlanetList")[0].population = P.losePlanetCondition * 250 + 1;
            G.Frames(1);
            Assert.Equal(1, P.winloseCondition);
            NewGame("PlanetView");
            List<Building>("myBuildingList").RemoveAll(b => b.type == 1);
            P.totalResources = 1000;
            G.Frames(1);
            Assert.Equal(2, P.winloseCondition);
            G.Until(() => P.GameState == "Statistics", 300);

            NewGame("PlanetView");
            List<Planet>("myPlanetList").RemoveRange(P.losePlanetCondition, List<Planet>("myPlanetList").Count - P.losePlanetCondition);
            G.Frames(1);
            Assert.Equal(2, P.winloseCondition);
            G.Until(() => P.GameState == "Statistics", 300);

            NewGame("PlanetView");
            List<Core>("myCoreList").Clear();
            G.Frames(1);
            Assert.Equal(2, P.winloseCondition);
            G.Until(() => P.GameState == "Statistics", 300);
        }

        static void Statistics(string gameType, int outcome, int level)
        {
            P.GameType = gameType;
            P.winloseCondition = outcome;
            P.level = level;
            G.Start("Statistics");
        }

        [Fact]
        public void Statistics_CampaignGoesOnOrReplays_Level10Ends_SandboxBackToMenu()
        {
            Statistics("Campaign", 1, 3);
            G.Press(Keys.A);
            Assert.Equal(("PlanetView", 4, 0), (P.GameState, P.level, P.winloseCondition));

            Statistics("Campaign", 2, 4);
            G.Press(Keys.A);
            Assert.Equal(("PlanetView", 4, 0), (P.GameState, P.level, P.winloseCondition));

            Statistics("Campaign", 1, 10);
            G.Press(Keys.A);
            Assert.Equal("EndGame", P.GameState);

            // A press that began in the game view does not block the screen, and the menu does
            // not take the press again.
            NewGame("PlanetView");
            P.menuItem = 2;
            G.Down(Keys.A);
            G.Frames(4);
            P.GameType = "Sandbox";
            G.Start("Statistics");
            G.Up(Keys.A);
            G.Frames(4);
            G.Press(Keys.A);
            G.Frames(10);
            Assert.Equal(("MainMenu", 1), (P.GameState, P.menu));
            Assert.Empty(List<Planet>("myPlanetList"));
        }
    }
}
