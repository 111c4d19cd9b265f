/*
 * Drawing and motion state for one player projectile. It defaults to white, scale 0.3, speed 5 and
 * a (20, 20) origin, and has no damage or range fields.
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
    public class PlayerBullet
    {
        public Vector2 position;
        public Vector2 origin = new Vector2(20, 20);

        public float rotation;
        public float scale = 0.3f;
        public Color color = Color.White;
        public float speed = 5f;
    }
}
