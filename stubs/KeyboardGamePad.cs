// Stand-in for an Xbox controller on machines that have none: an SDL virtual game controller,
// fed from the keyboard every frame. MonoGame sees it as a real pad, so the game reads it with
// GamePad.GetState like any other. A real controller, where one is plugged in, keeps working.
//   arrow keys -> left thumbstick       A, B, X, Y -> buttons A, B, X, Y
//   Enter -> Start    Escape -> Back    Q, E -> left and right shoulder
//   I, J, K, L -> D-pad up, left, down, right
using System;
using System.Runtime.InteropServices;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;

namespace Origin
{
    public class KeyboardGamePad : GameComponent
    {
        const string SDL = "libSDL2-2.0.so.0";
        [DllImport(SDL)] static extern int SDL_JoystickAttachVirtual(int type, int naxes, int nbuttons, int nhats);
        [DllImport(SDL)] static extern Guid SDL_JoystickGetDeviceGUID(int deviceIndex);
        [DllImport(SDL)] static extern void SDL_JoystickGetGUIDString(Guid guid, byte[] text, int size);
        [DllImport(SDL)] static extern int SDL_GameControllerAddMapping(string mapping);
        [DllImport(SDL)] static extern IntPtr SDL_JoystickOpen(int deviceIndex);
        [DllImport(SDL)] static extern int SDL_JoystickSetVirtualAxis(IntPtr joystick, int axis, short value);
        [DllImport(SDL)] static extern int SDL_JoystickSetVirtualButton(IntPtr joystick, int button, byte value);

        /// <summary>The key for each SDL button index of the mapping below.</summary>
        static readonly Keys?[] buttonKeys =
        {
            Keys.A, Keys.B, Keys.X, Keys.Y, Keys.Escape, null, Keys.Enter, null, null,
            Keys.Q, Keys.E, Keys.I, Keys.K, Keys.J, Keys.L,
        };

        IntPtr joystick;

        public KeyboardGamePad(Game game)
            : base(game)
        {
        }

        public override void Initialize()
        {
            int index = SDL_JoystickAttachVirtual(2, 6, buttonKeys.Length, 0);
            byte[] guid = new byte[33];
            SDL_JoystickGetGUIDString(SDL_JoystickGetDeviceGUID(index), guid, guid.Length);
            SDL_GameControllerAddMapping(System.Text.Encoding.ASCII.GetString(guid, 0, 32) +
                ",Virtual Pad,a:b0,b:b1,x:b2,y:b3,back:b4,guide:b5,start:b6,leftstick:b7,rightstick:b8," +
                "leftshoulder:b9,rightshoulder:b10,dpup:b11,dpdown:b12,dpleft:b13,dpright:b14," +
                "leftx:a0,lefty:a1,rightx:a2,righty:a3,lefttrigger:a4,righttrigger:a5,");
            joystick = SDL_JoystickOpen(index);
            base.Initialize();
        }

        public override void Update(GameTime gameTime)
        {
            KeyboardState keys = Keyboard.GetState();
            for (int i = 0; i < buttonKeys.Length; i++)
                SDL_JoystickSetVirtualButton(joystick, i, (byte)(buttonKeys[i] is Keys key && keys.IsKeyDown(key) ? 1 : 0));
            // SDL's Y axis points down.
            SDL_JoystickSetVirtualAxis(joystick, 0, Axis(keys, Keys.Left, Keys.Right));
            SDL_JoystickSetVirtualAxis(joystick, 1, Axis(keys, Keys.Up, Keys.Down));
            base.Update(gameTime);
        }

        static short Axis(KeyboardState keys, Keys negative, Keys positive)
        {
            if (keys.IsKeyDown(negative) == keys.IsKeyDown(positive))
                return 0;
            return keys.IsKeyDown(negative) ? short.MinValue : short.MaxValue;
        }
    }
}
