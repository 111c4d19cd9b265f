/*
 * Plain record for one hostile projectile. Unlike Bullet it defaults to opaque red, speed 15 and
 * damage 20, with the same range of 100 and a distance counter starting at 0.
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
    public class EnemyBullet
    {
        public Vector2 position;
        public Vector2 origin = new Vector2(50, 20);

        public float rotation;
        public float scale = 1f;
        public Color color = new Color(255, 0, 0, 255);
        public float speed = 15f;

        public int damage = 20;

        public int distance = 0;
        public int range = 100;

        public int type = 1;
    }
}
