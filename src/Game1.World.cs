/*
 * Draws XNA models with BasicEffect lighting and fog, and steps each kind of world object once per
 * call: buildings, drifting shapes, clouds, particles, stars, planets, radiation and incoming
 * asteroids. Each update walks its list, changes objects in place and queues removals on a
 * matching delete list, which is flushed after the loop because a List cannot change inside its
 * own foreach. The lists feed each other: stars add particles and radiation, radiation raises
 * planet radiation, hot asteroids pull planets, and a destroyed planet queues its buildings for
 * updateBuildings. New objects pass through shared fields such as building, shape and planet
 * before being added to their lists.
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

namespace Origin
{
    public partial class Game1 : Microsoft.Xna.Framework.Game
    {
        public void DrawModel(Model model, Vector3 position, float rotationX, float rotationY, float rotationZ, float scale)
        {

            // Absolute bone transforms place each mesh in model space, so a mesh on a child bone
            // stays attached to its parent when the whole model is moved.
            Matrix[] transforms = new Matrix[model.Bones.Count];
            model.CopyAbsoluteBoneTransformsTo(transforms);

            // Opaque blending with depth testing, set on the device before any mesh is drawn and
            // left that way afterwards for whatever is drawn next.
            GraphicsDevice.BlendState = BlendState.Opaque;
            GraphicsDevice.DepthStencilState = DepthStencilState.Default;
            GraphicsDevice.SamplerStates[0] = SamplerState.LinearWrap;

            // The foreach casts every effect to BasicEffect, so a model built with a different
            // effect type throws InvalidCastException here.
            foreach (ModelMesh mesh in model.Meshes)
            {
                // ofrezco Alpha y efectos default
                foreach (BasicEffect basicEffect in mesh.Effects)
                {
                    // brillos 
                    basicEffect.Alpha = 1f;
                    basicEffect.PreferPerPixelLighting = true;
                    // EnableDefaultLighting resets all three directional lights, so the overrides
                    // to DirectionalLight0 below must come after it or the planet colour would be
                    // lost.
                    basicEffect.EnableDefaultLighting();

                    // iluminacion 
                    basicEffect.DirectionalLight0.Enabled = true;
                    // The key light takes the colour of the planet the player is on, so the same
                    // model is tinted differently per planet.
                    basicEffect.DirectionalLight0.DiffuseColor = player.currentPlanetColor.ToVector3();
                    basicEffect.DirectionalLight0.Direction = new Vector3(0, -0.5f, -0.5f);

                    // niebla 
                    basicEffect.FogEnabled = true;
                    basicEffect.FogColor = Color.Black.ToVector3();
                    // Linear fog to black: geometry closer than 40 units is unfogged, beyond 50 it
                    // is fully black, with a blend in between.
                    basicEffect.FogStart = 40.0f;
                    basicEffect.FogEnd = 50.0f;  
                    
                    // posicion, rotacion
                    basicEffect.World = transforms[mesh.ParentBone.Index] * Matrix.CreateScale(scale) * Matrix.CreateRotationX(rotationX) * Matrix.CreateRotationY(rotationY) * Matrix.CreateRotationZ(rotationZ) * Matrix.CreateTranslation(position);
                    basicEffect.View = fpsCam.ViewMatrix; // posicion de la camara
                    basicEffect.Projection = fpsCam.ProjectionMatrix; // deformacion segun la distancia
                }
                // The effects belong to the model, so these settings stay on it; a later
                // DrawAlphaModel call on the same model keeps PreferPerPixelLighting, which it
                // does not set.
                mesh.Draw();
            }

        }
        /// <summary>
        /// Same pipeline as DrawModel but half transparent and without fog, for see-through
        /// overlays.
        /// </summary>
        public void DrawAlphaModel(Model model, Vector3 position, float rotationX, float rotationY, float rotationZ, float scale)
        {
            Matrix[] transforms = new Matrix[model.Bones.Count];
            model.CopyAbsoluteBoneTransformsTo(transforms);

            // AlphaBlend mixes the 0.5 alpha below with what is already in the back buffer, so the
            // result depends on what was drawn before this call.
            GraphicsDevice.BlendState = BlendState.AlphaBlend;
            GraphicsDevice.DepthStencilState = DepthStencilState.Default;
            GraphicsDevice.SamplerStates[0] = SamplerState.LinearWrap;

            foreach (ModelMesh mesh in model.Meshes)
            {
                // ofrezco Alpha y efectos default
                foreach (BasicEffect basicEffect in mesh.Effects)
                {
                    // brillos 
                    basicEffect.Alpha = 0.5f;
                    basicEffect.EnableDefaultLighting();

                    // iluminacion 
                    basicEffect.DirectionalLight0.Enabled = true;
                    basicEffect.DirectionalLight0.DiffuseColor = player.currentPlanetColor.ToVector3();
                    basicEffect.DirectionalLight0.Direction = new Vector3(0, -0.5f, -0.5f);

                    // niebla 
                    basicEffect.FogEnabled = false;
                    
                    // posicion, rotacion
                    basicEffect.World = transforms[mesh.ParentBone.Index] * Matrix.CreateScale(scale) * Matrix.CreateRotationX(rotationX) * Matrix.CreateRotationY(rotationY) * Matrix.CreateRotationZ(rotationZ) * Matrix.CreateTranslation(position);
                    basicEffect.View = fpsCam.ViewMatrix; // posicion de la camara
                    basicEffect.Projection = fpsCam.ProjectionMatrix; // deformacion segun la distancia
                }
                mesh.Draw();
            }
        }

        /// <summary>
        /// Places the building 3.5 units in front of the camera on the Z axis at Y = -1 and tags it
        /// with the player's current planet and building type; the position and type arguments are
        /// not read.
        /// </summary>
        public void createBuilding(Vector3 position, int type)
        {
            building = new Building();
            // A random tag from 1 to 99999, so two buildings can share it.
            building.uniqueNumber = randomizer.Next(1, 100000);
            building.planetNumber = player.currentPlanet;
            building.position.X = fpsCam.Position.X;
            // Starting underground lets updateBuildings raise it by 0.01 per update until it is no
            // longer below 0.1, about 110 updates.
            building.position.Y = -1;
            building.position.Z = fpsCam.Position.Z - 3.5f;
            building.type = player.currentBuildingType;
            myBuildingList.Add(building);
        }
        public void updateBuildings()
        {
            // Buildings are changed in place; removals come only through myBuildingDeleteList,
            // which updatePlanets fills when a planet dies.
            foreach (Building building in myBuildingList)
            {
                if (building.type == 4 || building.type == 5) //pistols
                {
                    // Types 4 and 5 spin their gun by 0.01 rad per update on every planet, visible
                    // or not.
                    building.gunRotation += 0.01f;
                }

                // Only buildings on the current planet rise, so the others keep their height until
                // the player returns.
                if (building.planetNumber == player.currentPlanet)
                {
                    if (building.position.Y < 0.1)
                    {
                        building.position.Y += 0.01f;
                    }
                }
            }
            // Flushed after the loop because removing from myBuildingList inside its foreach would
            // throw.
            foreach (Building building in myBuildingDeleteList)
            {
                myBuildingList.Remove(building);
            }
            myBuildingDeleteList.Clear();
        }
        public void updateShapes()
        {
            // The loop runs once, so exactly one shape is spawned per call.
            for (int i = 0; i < 1; i++)
            {
                shape = new Shape();
                // Next excludes its upper bound, so scale is 3 to 6 over 35, about 0.086 to 0.171.
                shape.scale = randomizer.Next(3, 7) / 35f;
                // Spawns within screenWidth minus 200 of the player on X; with a width of 1280
                // that is 1080 units either side.
                shape.position.X = randomizer.Next((int)player.position.X - (screenWidth - 200), (int)player.position.X + (screenWidth - 200));
                shape.position.Y = randomizer.Next((int)player.position.Y - (screenHeight - 200), (int)player.position.Y + (screenHeight - 200));
                // Per-axis drift from -0.5 to 0.4, so a shape can also be still on an axis.
                shape.speed.X = randomizer.Next(-5, 5) / 10f;
                shape.speed.Y = randomizer.Next(-5, 5) / 10f;
                shape.color.G = (byte)randomizer.Next(100, 200);
                myShapeList.Add(shape);
            }

            foreach (Shape shape in myShapeList)
            {
                // movimiento 
                if (Vector2.Distance(player.position, shape.position) < 200)
                {
                    if (player.position.X < shape.position.X) shape.position.X += 0.8f;
                    if (player.position.X > shape.position.X) shape.position.X -= 0.8f;
                    if (player.position.Y < shape.position.Y) shape.position.Y += 0.8f;
                    if (player.position.Y > shape.position.Y) shape.position.Y -= 0.8f;
                }
                shape.position.X += shape.speed.X;
                shape.position.Y += shape.speed.Y;

                // alpha
                if (shape.direction == 0)
                {
                    // Alpha rises by 1 only when colorTimer exceeds speedColor; with speedColor 2
                    // the timer runs 1, 2, 3 and resets, so one step every three updates.
                    shape.colorTimer += 1;
                    if (shape.colorTimer > shape.speedColor)
                    {
                        shape.colorTimer = 0;
                        shape.color.A += 1;
                    }
                    // The switch to fading out takes effect in the same update, because the
                    // direction-1 block below runs right after.
                    if (shape.color.A > shape.maxColor) shape.direction = 1;//cambio de direccion
                }
                if (shape.direction == 1)
                {
                    shape.colorTimer += 1;
                    if (shape.colorTimer > shape.speedColor)
                    {
                        shape.colorTimer = 0;
                        shape.color.A -= 1;
                    }
                    // A is a byte, so this test is only true at exactly zero; the shape is then
                    // queued for removal.
                    if (shape.color.A <= 0) myShapeDeleteList.Add(shape);
                }
            }
            foreach (Shape shape in myShapeDeleteList)
            {
                myShapeList.Remove(shape);
            }
            myShapeDeleteList.Clear();
        }
        public void updateClouds()
        {
            // Next(1, 50) returns 1 to 49, so a new cloud appears on about one call in 49.
            int timer = randomizer.Next(1, 50);
            if (timer == 1)
            {
                cloud = new Cloud();
                // Clouds spawn up to a full screen width and height away from the player, wider
                // than the shapes.
                cloud.position.X = randomizer.Next((int)player.position.X - screenWidth, (int)player.position.X + screenWidth);
                cloud.position.Y = randomizer.Next((int)player.position.Y - screenHeight, (int)player.position.Y + screenHeight);
                // Scale 2.0 to 2.9 and leftward drift speed 0.5 to 3.9 per update.
                cloud.scale = randomizer.Next(20, 30) / 10f;
                cloud.speed = randomizer.Next(5, 40) / 10f;
                myCloudList.Add(cloud);
            }

            foreach (Cloud cloud in myCloudList)
            {
                cloud.position.X -= cloud.speed;
                // On top of its own drift, each cloud shifts by twice the player's speed, X
                // subtracted and Y added, giving a parallax effect.
                cloud.position.X -= player.speed.X * 2;
                cloud.position.Y += player.speed.Y * 2;

                // color
                if (cloud.direction == 0)
                {
                    // Alpha climbs by 1 per update until it passes 70, then falls by 1 until it
                    // reaches zero and the cloud is queued for removal.
                    cloud.color.A += 1;
                    if (cloud.color.A > 70) cloud.direction = 1;
                }
                if (cloud.direction == 1)
                {
                    cloud.color.A -= 1;
                    if (cloud.color.A <= 0) myCloudDeleteList.Add(cloud);
                }
            }
            foreach (Cloud cloud in myCloudDeleteList)
            {
                myCloudList.Remove(cloud);
            }
            myCloudDeleteList.Clear();
        }
        public void updatePlayerParticles()
        {
            // Each update slows, shrinks, moves and fades every particle, and drops those almost
            // invisible.
            foreach (PlayerParticle playerParticle in myPlayerParticleList)
            {
                // movimiento
                if (playerParticle.speed.X > 0) playerParticle.speed.X -= 0.05f;
                // Each axis loses 0.05 toward zero; a component smaller than 0.05 flips sign
                // rather than stopping, so slow particles keep jittering by up to 0.05.
                if (playerParticle.speed.X < 0) playerParticle.speed.X += 0.05f;
                if (playerParticle.speed.Y > 0) playerParticle.speed.Y -= 0.05f;
                if (playerParticle.speed.Y < 0) playerParticle.speed.Y += 0.05f;

                // A star particle starting at scale 4 has shrunk to about 3.15 by the time it is
                // removed.
                playerParticle.scale -= 0.01f;
                playerParticle.position.X += playerParticle.speed.X;
                playerParticle.position.Y += playerParticle.speed.Y;

                // alpha
                if (playerParticle.penumbraColor.A > 0)playerParticle.penumbraColor.A -= 1;
                playerParticle.color.A -= 3;
                // Stopping at 2 rather than 0 matters because A drops by 3: from 255 it reaches 0
                // after 85 updates, and from 254 it would go 2 and then wrap.
                if (playerParticle.color.A <= 2) myPlayerParticleDeleteList.Add(playerParticle);
            }

            foreach (PlayerParticle playerParticle in myPlayerParticleDeleteList)
            {
                myPlayerParticleList.Remove(playerParticle);
            }
            myPlayerParticleDeleteList.Clear();
        }
        public void createStars(int quantity)
        {
            // Each star gets a random position in [-mapSize, mapSize) on each axis and one of six
            // colours, since Next(1, 7) returns 1 to 6.
            for (int i = 0; i < quantity; i++)
            {
                star = new Star();
                star.position.X = randomizer.Next(-player.mapSize, player.mapSize);
                star.position.Y = randomizer.Next(-player.mapSize, player.mapSize);
                int colorNumber = randomizer.Next(1, 7);
                if (colorNumber == 1) star.color = Color.Red;
                if (colorNumber == 2) star.color = Color.Orange;
                if (colorNumber == 3) star.color = Color.Yellow;
                if (colorNumber == 4) star.color = Color.Blue;
                if (colorNumber == 5) star.color = Color.Green;
                if (colorNumber == 6) star.color = Color.Purple;
                myStarList.Add(star);
            }
        }
        public void updateStars()
        {
            // A shared timer: every starThreshold updates all stars burst together, each adding
            // one particle with its colour and scale 4.
            player.starTimer++;
            if (player.starTimer >= player.starThreshold)
            {
                player.starTimer = 0;
                foreach (Star star in myStarList)
                {
                    playerParticle = new PlayerParticle();
                    playerParticle.position = star.position;
                    // Burst speeds run from -4.0 to 3.9 per axis, which updatePlayerParticles then
                    // slows by 0.05 per update.
                    playerParticle.speed.X = randomizer.Next(-40, 40) / 10f;
                    playerParticle.speed.Y = randomizer.Next(-40, 40) / 10f;
                    playerParticle.color = star.color;
                    playerParticle.scale = 4;
                    myPlayerParticleList.Add(playerParticle);
                }
            }

            // Each star emits one radiation particle on every update, heading in a random
            // direction of 0.01 to 9.99 radians; values past 2π simply wrap around the circle.
            foreach (Star star in myStarList)
            {
                // emitir radiacion
                radiation = new Radiation();
                radiation.position = star.position;
                radiation.rotation = randomizer.Next(1, 1000) / 100f;
                myRadiationList.Add(radiation);
            }
            // Flushes stars queued for removal once both loops over myStarList are done.
            foreach (Star star in myStarDeleteList)
            {
                myStarList.Remove(star);
            }
            myStarDeleteList.Clear();
        }
        public void createPlanets(int quantity)
        {
            for (int i = 0; i < quantity; i++)
            {
                // Each planet gets a random position inside the map, a serial from 1 to 99999, a
                // scale of 0.2 to 0.7 and one of seven colours (Next(1, 8) yields 1 to 7).
                planet = new Planet();
                planet.position.X = randomizer.Next(-player.mapSize, player.mapSize);
                planet.position.Y = randomizer.Next(-player.mapSize, player.mapSize);
                // The serial ties buildings to the planet through their planetNumber, and
                // identifies the planet when it is destroyed.
                planet.serial = randomizer.Next(1, 100000);
                planet.scale = randomizer.Next(2, 8) / 10f;
                int colorNumber = randomizer.Next(1, 8);
                if (colorNumber == 1) planet.color = Color.Red;
                if (colorNumber == 2) planet.color = Color.Orange;
                if (colorNumber == 3) planet.color = Color.Yellow;
                if (colorNumber == 4) planet.color = Color.OrangeRed;
                if (colorNumber == 5) planet.color = Color.Green;
                if (colorNumber == 6) planet.color = Color.Blue;
                if (colorNumber == 7) planet.color = Color.DarkBlue;
                myPlanetList.Add(planet);
            }
        }
        public void updatePlanets()
        {
            foreach (Planet planet in myPlanetList)
            {
                Vector2 relative;
                // rotacion objetivo
                relative = player.position - planet.position;
                // The angle from the planet toward the player, with a fixed origin of (600, 0).
                planet.targetRotation = (float)Math.Atan2(relative.Y, relative.X);
                planet.targetOrigin.X = 600;
                planet.targetOrigin.Y = 0;

                // movimiento
                planet.position.X += planet.speed.X;
                planet.position.Y += planet.speed.Y;

                // muere
                if (planet.health <= 0)
                {
                    FXexplode4.Play();
                    createExplosion(planet.position, planet.scale * 10);
                    myPlanetDeleteList.Add(planet);
                }

                // decaimiento de radiacion
                planet.decayTimer++;
                // Radiation drops by one every decaySpeed updates and never below zero;
                // updateRadiation resets decayTimer on each hit, so decay only runs while no
                // radiation is arriving.
                if (planet.decayTimer >= planet.decaySpeed)
                {
                    planet.decayTimer = 0;
                    if (planet.radiation > 0) planet.radiation--;
                }

                // control de orbitas con asteroides calientes
                foreach (Asteroid asteroid in myAsteroidList)
                {
                    // Only asteroids at or above their ignition temperature affect orbits.
                    if (asteroid.heat >= asteroid.ignitionTemperature)
                    {
                        if (Vector2.Distance(planet.position, asteroid.position) < 400)
                        {
                            if (!planet.orbitModified)
                            {
                                // The warning only plays when the shared message timer has reached
                                // its threshold, and starts it again, so warnings across all planets
                                // are rate limited.
                                if (player.orbitModifiedMessageTimer >= player.orbitModifiedMessageThreshold)
                                {
                                    FXwarning.Play();
                                    player.orbitModifiedMessageTimer = 0;
                                }
                                planet.orbitModified = true;
                            }

                            // acerco 
                            if (planet.position.X < asteroid.position.X) planet.speed.X += (planet.distance / 10000) * asteroid.scale / 4;
                            if (planet.position.X > asteroid.position.X) planet.speed.X -= (planet.distance / 10000) * asteroid.scale / 4;
                            if (planet.position.Y < asteroid.position.Y) planet.speed.Y += (planet.distance / 10000) * asteroid.scale / 4;
                            if (planet.position.Y > asteroid.position.Y) planet.speed.Y -= (planet.distance / 10000) * asteroid.scale / 4;

                            // tope de velocidad
                            if (planet.speed.X > planet.maxSpeed) planet.speed.X = planet.maxSpeed;
                            if (planet.speed.X < -planet.maxSpeed) planet.speed.X = -planet.maxSpeed;
                            if (planet.speed.Y > planet.maxSpeed) planet.speed.Y = planet.maxSpeed;
                            if (planet.speed.Y < -planet.maxSpeed) planet.speed.Y = -planet.maxSpeed;
                        }
                        else if (Vector2.Distance(planet.position, asteroid.position) >= 400)
                        {
                            // One timer on the player is advanced by every planet and hot-asteroid
                            // pair out of range, so it fills faster with more pairs. Once it is
                            // full, a planet out of range can be warned again.
                            player.orbitModifiedMessageTimer++;
                            if (player.orbitModifiedMessageTimer >= player.orbitModifiedMessageThreshold)
                            {
                                planet.orbitModified = false;
                            }
                        }
                    }
                }


                // mantengo distancia de otros planetas
                foreach (Planet otherPlanet in myPlanetList)
                {
                    // Only planets 250 to 280 units apart interact, and the planet is pushed
                    // toward the other by distance / 10000 * other.scale per axis; at distance 500
                    // and other scale 0.4 that is 0.02.
                    if (Vector2.Distance(planet.position, otherPlanet.position) < 280 && Vector2.Distance(planet.position, otherPlanet.position) > 250)
                    {
                        if (planet.serial != otherPlanet.serial)
                        {
                            if (planet.position.X < otherPlanet.position.X) planet.speed.X += (planet.distance / 10000) * otherPlanet.scale;
                            if (planet.position.X > otherPlanet.position.X) planet.speed.X -= (planet.distance / 10000) * otherPlanet.scale;
                            if (planet.position.Y < otherPlanet.position.Y) planet.speed.Y += (planet.distance / 10000) * otherPlanet.scale;
                            if (planet.position.Y > otherPlanet.position.Y) planet.speed.Y -= (planet.distance / 10000) * otherPlanet.scale;

                            // tope de velocidad
                            if (planet.speed.X > planet.maxSpeed) planet.speed.X = planet.maxSpeed;
                            if (planet.speed.X < -planet.maxSpeed) planet.speed.X = -planet.maxSpeed;
                            if (planet.speed.Y > planet.maxSpeed) planet.speed.Y = planet.maxSpeed;
                            if (planet.speed.Y < -planet.maxSpeed) planet.speed.Y = -planet.maxSpeed;
                        }
                    }
                }

                // distancia
                planet.distance = Vector2.Distance(planet.position, player.position);

                // acerco planeta a player
                if (planet.distance < 300)
                {
                    if (planet.position.X < player.position.X) planet.speed.X += ((300 - planet.distance) / 100) * (0.5f + player.size - planet.scale) / 100;
                    if (planet.position.X > player.position.X) planet.speed.X -= ((300 - planet.distance) / 100) * (0.5f + player.size - planet.scale) / 100;
                    if (planet.position.Y < player.position.Y) planet.speed.Y += ((300 - planet.distance) / 100) * (0.5f + player.size - planet.scale) / 100;
                    if (planet.position.Y > player.position.Y) planet.speed.Y -= ((300 - planet.distance) / 100) * (0.5f + player.size - planet.scale) / 100;

                    // tope de velocidad
                    if (planet.speed.X > planet.maxSpeed) planet.speed.X = planet.maxSpeed;
                    if (planet.speed.X < -planet.maxSpeed) planet.speed.X = -planet.maxSpeed;
                    if (planet.speed.Y > planet.maxSpeed) planet.speed.Y = planet.maxSpeed;
                    if (planet.speed.Y < -planet.maxSpeed) planet.speed.Y = -planet.maxSpeed;
                }
                else
                {
                    // freno
                    if (planet.speed.X > 0) planet.speed.X -= 0.0025f / planet.scale;
                    if (planet.speed.X < 0) planet.speed.X += 0.0025f / planet.scale;
                    if (planet.speed.Y > 0) planet.speed.Y -= 0.0025f / planet.scale;
                    if (planet.speed.Y < 0) planet.speed.Y += 0.0025f / planet.scale;
                }
            }
            // determino victoria o derrota
            foreach (Planet planet in myPlanetDeleteList)
            {
                // Destroying the planet whose serial is 0 sets winloseCondition to 2, shows
                // message 2 at the screen centre and plays the defeat sounds.
                if (planet.serial == 0)
                {
                    FXheavyHit.Play();
                    player.winloseCondition = 2;
                    createMessage(2, new Vector2(screenWidth / 2, screenHeight / 2));
                    FXdefeat.Play();
                }

                // deshago edificacion
                foreach (Building building in myBuildingList)
                {
                    if (planet.serial == building.planetNumber)
                    {
                        myBuildingDeleteList.Add(building);
                    }
                }
                myPlanetList.Remove(planet);
            }
            // planetas eliminados
            myPlanetDeleteList.Clear();
        }
        public void updateRadiation()
        {
            // Every update moves each radiation particle along its heading and hands it to any
            // planet whose radius it has entered.
            foreach (Radiation radiation in myRadiationList)
            {
                // movmiento
                radiation.position.X += (float)Math.Cos(radiation.rotation) * radiation.speed;
                radiation.position.Y += (float)Math.Sin(radiation.rotation) * radiation.speed;

                // distancia menor radio
                foreach (Planet planet in myPlanetList)
                {
                    // The capture radius is 250 times the planet scale, 100 units at scale 0.4;
                    // the particle is queued but still tested against the remaining planets, so
                    // overlapping planets can each absorb it.
                    if (Vector2.Distance(planet.position, radiation.position) < planet.scale * 250)
                    {
                        planet.decayTimer = 0;
                        // Fresh radiation is worth more: the gain is (range * speed - distance)
                        // cut to an int, then integer-divided by 100. For range 300, speed 2 and
                        // 100 steps taken that is 500 / 100 = 5; results under 100 add nothing.
                        planet.radiationAbsorbtionTimer += (int)(radiation.range * radiation.speed - radiation.distance) / 100;
                        myRadiationDeleteList.Add(radiation);
                    }

                    // absorvo
                    if (planet.radiationAbsorbtionTimer >= planet.radiationAbsorbtionSpeed)
                    {
                        planet.radiationAbsorbtionTimer = 0;
                        if (planet.radiation < 1000) planet.radiation++;
                    }

                }

                // distance counts updates lived, not units travelled, so a particle lasts range
                // updates unless a planet takes it first.
                radiation.distance++;
                if (radiation.distance >= radiation.range)
                {
                    myRadiationDeleteList.Add(radiation);
                }
            }
            // A particle can be queued more than once in an update; the extra Remove calls find
            // nothing and return false.
            foreach (Radiation radiation in myRadiationDeleteList)
            {
                myRadiationList.Remove(radiation);
            }
            myRadiationDeleteList.Clear();
        }
        public void createAsteroids()
        {
            // Next(1, asteroidSpawn) returns 1 on about one call in asteroidSpawn - 1, so a larger
            // asteroidSpawn makes waves rarer; 100 gives about one in 99.
            int launch = randomizer.Next(1, player.asteroidSpawn);
            if (launch == 1)
            {
                FXbleep.Play();
                // One side from 1 to 4 is drawn per wave, so every asteroid in a wave enters from
                // the same edge.
                int enterSide = randomizer.Next(1, 5);
                // The wave size runs from asteroidMin to asteroidMax - 1.
                int howMuchAsteroids = randomizer.Next(player.asteroidMin, player.asteroidMax);
                for (int i = 0; i < howMuchAsteroids; i++)
                {
                    asteroid = new Asteroid();
                    asteroid.type = randomizer.Next(1, 7);
                    // Speed 1.0 to 1.8, spin -0.1 to 0.098 per update, type 1 to 6, serial 1 to
                    // 99999.
                    asteroid.speed = randomizer.Next(5, 10) / 5f;
                    asteroid.rotationSpeed = randomizer.Next(-50, 50) / 500f;
                    asteroid.serial = randomizer.Next(1, 100000);
                    if (enterSide == 1)
                    {
                        // Side 1 places the asteroid 1300 to 1500 units past the map edge on
                        // negative X with a heading of -1.0 to 0.9 rad; the other sides use the
                        // same offset on their own edge.
                        asteroid.position.X = randomizer.Next(-player.mapSize - 1500, -player.mapSize - 1300);
                        asteroid.position.Y = randomizer.Next(-player.mapSize, player.mapSize);
                        asteroid.movementRotation = randomizer.Next(-10, 10) / 10f;
                    }
                    if (enterSide == 2)
                    {
                        asteroid.position.X = randomizer.Next(player.mapSize + 1300, player.mapSize + 1500);
                        asteroid.position.Y = randomizer.Next(-player.mapSize, player.mapSize);
                        // Side 2 starts past positive X with a heading of 2.0 to 3.9 rad.
                        asteroid.movementRotation = randomizer.Next(20, 40) / 10f;
                    }
                    if (enterSide == 3)
                    {
                        asteroid.position.X = randomizer.Next(-player.mapSize, player.mapSize);
                        asteroid.position.Y = randomizer.Next(-player.mapSize - 1500, -player.mapSize - 1300);
                        // Side 3 starts past negative Y with a heading of 0.5 to 2.4 rad.
                        asteroid.movementRotation = randomizer.Next(5, 25) / 10f;
                    }
                    if (enterSide == 4)
                    {
                        asteroid.position.X = randomizer.Next(-player.mapSize, player.mapSize);
                        asteroid.position.Y = randomizer.Next(player.mapSize + 1300, player.mapSize + 1500);
                        // Side 4 starts past positive Y with a heading of 4.0 to 5.9 rad.
                        asteroid.movementRotation = randomizer.Next(40, 60) / 10f;
                    }
                    myAsteroidList.Add(asteroid);
                }
            }
        }
    }
}
