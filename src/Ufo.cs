/*
 * Stores one UFO's motion, lights, health, targeting, AI mode and fire timing as public fields
 * with no methods, so all behaviour is in code that owns the instance.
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
    public class Ufo
    {
        public Vector2 position;
        public Vector2 origin = new Vector2(150, 150);

        public float movementRotation;
        public float visualRotation;
        public float scale = 0.3f;
        public Color color = Color.White;
        public float rotationSpeed = 0.1f;

        /// <summary>
        /// The light counter starts at 0 against a limit of 30, with currentLight at 1 and
        /// lightStatus on.
        /// </summary>
        public int lightTimer = 0;
        public int lightThreshold = 30;
        public int currentLight = 1;
        public bool lightStatus = true;

        public int health = 200;

        public Vector2 targetPosition;
        public float turnSpeed = 0.02f;
        public float speed = 6f;

        public int serial = 0;
        public int targetSerial = 0;

        /// <summary>
        /// A new UFO starts with no core, targetSerial 0 and a zero targetPosition.
        /// </summary>
        public bool hasCore = false;

        public int AI = 1;

        public int fireTimer = 0;
        public int fireThreshold = 150;
    }
}
