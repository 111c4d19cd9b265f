/*
 * Holds one planet's orbit, economy, radiation, health and defence state as public fields with no
 * methods, so every rule about them lives in code that owns the instance. Several features pair a
 * counter starting at 0 with a limit field: radiation absorption, decay, gun fire, missile fire
 * and retargeting.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace Origin
{
    public class Planet
    {
        public Vector2 position;
        public Vector2 origin = new Vector2(200, 200);

        public float rotation;
        public float scale = 1f;
        public Color color = Color.White;
        public float distance;
        public Vector2 speed = new Vector2(0, 0);
        public int serial;
        
        /// <summary>
        /// Resource, food and population fields have no initializer, so each starts at 0, including
        /// the maxima.
        /// </summary>
        public int resources;
        public int resourceoutput;

        public int food;
        public int maxFood;
        public int foodoutput;
        public int foodusage;

        public int population;
        public int maxPopulation;

        public int radiation = 500;
        public int radiationAbsorbtionSpeed = 50;
        public int radiationAbsorbtionTimer = 0;
        public int decaySpeed = 50;
        public int decayTimer = 0;

        public int health = 500;
        

        public bool orbitModified = false;

        /// <summary>
        /// These per-building counts are separate fields from gunTowers and missileTowers below.
        /// </summary>
        public int numberOfMines = 0;
        public int numberOfStorage = 0;
        public int numberOfHousing = 0;
        public int numberOfGuns = 0;
        public int numberOfMissiles = 0;
        public int numberofFoodFactories = 0;

        public int gunTowers;
        public int missileTowers;
        public int bulletDamage = 5;
        public int bulletRange = 250;
        /// <summary>
        /// Missiles deal four times the bullet damage and reach 100 farther, but their rate limit
        /// is five times the bullet one.
        /// </summary>
        public int missileDamage = 20;
        public int missileRange = 350;
        public int fireTimer = 0;
        public int fireRate = 40;
        public int missileTimer = 0;
        public int missileRate = 200;

        public int targetNumber = 0;
        public int missiletargetNumber = 0;

        public int newTargetTimer = 0;
        public int newTargetThreshold = 50;

        public bool isAttacking = false;

        public bool isProducingFood = true;

        public float maxSpeed = 3f;

        public float targetRotation;
        public Vector2 targetOrigin;
    }
}
