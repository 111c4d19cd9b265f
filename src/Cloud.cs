/*
 * Holds one cloud's state in public fields with no methods, so other code reads and changes them
 * directly.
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
    public class Cloud
    {
        public Vector2 position = new Vector2();
        public Vector2 origin = new Vector2();
        /// <summary>
        /// Red 255, green 50, blue 0, alpha 0, in this constructor's order.
        /// </summary>
        public Color color = new Color(255,50,0,0);
        public float rotation = 0;
        public float speed = 0;
        public float scale = 1.0f;
        public int direction = 0;


    }
}
