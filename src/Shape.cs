/*
 * Holds one shape's state in public fields with no methods of its own; new shapes start at half
 * scale, zero velocity and a zero color timer.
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
    public class Shape
    {
        public Vector2 position = new Vector2();
        public Vector2 origin = new Vector2(20, 20);
        public Vector2 speed = new Vector2();
        public float scale = 0.5f;

        public float rotation = 0;

        public Color color = new Color(255,100,0,0);
        public int type = 1;
        public int direction = 0;
        
        /// <summary>
        /// As a byte it lies in 0 to 255, the range of one color channel.
        /// </summary>
        public byte maxColor = 150;
        public float speedScale = 0.002f;
        public int speedColor = 5;
        public int colorTimer = 0;


    }
}
