/*
 * Carries one radiation object's drawing state, with speed 30 and a range of 50. Origin and scale
 * have no initializer, so both start at zero until set.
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
    public class Radiation
    {
        public Vector2 position;
        public Vector2 origin;
        
        public float rotation;
        public float scale;
        public Color color = Color.White;
        
        public int distance;

        public float speed = 30f;
        public int range = 50;
    }
}
