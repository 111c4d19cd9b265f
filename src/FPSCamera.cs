using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace Origin
{
    /// <summary>
    /// The planet surface camera: a position with a pitch (UpDownRot) and a yaw (LeftRightRot).
    /// The game moves it itself, so the matrices are derived from these values each time they
    /// are read.
    /// </summary>
    public class FPSCamera
    {
        /// <summary>
        /// A field, so that the game can change a single axis in place.
        /// </summary>
        public Vector3 cameraPosition;

        Matrix projectionMatrix;

        public FPSCamera(Viewport viewport)
        {
            // The far plane lies past the 50-unit fog end, so fogged geometry still fades out
            // instead of being cut off.
            projectionMatrix = Matrix.CreatePerspectiveFieldOfView(MathHelper.PiOver4, viewport.AspectRatio, 0.1f, 100f);
        }

        public Vector3 Position
        {
            get { return cameraPosition; }
            set { cameraPosition = value; }
        }

        public float UpDownRot { get; set; }

        public float LeftRightRot { get; set; }

        public Matrix ViewMatrix
        {
            get
            {
                Matrix rotation = Matrix.CreateRotationX(UpDownRot) * Matrix.CreateRotationY(LeftRightRot);
                Vector3 forward = Vector3.Transform(Vector3.Forward, rotation);
                Vector3 up = Vector3.Transform(Vector3.Up, rotation);
                return Matrix.CreateLookAt(cameraPosition, cameraPosition + forward, up);
            }
        }

        public Matrix ProjectionMatrix
        {
            get { return projectionMatrix; }
        }

        /// <summary>
        /// Called every planet view frame. The caller sets the position and the rotations itself,
        /// and ViewMatrix reads them when the frame is drawn, so there is nothing to advance here.
        /// </summary>
        public void Update(MouseState mouseState, KeyboardState keyboardState, GamePadState gamePadState)
        {
        }
    }
}
