/*
 * Carries one projectile's drawing, motion, damage and firing state as public fields with no
 * methods.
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
    public class Bullet
    {
        public Vector2 position;
        public Vector2 origin = new Vector2(50, 20);

        public float rotation;
        public float scale = 1f;
        public Color color = new Color(255, 255, 255, 0);
        public float speed;

        public int damage = 10;

        public int fireTimer = 0;
        public int fireRate = 10;

        public int type;

        /// <summary>
        /// Distance starts at 0 while range is 100, so a fresh bullet begins well inside its range.
        /// </summary>
        public int distance = 0;
        public int range = 100;

        public int uniqueNumber = 0;
    }
}
