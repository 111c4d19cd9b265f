/*
 * Runs the per-frame update for UFO enemies and their bullets, sets up a campaign or sandbox game,
 * and fills the level-select list. Both update methods follow the same deferred-removal pattern:
 * objects to remove are added to a matching delete list while the main list is being iterated, and
 * are removed and the delete list cleared only after the loop ends. UFOs move through AI states 1
 * (circle the target and shoot nearby planets), 2 (chase a core) and 3 (carry a core), and a core
 * is freed again when the UFO holding it is removed. Both initializers clear every object list,
 * set spawn parameters from the aggression values, place the home planet (serial 0) with four
 * buildings, create five cores, and set the lose threshold to half the starting planets.
 */
using System; using System.Collections.Generic; using System.Linq; using System.Text; using Microsoft.Xna.Framework; using Microsoft.Xna.Framework.Audio; using Microsoft.Xna.Framework.Content; using Microsoft.Xna.Framework.GamerServices; using Microsoft.Xna.Framework.Graphics; using Microsoft.Xna.Framework.Media; using Microsoft.Xna.Framework.Net; using Microsoft.Xna.Framework.Storage; using Microsoft.Xna.Framework.Input; 
namespace Origin {
public partial class Game1 : Microsoft.Xna.Framework.Game {
		public void updateUFOs(){
			// The trail timer is shared by all UFOs. When it reaches player.afterEffectThreshold
			// it resets, and one faded copy of each UFO is left behind. With a threshold of 3,
			// trails appear every third frame.
			player.afterEffectTimer++;

			if(player.afterEffectTimer >= player.afterEffectThreshold) { player.afterEffectTimer = 0;
				foreach(Ufo ufo in myUfoList) {
					afterEffect = new AfterEffect();
					afterEffect.origin = ufo.origin;
					afterEffect.position = ufo.position;
					afterEffect.rotation = ufo.visualRotation;
					afterEffect.scale = ufo.scale;
					// Alpha 80 of 255 draws the trail copy at about a third of full opacity.
					afterEffect.color = new Color(255, 255, 255, 80);
					afterEffect.type = 2;
					myAfterEffectList.Add(afterEffect);
				}
			}

			foreach(Core core in myCoreList) {
				if(core.isFree == true) {
					// A free core counts as lost once it passes 1500 units outside the map on any
					// axis. A core past both an X and a Y limit at a corner passes two checks, so
					// it is queued twice and the speech plays twice. Cores held by a UFO are
					// skipped.
					if(core.position.X > player.mapSize + 1500) { SPEECHlost.Play(); myCoreDeleteList.Add(core); }
					if(core.position.X < -player.mapSize - 1500) { SPEECHlost.Play();myCoreDeleteList.Add(core); }
					if(core.position.Y > player.mapSize + 1500) { SPEECHlost.Play();myCoreDeleteList.Add(core); }
					if(core.position.Y < -player.mapSize - 1500) { SPEECHlost.Play();myCoreDeleteList.Add(core); }
				}
			}

			foreach(Ufo ufo in myUfoList) {
				// UFOs are removed 200 units further out than cores are lost. With mapSize 1000, a
				// carrying UFO is removed past 2700 and its core is freed there. On the next frame
				// that core is beyond 2500, so it is reported lost.
				if(ufo.position.X > player.mapSize + 1700) myUfoDeleteList.Add(ufo);
				if(ufo.position.X < -player.mapSize - 1700) myUfoDeleteList.Add(ufo);
				if(ufo.position.Y > player.mapSize + 1700) myUfoDeleteList.Add(ufo);
				if(ufo.position.Y < -player.mapSize - 1700) myUfoDeleteList.Add(ufo);

				ufo.lightTimer++;
				// currentLight cycles 1, 2, 3, 1, advancing one step each time lightTimer reaches
				// lightThreshold.
				if(ufo.lightTimer >= ufo.lightThreshold) { ufo.lightTimer = 0;
					ufo.currentLight++;
					if(ufo.currentLight > 3) ufo.currentLight = 1;
				}

				// movementRotation, in radians, sets the direction of travel, and speed is the
				// distance per frame. visualRotation only spins the sprite and does not affect the
				// path.
				ufo.position.X += (float)Math.Cos(ufo.movementRotation) * ufo.speed;
				ufo.position.Y += (float)Math.Sin(ufo.movementRotation) * ufo.speed;
				ufo.visualRotation += ufo.rotationSpeed;

				// Bullet removal is deferred, so in the same frame one bullet can damage every UFO
				// within 50 units of it. It is queued for deletion once for each UFO it hits.
				foreach(Bullet bullet in myBulletList) {
					if(Vector2.Distance(ufo.position, bullet.position) < 50) {
					ufo.health -= bullet.damage;
					createExplosion(bullet.position, 0.4f);
					myBulletDeleteList.Add(bullet); }
				}

				// Coming within 50 units of the player destroys the UFO outright, with no damage
				// calculation.
				if(Vector2.Distance(ufo.position, player.position) < 50) { ufo.health = 0;  }
				// The UFO stays in myUfoList until the loop ends, so a destroyed UFO still runs
				// its core and AI steps below during this frame.
				if(ufo.health <= 0) 	{	createMessage(4, ufo.position);
					FXexplode1.Play(1.0f, 0.0f, 0.0f);
					createExplosion(ufo.position, 1);
					player.enemiesDestroyed += 1;
					myUfoDeleteList.Add(ufo);
				}

				// The held core is snapped to the UFO's position after this frame's move. That is
				// how the core travels with its carrier.
				if(ufo.hasCore == true) {
					foreach(Core core in myCoreList) {
						if(core.serial == ufo.targetSerial) {
						if(core.isFree == false) {
							core.position = ufo.position;}
						}
					}
				}



				// Serial 0 means the UFO has no target. It picks the last free core in the list,
				// as createUFOs does, so a UFO that has lost its target hunts another.
				if(ufo.targetSerial == 0) {
					foreach(Core core in myCoreList) {
						if(core.isFree == true) {
							// targetPosition is a Vector2 copy taken at selection time. AI state 1
							// keeps steering toward that snapshot even if the core later moves,
							// while AI state 2 reads the core's live position.
							ufo.targetPosition = core.position;
							ufo.targetSerial = core.serial; }
					}
				}

				// If the targeted core has been taken and this UFO is not the one holding it, the
				// target is dropped. A free target is kept.
				foreach(Core core in myCoreList) {
					if(core.isFree == false) {
						if(ufo.hasCore == false) {
							if(ufo.targetSerial == core.serial) {
								ufo.targetSerial = 0; }}}
				}


				if(ufo.AI == 1) {
					// Next(0, 800) returns 0 to 799, so each frame there is a 1-in-800 chance of
					// switching from circling to chasing a core.
					int randomize = randomizer.Next(0, 800); if(randomize == 1) { ufo.AI = 2; }
					// The fire timer only resets when a planet is within 350 units. Until then it
					// keeps counting, so the UFO fires as soon as a planet comes into range. With
					// several planets in range, one bullet is fired at each in the same frame.
					ufo.fireTimer++; if(ufo.fireTimer >= ufo.fireThreshold) {
						foreach(Planet planet in myPlanetList) { if(Vector2.Distance(ufo.position, planet.position) < 350) {
						FXlaser.Play();
						ufo.fireTimer = 0;
						enemyBullet = new EnemyBullet();
						enemyBullet.position = ufo.position;

						Vector2 delta = planet.position - ufo.position;
						float fi = (float)Math.Atan2(delta.Y, delta.X);
						// Next(-10, 10) returns -10 to 9, so the aim is off by between -0.10 and
						// +0.09 radians from the exact angle to the planet.
						enemyBullet.rotation += fi + randomizer.Next(-10, 10)/100f;

						myEnemyBulletList.Add(enemyBullet);
						}}
					}

					// This keeps the UFO in a band around its target. Farther than 450 it turns
					// toward the target, nearer than 350 it turns away, and between the two it
					// holds its heading. WrapAngle keeps the error within -π to π so the turn
					// takes the short way. For example, a heading of 0.1 with the target at 6.2
					// rad gives an error of 6.1, which wraps to about -0.18; with turnSpeed 0.05
					// the UFO turns by about -0.009 rad.
					if (Vector2.Distance(ufo.position, ufo.targetPosition) > 450) {
						Vector2 delta = ufo.targetPosition - ufo.position;
						float fi = (float)Math.Atan2(delta.Y, delta.X);
						float turn = MathHelper.WrapAngle(fi - ufo.movementRotation) * ufo.turnSpeed;
						ufo.movementRotation += turn; }
					if(Vector2.Distance(ufo.position, ufo.targetPosition) < 350) {
						Vector2 delta = ufo.position - ufo.targetPosition;
						float fi = (float)Math.Atan2(delta.Y, delta.X);
						float turn = MathHelper.WrapAngle(fi - ufo.movementRotation)* ufo.turnSpeed;
						ufo.movementRotation += turn; }
				}

				if(ufo.AI == 2) {
					// The UFO steers toward the live position of the core whose serial matches
					// targetSerial. If no core matches, it keeps its current heading.
					foreach(Core core in myCoreList) {
						if(ufo.targetSerial == core.serial) {
						Vector2 delta = core.position - ufo.position;
						float fi = (float)Math.Atan2(delta.Y, delta.X);
						float turn = MathHelper.WrapAngle(fi - ufo.movementRotation)* ufo.turnSpeed;
						ufo.movementRotation += turn;

						// A core is grabbed only if it is within 50 units, still free, and this
						// UFO holds nothing. Grabbing marks the core as taken, so other UFOs
						// chasing the same serial drop it in the next frame's target check.
						if(Vector2.Distance(core.position, ufo.position) < 50) {
							if(ufo.targetSerial == core.serial) {
							if((core.isFree == true) && (ufo.hasCore == false)) {
							ufo.AI = 3;
							ufo.hasCore = true;
							core.isFree = false;
							SPEECHtaken.Play();}
							}
						}
						}
					}
				}

				// State 3 does no steering. A carrying UFO keeps its heading and speed until it
				// leaves the map and is removed.
				if(ufo.AI == 3) {}

			}
			// A UFO can be queued more than once, for example when it is both off-map and
			// destroyed. The extra Remove calls find nothing, and the core release only sets
			// isFree to true again.
			foreach(Ufo ufo in myUfoDeleteList) {
				// The held core is released where the UFO last placed it. It becomes free to be
				// targeted again, or is lost if that spot is outside the core bounds.
				if(ufo.hasCore == true) {
					foreach(Core core in myCoreList) {
						if(ufo.targetSerial == core.serial) {
						core.isFree = true;}
					}
				}
				myUfoList.Remove(ufo);
			}
			// Clearing the list ensures that UFOs removed this frame are not processed again next
			// frame.
			myUfoDeleteList.Clear();
		}

		/// <summary>
		/// Each enemy bullet moves along its rotation, damages any planet it touches, leaves a
		/// trail every frame, and fades out after travelling its range.
		/// </summary>
		public void updateEnemyBullets(){
			foreach(EnemyBullet enemybullet in myEnemyBulletList) {
				enemybullet.position.X += (float)Math.Cos(enemybullet.rotation)* enemybullet.speed;
				enemybullet.position.Y += (float)Math.Sin(enemybullet.rotation)* enemybullet.speed;

				foreach(Planet planet in myPlanetList) {
					// The hit radius grows with planet size: a planet of scale 0.5 is hit within
					// 100 units. Removal is deferred, so a bullet can hit overlapping planets in
					// one frame. Each hit takes one population and the bullet's damage.
					if(Vector2.Distance(planet.position, enemybullet.position) < planet.scale * 200) {
					planet.population--;
					planet.health -= enemybullet.damage;
					FXexplode1.Play(0.6f, 0.0f, 0.0f);
					createExplosion(enemybullet.position, 0.5f);
					myEnemyBulletDeleteList.Add(enemybullet); }
				}

				afterEffect = new AfterEffect();
				afterEffect.origin = enemybullet.origin;
				afterEffect.position = enemybullet.position;
				afterEffect.rotation = enemybullet.rotation;
				afterEffect.color = enemybullet.color;
				// Color is a struct, so setting alpha changes only the trail's copy and leaves the
				// bullet's own colour unchanged.
				afterEffect.color.A = 100;
				afterEffect.scale = enemybullet.scale;
				myAfterEffectList.Add(afterEffect);

				// distance counts frames, not units. Once it reaches range, the bullet loses one
				// alpha step per frame, so a bullet starting at alpha 255 takes 255 more frames to
				// vanish.
				enemybullet.distance++;
				if(enemybullet.distance >= enemybullet.range) {
					enemybullet.color.A -=1;
					// Color.A is a byte, so the only value that passes this check is 0.
					if(enemybullet.color.A <= 0) { myEnemyBulletDeleteList.Add(enemybullet); }
				}
			}
			foreach(EnemyBullet enemybullet in myEnemyBulletDeleteList) {
				myEnemyBulletList.Remove(enemybullet);
			}
			myEnemyBulletDeleteList.Clear();
		}
/// <summary>
/// Starts a campaign game from player.level. A level outside 1 to 10 matches no block, so map size,
/// planet count, resources and aggression keep the values they already had.
/// </summary>
public void initializeNewGame() {
			player.levelColor.A = 255;

			player.enemiesDestroyed = 0;
		 player.asteroidsDestroyed = 0;
		 player.date = 2090;

		 MediaPlayer.Play(SONGbuild);
		 player.winloseCondition = 0;

		 player.GameType = "Campaign";

		 // Delete lists are cleared along with the main lists, so nothing queued for removal in a
		 // previous game is carried over.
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

		 // Each level block sets the population target, resources, map size, planet and star
		 // counts, background colour, and both aggression levels, which feed the spawn tables
		 // below.
		 if(player.level == 1) {
			 player.populationTarget = 100;
			 player.totalResources = 2000;
			 player.mapSize = 1000;
			 createPlanets(3);
			 createStars(1);
			 player.defaultbackgroundColor = Color.DarkRed;
			 player.asteroidAggression = 1;
			 player.enemyAggression = 1;
		 }
		 if(player.level == 2) {
			 player.populationTarget = 200;
			 player.totalResources = 3000;
			 player.mapSize = 1250;
			 createPlanets(4);
			 createStars(1);
			 player.defaultbackgroundColor = Color.Orange;
			 player.asteroidAggression = 2;
			 player.enemyAggression = 1;
		 }
		 if(player.level == 3) {
			 player.populationTarget = 300;
			 player.totalResources = 4000;
			 player.mapSize = 1500;
			 createPlanets(5);
			 createStars(1);
			 player.defaultbackgroundColor = Color.Yellow;
			 player.asteroidAggression = 2;
			 player.enemyAggression = 2;
		 }
		 if(player.level == 4) {
			 player.populationTarget = 500;
			 player.totalResources = 5000;
			 player.mapSize = 1750;
			 createPlanets(6);
			 createStars(2);
			 player.defaultbackgroundColor = Color.Green;
			 player.asteroidAggression = 3;
			 player.enemyAggression = 2;
		 }
		 if(player.level == 5) {
			 player.populationTarget = 750;
			 player.totalResources = 6000;
			 player.mapSize = 2000;
			 createPlanets(7);
			 createStars(2);
			 player.defaultbackgroundColor = Color.Violet;
			 player.asteroidAggression = 3;
			 player.enemyAggression = 3;
		 }
		 if(player.level == 6) {
			 player.populationTarget = 1000;
			 player.totalResources = 7000;
			 player.mapSize = 2250;
			 createPlanets(8);
			 createStars(3);
			 player.defaultbackgroundColor = Color.Lavender;
			 player.asteroidAggression = 4;
			 player.enemyAggression = 3;
		 }
		 if(player.level == 7) {
			 player.populationTarget = 1200;
			 player.totalResources = 8000;
			 player.mapSize = 2500;
			 createPlanets(9);
			 createStars(3);
			 player.defaultbackgroundColor = Color.SkyBlue;
			 player.asteroidAggression = 4;
			 player.enemyAggression = 4;
		 }
		 if(player.level == 8) {
			 player.populationTarget = 1500;
			 player.totalResources = 9000;
			 player.mapSize = 2750;
			 createPlanets(10);
			 createStars(3);
			 player.defaultbackgroundColor = Color.Black;
			 player.asteroidAggression = 5;
			 player.enemyAggression = 4;
		 }
		 if(player.level == 9) {
			 player.populationTarget = 1800;
			 player.totalResources = 10000;
			 player.mapSize = 3000;
			 createPlanets(12);
			 createStars(4);
			 player.defaultbackgroundColor = Color.DarkViolet;
			 player.asteroidAggression = 5;
			 player.enemyAggression = 5;
		 }
		 if(player.level == 10) {
			 player.populationTarget = 2000;
			 player.totalResources = 12000;
			 player.mapSize = 3000;
			 createPlanets(15);
			 createStars(5);
			 player.defaultbackgroundColor = Color.White;
			 player.asteroidAggression = 6;
			 player.enemyAggression = 6;
		 }

		 // Aggression is turned into spawn parameters. For example, level 3 has enemyAggression 2,
		 // giving ufoMin 2, ufoMax 6 and ufoSpawn 6000. Each step up lowers ufoSpawn by 1000.
		 if(player.enemyAggression == 1) { player.ufoMin = 1; player.ufoMax = 5; player.ufoSpawn = 7000; }
		 if(player.enemyAggression == 2) { player.ufoMin = 2; player.ufoMax = 6; player.ufoSpawn = 6000; }
		 if(player.enemyAggression == 3) { player.ufoMin = 3; player.ufoMax = 7; player.ufoSpawn = 5000; }
		 if(player.enemyAggression == 4) { player.ufoMin = 4; player.ufoMax = 8; player.ufoSpawn = 4000; }
		 if(player.enemyAggression == 5) { player.ufoMin = 5; player.ufoMax = 9; player.ufoSpawn = 3000; }
		 if(player.enemyAggression == 6) { player.ufoMin = 5; player.ufoMax = 10; player.ufoSpawn = 2000; }

		 // This table follows the same pattern for asteroids. Any aggression value outside 1 to 6
		 // leaves the previous min, max and spawn values in place.
		 if(player.asteroidAggression == 1) { player.asteroidMin = 1; player.asteroidMax = 3; player.asteroidSpawn = 3500; }
		 if(player.asteroidAggression == 2) { player.asteroidMin = 1; player.asteroidMax = 4; player.asteroidSpawn = 3000; }
		 if(player.asteroidAggression == 3) { player.asteroidMin = 1; player.asteroidMax = 5; player.asteroidSpawn = 2500; }
		 if(player.asteroidAggression == 4) { player.asteroidMin = 2; player.asteroidMax = 5; player.asteroidSpawn = 2000; }
		 if(player.asteroidAggression == 5) { player.asteroidMin = 2; player.asteroidMax = 6; player.asteroidSpawn = 1500; }
		 if(player.asteroidAggression == 6) { player.asteroidMin = 3; player.asteroidMax = 6; player.asteroidSpawn = 1000; }

		 player.showStatus = true;

		 player.position = new Vector2(0, 0);

		 // The home planet always sits at the origin with serial 0. Next(4, 8) returns 4 to 7, so
		 // its scale is 0.4 to 0.7.
		 planet = new Planet();
		 planet.position = new Vector2(0, 0);
		 planet.serial = 0;
		 planet.scale = randomizer.Next(4,8)/10f;
		 planet.color = Color.White;
		 planet.radiation = 500;
		 planet.population = 10;
		 	// These stats are added to whatever a new Planet starts with rather than replacing it.
		 	// foodoutput and numberofFoodFactories are the exceptions, because they are assigned
		 	// directly.
		 	planet.resources += 50;
			planet.numberOfMines += 1;
			planet.maxPopulation += 100;
			planet.numberOfHousing += 1;
			planet.maxFood += 150;
			planet.foodoutput = 75;
			planet.numberOfStorage += 1;
			planet.numberofFoodFactories = 1;
		 myPlanetList.Add(planet);

		 // The four starting buildings sit at the corners of the home planet's local grid.
		 // planetNumber 0 ties them to the serial 0 planet created above.
		 building = new Building();
		 building.position = new Vector3(1, 0, -1);
		 building.type = 1;
		 building.uniqueNumber = 0;
		 building.planetNumber = 0;
		 myBuildingList.Add(building);

		 building = new Building();
		 building.position = new Vector3(1, 0, 1);
		 building.type = 2;
		 building.uniqueNumber = 0;
		 building.planetNumber = 0;
		 myBuildingList.Add(building);

		 building = new Building();
		 building.position = new Vector3(-1, 0, -1);
		 building.type = 3;
		 building.uniqueNumber = 0;
		 building.planetNumber = 0;
		 myBuildingList.Add(building);

		 building = new Building();
		 building.position = new Vector3(-1, 0, 1);
		 building.type = 6;
		 building.uniqueNumber = 0;
		 building.planetNumber = 0;
		 myBuildingList.Add(building);

		 player.currentPlanet = 0;
		 player.currentPlanetColor = Color.White;
		 player.currentBuildingType = 1;

		 // The camera starts 10 units above the origin, pitched down by 1.1 radians to look at the
		 // home planet.
		 fpsCam.Position = new Vector3(0, 10, 0);
		 fpsCam.LeftRightRot = 0;
		 fpsCam.UpDownRot = -1.1f;

		 createCores(5);

		 // The count is taken after createPlanets, so it includes the home planet. Integer
		 // division rounds down: 5 planets gives a losePlanetCondition of 2.
		 player.startingPlanets = myPlanetList.Count;
		 player.losePlanetCondition = player.startingPlanets / 2;
		 player.losePlanetWarning = false;
	 }

	 /// <summary>
	 /// Sets up a sandbox game from caller-supplied settings and otherwise follows the campaign
	 /// setup. Differences: the home planet gets smaller bonuses, populationTarget is fixed at 500,
	 /// and levelColor and currentBuildingType are left as they were.
	 /// </summary>
	 public void initializeSandbox(int mapSize, int planetQuantity, int starQuantity, int startingResources, int asteroidAggression, int enemyAggression) {
		 player.enemiesDestroyed = 0;
		 player.asteroidsDestroyed = 0;
		 player.date = 2090;

		 MediaPlayer.Play(SONGbuild);
		 player.winloseCondition = 0;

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

		 fpsCam.Position = new Vector3(0, 10, 0);
		 fpsCam.LeftRightRot = 0;
		 fpsCam.UpDownRot = -1.1f;

		 planet = new Planet();
		 planet.position = new Vector2(0, 0);
		 planet.serial = 0;
		 planet.scale = randomizer.Next(4,8)/10f;
		 planet.color = Color.White;
		 planet.radiation = 500;
		 planet.population = 10;
		 	planet.resources += 25;
			planet.numberOfMines += 1;
			planet.maxPopulation += 50;
			planet.numberOfHousing += 1;
			planet.maxFood += 50;
			planet.numberOfStorage += 1;
			planet.numberofFoodFactories = 1;
			planet.foodoutput += 75;
		 myPlanetList.Add(planet);

		 building = new Building();
		 building.position = new Vector3(1, 0, -1);
		 building.type = 1;
		 building.uniqueNumber = 0;
		 building.planetNumber = 0;
		 myBuildingList.Add(building);

		 building = new Building();
		 building.position = new Vector3(1, 0, 1);
		 building.type = 2;
		 building.uniqueNumber = 0;
		 building.planetNumber = 0;
		 myBuildingList.Add(building);

		 building = new Building();
		 building.position = new Vector3(-1, 0, -1);
		 building.type = 3;
		 building.uniqueNumber = 0;
		 building.planetNumber = 0;
		 myBuildingList.Add(building);

		 building = new Building();
		 building.position = new Vector3(-1, 0, 1);
		 building.type = 6;
		 building.uniqueNumber = 0;
		 building.planetNumber = 0;
		 myBuildingList.Add(building);

		 player.showStatus = true;

		 player.position = new Vector2(0, 0);
		 player.totalResources = player.startingResources;
		 player.mapSize = mapSize;
		// The home planet is already in the list, so asking for planetQuantity - 1 more makes the
		// requested number the total. For example, a quantity of 6 gives the home planet plus 5.
		createPlanets(planetQuantity - 1);
		createStars(starQuantity);
		player.asteroidAggression = asteroidAggression;
		// The aggression values are used directly as keys into the spawn tables below. Values
		// outside 1 to 6 match no row, so the previous spawn settings remain.
		player.enemyAggression = enemyAggression;

		if(player.enemyAggression == 1) { player.ufoMin = 1; player.ufoMax = 5; player.ufoSpawn = 7000; }
		if(player.enemyAggression == 2) { player.ufoMin = 2; player.ufoMax = 6; player.ufoSpawn = 6000; }
		if(player.enemyAggression == 3) { player.ufoMin = 3; player.ufoMax = 7; player.ufoSpawn = 5000; }
		if(player.enemyAggression == 4) { player.ufoMin = 4; player.ufoMax = 8; player.ufoSpawn = 4000; }
		if(player.enemyAggression == 5) { player.ufoMin = 5; player.ufoMax = 9; player.ufoSpawn = 3000; }
		if(player.enemyAggression == 6) { player.ufoMin = 5; player.ufoMax = 10; player.ufoSpawn = 2000; }

		if(player.asteroidAggression == 1) { player.asteroidMin = 1; player.asteroidMax = 3; player.asteroidSpawn = 3500; }
		if(player.asteroidAggression == 2) { player.asteroidMin = 1; player.asteroidMax = 4; player.asteroidSpawn = 3000; }
		if(player.asteroidAggression == 3) { player.asteroidMin = 1; player.asteroidMax = 5; player.asteroidSpawn = 2500; }
		if(player.asteroidAggression == 4) { player.asteroidMin = 2; player.asteroidMax = 5; player.asteroidSpawn = 2000; }
		if(player.asteroidAggression == 5) { player.asteroidMin = 2; player.asteroidMax = 6; player.asteroidSpawn = 1500; }
		if(player.asteroidAggression == 6) { player.asteroidMin = 3; player.asteroidMax = 6; player.asteroidSpawn = 1000; }

		 player.currentPlanet = 0;
		 player.currentPlanetColor = Color.White;
		 player.populationTarget = 500;
		 player.GameType = "Sandbox";

		 createCores(5);

		 // As in the campaign, the lose threshold is half the planet count after all planets
		 // exist, rounded down.
		 player.startingPlanets = myPlanetList.Count;
		 player.losePlanetCondition = player.startingPlanets / 2;
		 player.losePlanetWarning = false;
	 }

	 /// <summary>
	 /// Appends ten level-select planets with serials 1 to 10, placed at random with each
	 /// coordinate from -2000 to 1999. Colour moves from blue through green to red, and scale grows
	 /// from 0.5 to 1.0 in steps of 0.05. The list is not cleared here, so a second call adds ten
	 /// more entries.
	 /// </summary>
	 public void populateLevelList() {
		 planet = new Planet();
		 planet.serial = 1;
		 planet.position.X = randomizer.Next(-2000, 2000);
		 planet.position.Y = randomizer.Next(-2000, 2000);
		 planet.color = new Color(0, 0, 255, 255);
		 planet.scale = 0.5f;
		 myLevelList.Add(planet);

		 planet = new Planet();
		 planet.serial = 2;
		 planet.position.X = randomizer.Next(-2000, 2000);
		 planet.position.Y = randomizer.Next(-2000, 2000);
		 planet.color = new Color(0, 50, 200, 255);
		 planet.scale = 0.55f;
		 myLevelList.Add(planet);

		 planet = new Planet();
		 planet.serial = 3;
		 planet.position.X = randomizer.Next(-2000, 2000);
		 planet.position.Y = randomizer.Next(-2000, 2000);
		 planet.color = new Color(0, 100, 150, 255);
		 planet.scale = 0.6f;
		 myLevelList.Add(planet);

		 planet = new Planet();
		 planet.serial = 4;
		 planet.position.X = randomizer.Next(-2000, 2000);
		 planet.position.Y = randomizer.Next(-2000, 2000);
		 planet.color = new Color(0, 150, 100, 255);
		 planet.scale = 0.65f;
		 myLevelList.Add(planet);

		 planet = new Planet();
		 planet.serial = 5;
		 planet.position.X = randomizer.Next(-2000, 2000);
		 planet.position.Y = randomizer.Next(-2000, 2000);
		 planet.color = new Color(0, 200, 50, 255);
		 planet.scale = 0.7f;
		 myLevelList.Add(planet);

		 planet = new Planet();
		 planet.serial = 6;
		 planet.position.X = randomizer.Next(-2000, 2000);
		 planet.position.Y = randomizer.Next(-2000, 2000);
		 planet.color = new Color(50, 250, 0, 255);
		 planet.scale = 0.75f;
		 myLevelList.Add(planet);

		 planet = new Planet();
		 planet.serial = 7;
		 planet.position.X = randomizer.Next(-2000, 2000);
		 planet.position.Y = randomizer.Next(-2000, 2000);
		 planet.color = new Color(100, 180, 0, 255);
		 planet.scale = 0.8f;
		 myLevelList.Add(planet);

		 planet = new Planet();
		 planet.serial = 8;
		 planet.position.X = randomizer.Next(-2000, 2000);
		 planet.position.Y = randomizer.Next(-2000, 2000);
		 planet.color = new Color(150, 100, 0, 255);
		 planet.scale = 0.85f;
		 myLevelList.Add(planet);

		 planet = new Planet();
		 planet.serial = 9;
		 planet.position.X = randomizer.Next(-2000, 2000);
		 planet.position.Y = randomizer.Next(-2000, 2000);
		 planet.color = new Color(200, 50, 0, 255);
		 planet.scale = 0.9f;
		 myLevelList.Add(planet);

		 planet = new Planet();
		 planet.serial = 10;
		 planet.position.X = randomizer.Next(-2000, 2000);
		 planet.position.Y = randomizer.Next(-2000, 2000);
		 planet.color = new Color(255, 0, 0, 255);
		 planet.scale = 1;
		 myLevelList.Add(planet);
	 }

}
}
