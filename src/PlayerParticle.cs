/*
 * One player particle's drawing state: an orange main color, a second translucent penumbraColor
 * with alpha 50, and a velocity vector with no default, so it starts at zero.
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
    public class PlayerParticle
    {
        public Vector2 position;
        public Vector2 origin = new Vector2(20, 20);

        public float rotation;
        public float scale = 0.3f;
        public Color color = Color.Orange;
        public Color penumbraColor = new Color(255, 100, 0, 50);
        public Vector2 speed;
    }
}
