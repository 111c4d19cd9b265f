/*
 * Game component that rebuilds a 2D view matrix from its position, rotation and scale on every
 * Update. Initialize resets these to zero offset, no rotation, unit scale and speed 2, so values
 * set before Initialize are overwritten. Transform reflects a change only after the next Update.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace Origin
{
    public class Camera2D : GameComponent
    {
        //fields
        Vector2 position;
        float rotation;
        float scale;
        float speed;

        Matrix transform;
        GraphicsDevice graphicsDevice;

        bool manualcamera;

        //properties
        public Matrix Transform
        {
            get { return transform; }
            set { transform = value; }
        }

        public Vector2 Position
        {
            get { return position; }
            set { position = value; }
        }

        public float Rotation
        {
            get { return rotation; }
            set { rotation = value; }
        }

        public float Scale
        {
            get { return scale; }
            set { scale = value; }
        }

        public float Speed
        {
            get { return speed; }
            set { speed = value; }
        }

        public bool ManualCamera
        {
            get { return manualcamera; }
            set { manualcamera = value; }
        }

        //constructor
        public Camera2D(Game game, bool manualcamera)
            : base(game)
        {
            graphicsDevice = game.GraphicsDevice;
            // Speed and this flag are only stored; the matrix built in Update does not use them.
            this.manualcamera = manualcamera;
        }

        //methods
        public override void Initialize()
        {
            position = Vector2.Zero;
            rotation = 0f;
            scale = 1f;
            speed = 2f;

            base.Initialize();
        }

        public override void Update(GameTime gameTime)
        {
            // In row-vector order this scales, then rotates about Z, then shifts to the viewport
            // centre plus position. For example, an 800x600 viewport with position (10, -20) gives
            // a translation of (410, 280). The Z scale is 0, which flattens depth.
            transform = Matrix.CreateScale(new Vector3(scale, scale, 0f)) *
                Matrix.CreateRotationZ(rotation) *
                Matrix.CreateTranslation(
                new Vector3(graphicsDevice.Viewport.Width / 2 + position.X, graphicsDevice.Viewport.Height / 2 + position.Y, 0f));

            base.Update(gameTime);
        }

    }
}
