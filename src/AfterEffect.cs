/*
 * Holds one after-effect's drawing state as public fields with no behaviour, so its owner moves
 * and advances it directly. Its color starts with an alpha of 100 out of 255.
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
    public class AfterEffect
    {
        public Vector2 position;
        public Vector2 origin;
        public float rotation;
        public float scale;

        public Color color = new Color(255, 255, 255, 100);

        public int type = 1;

        public int frame = 1;
    }
}
