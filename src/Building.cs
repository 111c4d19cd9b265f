/*
 * Stores one building's 3D placement, its owning planet index and per-type state as public fields.
 * Rotation is kept as three separate per-axis angles rather than as a matrix or quaternion.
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
    public class Building
    {
        public Vector3 position;
        public float rotX;
        public float rotY;
        public float rotZ;
        
        public int planetNumber;

        public float scale = 1f;

        public int type;

        public int uniqueNumber;

        public float gunRotation;

        public int housingTimer = 0;
        public int housingThreshold = 100;
        public bool housingLightOn = true;
    }
}
