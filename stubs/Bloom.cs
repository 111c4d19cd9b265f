// Stand-in for the game's bloom post-process component. The real one was shader based, and
// effects (.fx) can't be compiled on these machines, so this one does the same work with
// SpriteBatch alone: the frame is drawn into a render target, put on the screen as it is, and a
// blurred copy of its bright parts is added on top.
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Origin
{
    public class BloomSettings
    {
        /// <summary>Brightness (0 to 1) that a colour must pass to glow.</summary>
        public readonly float BloomThreshold;
        /// <summary>How many times the bright copy is halved in size; each halving softens it.</summary>
        public readonly int BlurAmount;
        public readonly float BloomIntensity;
        public readonly float BaseIntensity;

        public BloomSettings(float bloomThreshold, int blurAmount, float bloomIntensity, float baseIntensity)
        {
            BloomThreshold = bloomThreshold;
            BlurAmount = blurAmount;
            BloomIntensity = bloomIntensity;
            BaseIntensity = baseIntensity;
        }

        public static BloomSettings[] PresetSettings =
        {
            new BloomSettings(0.3f, 3, 0.8f, 1f),
            new BloomSettings(0.1f, 4, 0.6f, 1f),
            new BloomSettings(0.5f, 2, 1.0f, 1f),
            new BloomSettings(0.25f, 3, 0.5f, 1f),
            new BloomSettings(0f, 4, 0.3f, 1f),
            new BloomSettings(0.4f, 4, 0.7f, 1f),
        };
    }

    public class BloomComponent : DrawableGameComponent
    {
        public enum IntermediateBuffer
        {
            FinalResult,
        }

        public BloomSettings Settings = BloomSettings.PresetSettings[0];
        public IntermediateBuffer ShowBuffer = IntermediateBuffer.FinalResult;

        SpriteBatch spriteBatch;
        Texture2D white;
        RenderTarget2D scene;
        RenderTarget2D[] halves = new RenderTarget2D[4];

        /// <summary>Keeps the colour above the threshold: destination minus source.</summary>
        readonly BlendState subtract = new BlendState
        {
            ColorBlendFunction = BlendFunction.ReverseSubtract,
            ColorSourceBlend = Blend.One,
            ColorDestinationBlend = Blend.One,
            AlphaSourceBlend = Blend.Zero,
            AlphaDestinationBlend = Blend.One,
        };

        public BloomComponent(Game game)
            : base(game)
        {
        }

        protected override void LoadContent()
        {
            spriteBatch = new SpriteBatch(GraphicsDevice);
            white = new Texture2D(GraphicsDevice, 1, 1);
            white.SetData(new[] { Color.White });
            // The game sets its back buffer size once, before content is loaded.
            PresentationParameters pp = GraphicsDevice.PresentationParameters;
            scene = new RenderTarget2D(GraphicsDevice, pp.BackBufferWidth, pp.BackBufferHeight, false,
                pp.BackBufferFormat, DepthFormat.Depth24Stencil8);
            for (int i = 0; i < halves.Length; i++)
                halves[i] = new RenderTarget2D(GraphicsDevice, pp.BackBufferWidth >> (i + 1), pp.BackBufferHeight >> (i + 1));
        }

        /// <summary>
        /// Sends this frame's drawing into the scene target while bloom is on.
        /// </summary>
        public void BeginDraw()
        {
            if (!Visible)
                return;
            GraphicsDevice.SetRenderTarget(scene);
        }

        public override void Draw(GameTime gameTime)
        {
            int levels = MathHelper.Clamp(Settings.BlurAmount, 1, halves.Length);

            // Bright pass into the first half-size target, then halve it again for each blur level.
            GraphicsDevice.SetRenderTarget(halves[0]);
            Draw(scene, halves[0], BlendState.Opaque, Color.White);
            byte threshold = (byte)(MathHelper.Clamp(Settings.BloomThreshold, 0f, 1f) * 255);
            Draw(white, halves[0], subtract, new Color(threshold, threshold, threshold, (byte)0));
            for (int i = 1; i < levels; i++)
            {
                GraphicsDevice.SetRenderTarget(halves[i]);
                Draw(halves[i - 1], halves[i], BlendState.Opaque, Color.White);
            }

            GraphicsDevice.SetRenderTarget(null);
            Draw(scene, null, BlendState.Opaque, Color.White * Settings.BaseIntensity);
            Draw(halves[levels - 1], null, BlendState.Additive, Color.White * Settings.BloomIntensity);
        }

        void Draw(Texture2D source, RenderTarget2D target, BlendState blend, Color tint)
        {
            Rectangle area = target == null ? GraphicsDevice.Viewport.Bounds : target.Bounds;
            spriteBatch.Begin(SpriteSortMode.Immediate, blend, SamplerState.LinearClamp, DepthStencilState.None, RasterizerState.CullNone);
            spriteBatch.Draw(source, area, tint);
            spriteBatch.End();
        }
    }
}
