/*
 * Advances the combat scene by one tick per call: asteroids, bullets and their trails and smoke,
 * explosions, cores, floating messages and UFO waves. All of these share the Game1 entity lists,
 * the player object and one randomizer. Most update methods avoid changing the list they are
 * iterating: they queue entries in a companion add or delete list, apply that list after the loop,
 * then clear it. Effects chain through shared calls: createExplosion sets up vibration that
 * updateVibration plays out, and createMessage both queues on-screen text and grants resources.
 * When a type 1 or 2 message fades out, updateMessage switches the game to the Statistics state.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace Origin {
	
	public partial class Game1 : Microsoft.Xna.Framework.Game {
		
		public void updateAsteroids() {
			// Each asteroid fades in by one alpha step per call. Its aim data always tracks the
			// player, with a fixed target origin offset of 600 on X.
			foreach (Asteroid A in myAsteroidList) {
				if ((A.color.A < 255))
					A.color.A = ((byte)(A.color.A + 1));
				Vector2 direction = (player.position - A.position);
				A.targetRotation = ((float)(Math.Atan2(direction.Y, direction.X)));
				A.targetOrigin.X = 600f;
				A.targetOrigin.Y = 0f;
				foreach (Planet P in myPlanetList) {
					// Hitting a planet means being within 200 world units per unit of the planet's
					// scale. There is no break, so one asteroid touching two planets damages both
					// and is queued for deletion twice in the same call.
					if ((Vector2.Distance(A.position, P.position) < (P.scale * 200f))) {
						// Next(1, 3) yields 1 or 2, so exactly one of the two explosion sounds
						// plays.
						int explosionSelector = randomizer.Next(1, 3);
						if ((explosionSelector == 1))
							FXexplode2.Play();
						
						if ((explosionSelector == 2))
							FXexplode3.Play();
						
						createExplosion(A.position, A.scale);
						// Damage scales with size and is truncated: scale 0.75 removes 75 health.
						P.health = (P.health - ((int)((100f * A.scale))));
						myAsteroidDeleteList.Add(A);
					}
				}
				// The timer counts calls since spawn. The asteroid cannot be destroyed by the
				// player until the timer reaches its threshold.
				A.invulnerabilityTimer++;
				if ((A.invulnerabilityTimer >= A.invulnerabilityThreshold)) {
					if ((Vector2.Distance(A.position, player.position) < 40f)) {
						// The volume argument is the asteroid's scale, so smaller rocks sound
						// quieter.
						FXexplode1.Play(A.scale, 0, 0);
						createExplosion(A.position, A.scale);
						// Message type 3 also credits the player with 50 resources inside
						// createMessage.
						createMessage(3, A.position);
						if ((A.scale > 0.5f)) {
							// Splits into 2 to 4 pieces (upper bound exclusive). Each piece gets
							// scale A.scale / pieces, so the total scale is conserved: scale 0.9
							// split 3 ways gives three pieces of 0.3, which fall below the 0.5
							// cutoff and will not split again.
							int pieces = randomizer.Next(2, 5);
							for (int i = 0; (i < pieces); i++) {
								asteroid = new Asteroid();
								asteroid.position = A.position;
								asteroid.type = randomizer.Next(1, 7);
								// Next(5, 15) / 10 gives a multiplier from 0.5 to 1.4, so each
								// fragment moves at between half and 1.4 times the parent's speed.
								asteroid.speed = ((A.speed * randomizer.Next(5, 15)) 
											/ 10f);
								asteroid.rotationSpeed = (randomizer.Next(-50, 50) 
											/ 500f);
								// The fragment heading is the parent's rotationSpeed plus an
								// offset from -2.0 to 1.9 radians.
								asteroid.movementRotation = (A.rotationSpeed + (randomizer.Next(-20, 20) 
											/ 10f));
								asteroid.scale = (A.scale / pieces);
								// Fragments wait in the add list and are merged only after the
								// loop, so myAsteroidList is not changed while it is being
								// enumerated.
								myAsteroidAddList.Add(asteroid);
							}
						}
						player.asteroidsDestroyed++;
						myAsteroidDeleteList.Add(A);
					}
				}
				// Any asteroid more than 1700 units past the map edge on either axis is dropped.
				if ((A.position.X > (player.mapSize + 1700f)))
					myAsteroidDeleteList.Add(A);
				
				if ((A.position.X < (-player.mapSize - 1700f)))
					myAsteroidDeleteList.Add(A);
				
				if ((A.position.Y > (player.mapSize + 1700f)))
					myAsteroidDeleteList.Add(A);
				
				if ((A.position.Y < (-player.mapSize - 1700f)))
					myAsteroidDeleteList.Add(A);
				
				foreach (Star S in myStarList) {
					if ((Vector2.Distance(S.position, A.position) < 500f)) {
						// While an asteroid stays within 500 of a star, heatTimer keeps counting.
						// Once it passes heatThreshold, heat rises by one per call for each nearby
						// star. Nothing here resets the timer or cools the asteroid.
						A.heatTimer++;
						if ((A.heatTimer >= A.heatThreshold)) {
							A.heat++;
						}
					}
				}
				// Travel follows movementRotation. visibleRotation only spins the sprite, so the
				// drawn angle and the direction of travel are independent.
				A.position.X = (A.position.X + (((float)(Math.Cos(A.movementRotation))) 
							* A.speed));
				A.position.Y = (A.position.Y + (((float)(Math.Sin(A.movementRotation))) 
							* A.speed));
				A.visibleRotation = (A.visibleRotation + A.rotationSpeed);
				if ((A.heat > A.ignitionTemperature)) {
					// The fire sound plays only on the tick the asteroid first ignites. After
					// that, isBurning suppresses it.
					if ((A.isBurning == false)) {
						int fire = randomizer.Next(1, 3);
						if ((fire == 1))
							FXfire1.Play();
						
						if ((fire == 2))
							FXfire2.Play();
						
					}
					A.isBurning = true;
					// The loop body runs once, so a burning asteroid emits one particle per call,
					// with each velocity component from -5.0 to 4.9.
					for (int i = 0; (i < 1); i++) {
						playerParticle = new PlayerParticle();
						playerParticle.position = A.position;
						playerParticle.speed.X = (randomizer.Next(-50, 50) 
									/ 10f);
						playerParticle.speed.Y = (randomizer.Next(-50, 50) 
									/ 10f);
						playerParticle.scale = (A.size + 0.5f);
						myPlayerParticleList.Add(playerParticle);
					}
				}
			}
			// Fragments created during the loop join the main list here, so they first move on the
			// next call.
			foreach (Asteroid A in myAsteroidAddList)
				myAsteroidList.Add(A);
			
			myAsteroidAddList.Clear();
			foreach (Asteroid A in myAsteroidDeleteList) {
				foreach (Planet P in myPlanetList) {
					// A planet whose gun or missile target is a removed asteroid has that target
					// serial cleared to 0.
					if ((A.serial == P.targetNumber)) {
						P.targetNumber = 0;
					}
					if ((A.serial == P.missiletargetNumber)) {
						P.missiletargetNumber = 0;
					}
				}
				myAsteroidList.Remove(A);
			}
			myAsteroidDeleteList.Clear();
		}
		
		public void createVibration(float amount) {
			// The tiers map explosion scale to rumble. For example, scale 0.5 falls in the second
			// tier and gives 12 ticks at 0.5 strength. Only the left motor strength is set here,
			// and vibrationRight keeps whatever value it had.
			if ((amount < 0.4)) {
				player.vibrationDuration = 8;
				player.vibrationLeft = 0.3f;
			}
			if (((amount >= 0.4) 
						&& (amount < 0.6))) {
				player.vibrationDuration = 12;
				player.vibrationLeft = 0.5f;
			}
			if (((amount >= 0.6) 
						&& (amount < 1))) {
				player.vibrationDuration = 15;
				player.vibrationLeft = 0.7f;
			}
			if ((amount >= 1)) {
				player.vibrationDuration = 18;
				player.vibrationLeft = 0.9f;
			}
		}
		
		public void updateVibration() {
			if ((player.vibrationDuration > 0)) {
				// The duration is decremented before the motors are set, so a duration of 8
				// vibrates for 8 calls.
				player.vibrationDuration--;
				GamePad.SetVibration(ControllingPlayer, player.vibrationLeft, 
								player.vibrationRight);
				// This is integer division: Next(-30, 30) / 5 gives shake offsets from -6 to 5 on
				// each axis.
				player.cameraShake.X = (randomizer.Next(-30, 30) / 5);
				player.cameraShake.Y = (randomizer.Next(-30, 30) / 5);
			}
			else {
				// Once the duration runs out, the motors and the camera offset are reset every
				// call.
				GamePad.SetVibration(ControllingPlayer, 0f, 0f);
				player.cameraShake = new Vector2(0f, 0f);
			}
		}
		
		public void createExplosion(Vector2 position, float scale) {
			// Every explosion drives pad rumble and camera shake from its scale through
			// createVibration.
			createVibration(scale);
			
			explosion = new Explosion();
			explosion.position = position;
			explosion.scale = scale;
			// A random sprite rotation from -10.0 to 9.9 radians gives each explosion a different
			// look.
			explosion.rotation = (randomizer.Next(-100, 100) 
								/ 10f);
			myExplosionList.Add(explosion);
		}
		
		public void updateExplosions() {
			foreach (Explosion E in myExplosionList) {
				E.frame++;
				// An explosion plays its frames one per call and is removed once the counter
				// reaches 109.
				if ((E.frame >= 109))
					myExplosionDeleteList.Add(E);
				
			}
			foreach (Explosion E in myExplosionDeleteList)
				myExplosionList.Remove(E);
			
			myExplosionDeleteList.Clear();
		}
		
		public void updateBullets() {
			foreach (Bullet B in myBulletList) {
				// Type 1 bullets drop a copy of their current transform every call, which builds a
				// fading trail in myAfterEffectList.
				if ((B.type == 1)) {
					afterEffect = new AfterEffect();
					afterEffect.origin = B.origin;
					afterEffect.position = B.position;
					afterEffect.rotation = B.rotation;
					afterEffect.scale = B.scale;
					myAfterEffectList.Add(afterEffect);
				}
				// A bullet fades in by 4 alpha per call only while distance is below range.
				if (((B.distance < B.range) 
							&& (B.color.A < 255))) {
					// The +4 step is clamped at 255 before it is cast, so the byte never wraps
					// back toward zero from 252 or higher.
					B.color.A = ((byte)(Math.Min((B.color.A + 4), 255)));
					if ((B.color.A > 253))
						B.color.A = 255;
					
				}
				B.position.X = (B.position.X + (((float)(Math.Cos(B.rotation))) 
							* B.speed));
				B.position.Y = (B.position.Y + (((float)(Math.Sin(B.rotation))) 
							* B.speed));
				// A type 2 bullet homes on whichever UFO or asteroid has a serial equal to its
				// uniqueNumber.
				if ((B.type == 2)) {
					foreach (Ufo U in myUfoList) {
						if ((B.uniqueNumber == U.serial)) {
							Vector2 direction = (U.position - B.position);
							float angle = ((float)(Math.Atan2(direction.Y, direction.X)));
							// WrapAngle keeps the error within -pi to pi, so the bullet turns the
							// short way and closes 20% of the gap per call. A target 90 degrees
							// off (about 1.571 rad) turns the bullet by about 0.314 rad this tick.
							float difference = (MathHelper.WrapAngle((angle - B.rotation)) 
										* 0.2f);
							B.rotation = (B.rotation + difference);
						}
					}
					foreach (Asteroid A in myAsteroidList) {
						if ((B.uniqueNumber == A.serial)) {
							Vector2 direction = (A.position - B.position);
							float angle = ((float)(Math.Atan2(direction.Y, direction.X)));
							float difference = (MathHelper.WrapAngle((angle - B.rotation)) 
										* 0.2f);
							B.rotation = (B.rotation + difference);
						}
					}
				}
				// distance counts calls, not world units, so range is a lifetime in ticks
				// regardless of speed.
				B.distance++;
				if ((B.distance > B.range)) {
					// Past its range, a type 1 bullet fades out one alpha step per call and is
					// removed at 0. A type 2 bullet is removed at once.
					if ((B.type == 1)) {
						B.color.A = ((byte)((B.color.A - 1)));
						if ((B.color.A <= 0))
							myBulletDeleteList.Add(B);
						
					}
					if ((B.type == 2))
						myBulletDeleteList.Add(B);
					
				}
			}
			foreach (Bullet B in myBulletDeleteList)
				myBulletList.Remove(B);
			
			myBulletDeleteList.Clear();
		}
		
		public void updateAfterEffect() {
			foreach (AfterEffect A in myAfterEffectList) {
				A.color.A = ((byte)((A.color.A - 1)));
				// The removal test runs before the second decrement for type 2 trails, which fade
				// twice as fast. Such a trail is still queued on the call its alpha reaches 1 or
				// less.
				if ((A.color.A <= 1))
					myAfterEffectDeleteList.Add(A);
				
				if ((A.type == 2))
					A.color.A = ((byte)((A.color.A - 1)));
				
			}
			foreach (AfterEffect A in myAfterEffectDeleteList)
				myAfterEffectList.Remove(A);
			
			myAfterEffectDeleteList.Clear();
		}
		
		public void updateSmoke() {
			// Each type 2 bullet leaves one smoke puff at its position every call, with an integer
			// rotation from 1 to 9 radians.
			foreach (Bullet B in myBulletList) {
				if ((B.type == 2)) {
					smoke = new Smoke();
					smoke.position = B.position;
					smoke.scale = 0.1f;
					smoke.rotation = randomizer.Next(1, 10);
					mySmokeList.Add(smoke);
				}
			}
			foreach (Smoke S in mySmokeList) {
				// Each puff grows by 0.01 scale and loses one alpha step per call until it reaches
				// 0.
				S.scale = (S.scale + 0.01f);
				S.color.A = ((byte)((S.color.A - 1)));
				if ((S.color.A <= 0))
					mySmokeDeleteList.Add(S);
				
			}
			foreach (Smoke S in mySmokeDeleteList)
				mySmokeList.Remove(S);
			
			mySmokeDeleteList.Clear();
		}
		
		public void createCores(int quantity) {
			// Cores start within -50 to 49 of the origin. Their serials run from 1 to quantity and
			// restart at 1 on every call.
			for (int i = 0; (i < quantity); i++) {
				core = new Core();
				core.position.X = randomizer.Next(-50, 50);
				core.position.Y = randomizer.Next(-50, 50);
				core.serial = (1 + i);
				myCoreList.Add(core);
			}
		}
		
		public void updateCores() {
			foreach (Core C in myCoreList) {
				Vector2 direction = (player.position - C.position);
				C.targetRotation = ((float)(Math.Atan2(direction.Y, direction.X)));
				C.targetOrigin.X = 450f;
				C.targetOrigin.Y = 0f;
				// After the first pass, the animation loops frames 60 through 99.
				C.frame++;
				if ((C.frame > 99))
					C.frame = 60;
				
				C.position.X = (C.position.X + C.speed.X);
				C.position.Y = (C.position.Y + C.speed.Y);
				foreach (Planet P in myPlanetList) {
					// A free core accelerates by 0.01 per axis per call toward any planet with
					// serial 0. This happens only while the core is more than 200 away, and this
					// pull is not clamped to maxSpeed.
					if (((C.isFree == true) 
								&& (P.serial == 0))) {
						if ((Vector2.Distance(C.position, P.position) > 200f)) {
							if ((C.position.X > P.position.X))
								C.speed.X = (C.speed.X 
											- 0.01f);
							
							if ((C.position.X < P.position.X))
								C.speed.X = (C.speed.X 
											+ 0.01f);
							
							if ((C.position.Y > P.position.Y))
								C.speed.Y = (C.speed.Y 
											- 0.01f);
							
							if ((C.position.Y < P.position.Y))
								C.speed.Y = (C.speed.Y 
											+ 0.01f);
							
						}
					}
				}
				foreach (Core CC in myCoreList) {
					// Cores attract each other only inside the 250–280 band. The pull uses
					// C.distance, which still holds the previous call's distance to the player
					// because it is updated further down. For example, at distance 500 and
					// CC.scale 1, the pull is 0.05 per axis.
					if (((Vector2.Distance(C.position, CC.position) < 280f) 
								&& (Vector2.Distance(C.position, CC.position) > 250f))) {
						if ((C.serial != CC.serial)) {
							if ((C.position.X < CC.position.X))
								C.speed.X = (C.speed.X 
											+ ((C.distance / 10000f) 
											* CC.scale));
							
							if ((C.position.X > CC.position.X))
								C.speed.X = (C.speed.X 
											- ((C.distance / 10000f) 
											* CC.scale));
							
							if ((C.position.Y < CC.position.Y))
								C.speed.Y = (C.speed.Y 
											+ ((C.distance / 10000f) 
											* CC.scale));
							
							if ((C.position.Y > CC.position.Y))
								C.speed.Y = (C.speed.Y 
											- ((C.distance / 10000f) 
											* CC.scale));
							
							// Each velocity axis is clamped separately, so diagonal speed can
							// exceed maxSpeed.
							if ((C.speed.X > C.maxSpeed))
								C.speed.X = C.maxSpeed;
							
							if ((C.speed.X < -C.maxSpeed))
								C.speed.X = -C.maxSpeed;
							
							if ((C.speed.Y > C.maxSpeed))
								C.speed.Y = C.maxSpeed;
							
							if ((C.speed.Y < -C.maxSpeed))
								C.speed.Y = -C.maxSpeed;
							
						}
					}
				}
				C.distance = Vector2.Distance(C.position, player.position);
				// Within 200 of the player, a core is drawn toward the player. The pull grows as
				// the gap shrinks: at distance 100, each axis gains 0.005 per call. At distance 0,
				// it gains 0.01.
				if ((C.distance < 200f)) {
					if ((C.position.X < player.position.X))
						C.speed.X = (C.speed.X 
									+ ((((200f - C.distance) / 100f) 
									* 0.5f) 
									/ 100f));
					
					if ((C.position.X > player.position.X))
						C.speed.X = (C.speed.X 
									- ((((200f - C.distance) / 100f) 
									* 0.5f) 
									/ 100f));
					
					if ((C.position.Y < player.position.Y))
						C.speed.Y = (C.speed.Y 
									+ ((((200f - C.distance) / 100f) 
									* 0.5f) 
									/ 100f));
					
					if ((C.position.Y > player.position.Y))
						C.speed.Y = (C.speed.Y 
									- ((((200f - C.distance) / 100f) 
									* 0.5f) 
									/ 100f));
					
					if ((C.speed.X > C.maxSpeed))
						C.speed.X = C.maxSpeed;
					
					if ((C.speed.X < -C.maxSpeed))
						C.speed.X = -C.maxSpeed;
					
					if ((C.speed.Y > C.maxSpeed))
						C.speed.Y = C.maxSpeed;
					
					if ((C.speed.Y < -C.maxSpeed))
						C.speed.Y = -C.maxSpeed;
					
				}
				else {
					// Outside that radius, each axis drifts back toward zero by 0.0025 / scale per
					// call, so larger cores slow more gently.
					if ((C.speed.X > 0f))
						C.speed.X = (C.speed.X 
									- (0.0025f / C.scale));
					
					if ((C.speed.X < 0f))
						C.speed.X = (C.speed.X 
									+ (0.0025f / C.scale));
					
					if ((C.speed.Y > 0f))
						C.speed.Y = (C.speed.Y 
									- (0.0025f / C.scale));
					
					if ((C.speed.Y < 0f))
						C.speed.Y = (C.speed.Y 
									+ (0.0025f / C.scale));
					
				}
			}
			// Cores are removed only through whatever is already in myCoreDeleteList. Nothing in
			// this method queues them.
			foreach (Core C in myCoreDeleteList)
				myCoreList.Remove(C);
			
			myCoreDeleteList.Clear();
		}
		
		public void createMessage(int type, Vector2 position) {
			message = new Message();
			// By default a message is centred on the screen at half scale. Types 3 and 4 instead
			// sit at a world position with full scale and origin (50, 25).
			message.position.X = ((int)((screenWidth / 2f)));
			message.position.Y = ((int)((screenHeight / 2f)));
			message.color.A = 255;
			message.scale = 0.5f;
			message.type = type;
			if (((message.type == 3) 
						|| (message.type == 4))) {
				message.position = position;
				message.scale = 1;
				message.origin = new Vector2(50, 25);
			}
			// The resource reward is paid when the message is created, not when it fades.
			if ((message.type == 3))
				player.totalResources += 50;
			
			if ((message.type == 4))
				player.totalResources += 100;
			
			myMessageList.Add(message);
		}
		
		public void updateMessage() {
			foreach (Message M in myMessageList) {
				// Types 1 and 2 grow by 0.01 per call, and types 3 and 4 drift up one unit per
				// call. Every message loses one alpha step per call and is removed when alpha
				// reaches 0.
				if (((M.type == 1) 
							|| (M.type == 2))) {
					M.scale = (M.scale + 0.01f);
				}
				if (((M.type == 3) 
							|| (M.type == 4)))
					M.position.Y = (M.position.Y - 1);
				
				M.color.A = ((byte)((M.color.A - 1)));
				if ((M.color.A <= 0))
					myMessageDeleteList.Add(M);
				
			}
			foreach (Message M in myMessageDeleteList) {
				// When a type 1 or type 2 message expires, it ends the round with outcome 1 or 2
				// and switches to the Statistics screen with a fully opaque curtain.
				if ((M.type == 1)) {
					player.winloseCondition = 1;
					player.curtainColor.A = 255;
					player.GameState = "Statistics";
					player.vibrationLeft = 0;
					player.vibrationRight = 0;
					player.vibrationDuration = 0;
					// With the duration now 0, this call takes the else branch and stops both
					// motors at once.
					updateVibration();
				}
				if ((M.type == 2)) {
					player.winloseCondition = 2;
					player.curtainColor.A = 255;
					player.GameState = "Statistics";
					player.vibrationLeft = 0;
					player.vibrationRight = 0;
					player.vibrationDuration = 0;
					updateVibration();
				}
				myMessageList.Remove(M);
			}
			myMessageDeleteList.Clear();
		}
		
		public void createUFOs() {
			// Next(1, ufoSpawn) returns 1 to ufoSpawn - 1, so a wave starts with probability 1 in
			// (ufoSpawn - 1) per call. For example, 501 gives 1 in 500.
			int spawn = randomizer.Next(1, player.ufoSpawn);
			if ((spawn == 1)) {
				FXredAlert.Play();
				int quadrant = randomizer.Next(1, 5);
				// A wave contains ufoMin to ufoMax - 1 UFOs, all entering from the same randomly
				// chosen side.
				int quantity = randomizer.Next(player.ufoMin, player.ufoMax);
				for (int i = 0; (i < quantity); i++) {
					ufo = new Ufo();
					ufo.serial = randomizer.Next(1, 100000);
					// The loop keeps overwriting the target, so each UFO ends up aimed at the last
					// free core in list order. If no core is free, targetSerial keeps its initial
					// value.
					foreach (Core C in myCoreList) {
						if ((C.isFree == true)) {
							ufo.targetSerial = C.serial;
						}
					}
					// Each side spawns 1300 to 1800 units beyond the map edge. The heading is in
					// radians and, under the cos/sin convention used above, points roughly back
					// toward the map: about east from the negative X side, west from positive X,
					// +Y from negative Y and -Y from positive Y.
					if ((quadrant == 1)) {
						ufo.position.X = randomizer.Next((-player.mapSize - 1800), 
										(-player.mapSize - 1300));
						ufo.position.Y = randomizer.Next(-player.mapSize, player.mapSize);
						ufo.movementRotation = (randomizer.Next(-10, 10) 
									/ 10f);
					}
					if ((quadrant == 2)) {
						ufo.position.X = (player.mapSize + randomizer.Next(1300, 1800));
						ufo.position.Y = randomizer.Next(-player.mapSize, player.mapSize);
						ufo.movementRotation = (randomizer.Next(20, 40) 
									/ 10f);
					}
					if ((quadrant == 3)) {
						ufo.position.X = randomizer.Next(-player.mapSize, player.mapSize);
						ufo.position.Y = randomizer.Next((-player.mapSize - 1800), 
										(-player.mapSize - 1300));
						ufo.movementRotation = (randomizer.Next(5, 25) 
									/ 10f);
					}
					if ((quadrant == 4)) {
						ufo.position.X = randomizer.Next(-player.mapSize, player.mapSize);
						ufo.position.Y = (player.mapSize + randomizer.Next(1300, 1800));
						ufo.movementRotation = (randomizer.Next(40, 60) 
									/ 10f);
					}
					myUfoList.Add(ufo);
				}
			}
		}
	}
}
