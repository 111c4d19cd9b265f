/*
 * Data for one core object: drawing fields, a velocity vector with a separate maxSpeed limit, and
 * a free flag with an enemy serial. It has no methods, so callers manage its state.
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
    public class Core
    {
        public Vector2 position;
        public Vector2 origin = new Vector2(33, 33);
        public float rotation = 0;
        public float scale = 1f;
        public Color color = Color.White;
        public Vector2 speed;
        public float distance;
        /// <summary>
        /// A new core starts as free, with enemySerial 0 and frame 60.
        /// </summary>
        public bool isFree = true;

        public int enemySerial = 0;

        public float maxSpeed = 4f;

        public int serial = 0;

        public float targetRotation;
        public Vector2 targetOrigin;

        public int frame = 60;

    }
}
