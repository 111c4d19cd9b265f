/*
 * Tests of the game rules: each test starts a game, sets fields on its planets, asteroids, cores
 * and UFOs directly, advances a set number of frames, and asserts the resulting state. The tests
 * cover daily food and population growth, asteroids splitting when shot, and UFOs taking and
 * releasing target cores.
 */
using Microsoft.Xna.Framework;
using Xunit;

namespace Origin.Tests
{
    /// <summary>The rules the game views rest on.</summary>
    public partial class GameTests
    {
        [Fact]
        public void DailyEconomy_GrowsWithFoodAndStarvesWithout()
        {
            NewGame("PlanetView");
            Planet home = List<Planet>("myPlanetList")[0];
            (home.resources, home.food, home.maxFood, home.foodoutput, home.population, home.maxPopulation, home.radiation) = (50, 100, 500, 75, 10, 50, 500);
            P.totalResources = 5000;
            // Puts the timer one step short of its threshold so that one frame reaches it.
            P.planetTimer = P.planetThreshold - 1;
            G.Frames(1);
            // 50 / 5 resources for each of the 5 cores; 20 food eaten, 75 grown; 2 more people.
            Assert.Equal((5050, 155, 12), (P.totalResources, home.food, home.population));

            // Zeroing both stock and output leaves nothing to eat during the next update.
            home.food = 0;
            home.foodoutput = 0;
            P.planetTimer = P.planetThreshold - 1;
            G.Frames(1);
            // No food: one person lost, and two more for being short of food.
            Assert.Equal((0, 9), (home.food, home.population));
        }

        [Fact]
        public void ShotAsteroid_SplitsIntoSmallerPiecesUnlessSmall()
        {
            NewGame("SpaceView");
            P.asteroidSpawn = 1000000;
            var asteroids = List<Asteroid>("myAsteroidList");
            // Both asteroids already have zero health, and they sit in opposite corners so their
            // pieces can be told apart by the sign of X.
            var big = new Asteroid { position = new Vector2(2500, 2500), scale = 0.9f, type = 1, speed = 1, health = 0, serial = 11 };
            var small = new Asteroid { position = new Vector2(-2500, -2500), scale = 0.4f, type = 1, speed = 1, health = 0, serial = 12 };
            asteroids.Add(big);
            asteroids.Add(small);
            int destroyed = P.asteroidsDestroyed;
            G.Frames(1);
            Assert.DoesNotContain(big, asteroids);
            Assert.DoesNotContain(small, asteroids);
            var pieces = asteroids.FindAll(a => a.position.X > 2000);
            Assert.InRange(pieces.Count, 2, 4);
            // Each piece gets the parent's scale divided by the piece count; for example, three
            // pieces get 0.3 each, compared to four decimal places.
            Assert.All(pieces, a => Assert.Equal(0.9f / pieces.Count, a.scale, 4));
            Assert.Empty(asteroids.FindAll(a => a.position.X < -2000));
            // Only the two shot asteroids are counted, not their pieces.
            Assert.Equal(destroyed + 2, P.asteroidsDestroyed);
        }

        [Fact]
        public void Ufo_TakesItsFreeTargetCore_OthersDropIt_ShotCarrierReleasesIt()
        {
            NewGame("SpaceView");
            P.ufoSpawn = 1000000;
            P.position = new Vector2(5000, 5000);
            Core core = List<Core>("myCoreList")[0];
            // The hunter starts 500 units to the right of the core with a rotation of pi.
            var hunter = new Ufo { AI = 2, targetSerial = core.serial, position = core.position + new Vector2(500, 0), movementRotation = MathHelper.Pi, serial = 21 };
            var other = new Ufo { AI = 1, targetSerial = core.serial, position = new Vector2(-2000, 0), serial = 22 };
            List<Ufo>("myUfoList").AddRange(new[] { hunter, other });
            G.Frames(2);
            Assert.Equal(core.serial, other.targetSerial);
            // Waits for the capture for at most 600 frames.
            G.Until(() => hunter.hasCore, 600);
            Assert.Equal((false, 3), (core.isFree, hunter.AI));
            G.Frames(2);
            // The other UFO hunts another free core now.
            Assert.Contains(List<Core>("myCoreList"), c => c.serial == other.targetSerial && c != core && c.isFree);
            // The carried core stays within one unit of the hunter.
            Assert.True(Vector2.Distance(hunter.position, core.position) < 1);

            // One frame after its health reaches zero, the carrier is removed and the core is free
            // again.
            hunter.health = 0;
            G.Frames(1);
            Assert.True(core.isFree);
            Assert.DoesNotContain(hunter, List<Ufo>("myUfoList"));
        }
    }
}
