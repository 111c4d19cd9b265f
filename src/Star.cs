/*
 * Drawing state for a star as public fields, yellow with an origin of (400, 400). Scale has no
 * initializer, so it is 0 until assigned.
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
    public class Star
    {
        public Vector2 position;
        public Vector2 origin = new Vector2(400, 400);

        public float rotation;
        public float scale;
        public Color color = Color.Yellow;
    }
}
