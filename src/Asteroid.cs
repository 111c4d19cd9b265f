/*
 * Plain data record for one asteroid. Its position, motion, heat, health and timers are public
 * fields with no methods, so all updating happens in code that holds the instance.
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
    public class Asteroid
    {
        // Rendering Stuff
        public Vector2 position;
        public Vector2 origin = new Vector2(50, 50);

        /// <summary>
        /// Heading and displayed spin are kept in separate fields so the two can differ.
        /// </summary>
        public float movementRotation;
        public float visibleRotation;
        public float scale = 1f;
        public Color color = new Color(255, 255, 255, 0);

        public float speed;
        public float size;

        public int type;

        public float rotationSpeed;

        public bool isBurning = false;
        /// <summary>
        /// Heat has no initializer, so it starts at 0, below the ignition value of 100.
        /// </summary>
        public int heat;
        public int heatTimer = 0;
        public int heatThreshold = 10;
        public int ignitionTemperature = 100;

        public int health = 100;
        public int invulnerabilityTimer = 0;
        public int invulnerabilityThreshold = 50;

        public int serial = 0;

        // rendering stuff
        public float targetRotation;
        public Vector2 targetOrigin;
    }
}
