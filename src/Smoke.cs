/*
 * Holds one smoke puff's state in public fields with no methods, starting untinted white at full
 * scale.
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
    public class Smoke
    {
        public Vector2 position = new Vector2();
        /// <summary>
        /// Default origin is (25, 25), unlike Shape's (20, 20).
        /// </summary>
        public Vector2 origin = new Vector2(25, 25);
        public float rotation = 0;
        public float scale = 1.0f;
        public Color color = Color.White;
    }
}
