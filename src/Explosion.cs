/*
 * Drawing state for one explosion as public fields. Its only non-trivial defaults are the large
 * origin of (250, 250) and a frame count starting at 10.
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
    public class Explosion
    {
        public Vector2 position;
        public Vector2 origin = new Vector2(250, 250);

        public float rotation;
        public float scale = 1f;
        public Color color = Color.White;

        public int frame = 10;
    }
}
