/*
 * Holds an on-screen message's drawing state and a type number in public fields, defaulting to
 * half scale, no rotation and white.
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
    public class Message
    {
        public Vector2 position;
        public Vector2 origin = new Vector2(350, 50);

        public float rotation = 0;
        public float scale = 0.5f;
        public Color color = Color.White;

        public int type;

    }
}
