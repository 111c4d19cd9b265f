// Stand-in for XNA's video playback (Video and VideoPlayer), which MonoGame's DesktopGL build
// does not implement. It reads what the content build writes for a clip (its size and length)
// and plays it in time, but every frame it hands out is blank: the clips are blank placeholders.
// Declared in namespace Origin so that the game's Video and VideoPlayer resolve to these.
using System;
using System.Diagnostics;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Media;

namespace Origin
{
    public class Video
    {
        public int Width { get; internal set; }
        public int Height { get; internal set; }
        public TimeSpan Duration { get; internal set; }
        internal GraphicsDevice GraphicsDevice;
        internal Texture2D Frame;
    }

    /// <summary>
    /// Takes the place of MonoGame's video reader, which throws on this platform. The XNB holds
    /// the clip's file name, length in ms, width, height, frame rate and soundtrack type.
    /// </summary>
    class VideoReader : ContentTypeReader<Video>
    {
        protected override Video Read(ContentReader input, Video existingInstance)
        {
            input.ReadObject<string>();
            Video video = new Video();
            video.Duration = TimeSpan.FromMilliseconds(input.ReadObject<int>());
            video.Width = input.ReadObject<int>();
            video.Height = input.ReadObject<int>();
            input.ReadObject<float>();
            input.ReadObject<int>();
            var graphics = (IGraphicsDeviceService)input.ContentManager.ServiceProvider.GetService(typeof(IGraphicsDeviceService));
            video.GraphicsDevice = graphics.GraphicsDevice;
            return video;
        }
    }

    public class VideoPlayer
    {
        public VideoPlayer()
        {
            // Game.Dispose clears the registered readers, so each game's player registers again.
            ContentTypeReaderManager.AddTypeCreator("Microsoft.Xna.Framework.Content.VideoReader", () => new VideoReader());
        }

        Video video;
        readonly Stopwatch clock = new Stopwatch();

        /// <summary>Starts the video, or goes on with it when it is the one already playing or paused.</summary>
        public void Play(Video video)
        {
            if (video != this.video || State == MediaState.Stopped)
            {
                this.video = video;
                clock.Reset();
            }
            clock.Start();
        }

        public void Pause()
        {
            clock.Stop();
        }

        public MediaState State
        {
            get
            {
                if (video == null || clock.Elapsed >= video.Duration)
                    return MediaState.Stopped;
                return clock.IsRunning ? MediaState.Playing : MediaState.Paused;
            }
        }

        /// <summary>The current frame, blank, at the video's size.</summary>
        public Texture2D GetTexture()
        {
            if (video.Frame == null)
            {
                video.Frame = new Texture2D(video.GraphicsDevice, video.Width, video.Height);
                Color[] black = new Color[video.Width * video.Height];
                Array.Fill(black, Color.Black);
                video.Frame.SetData(black);
            }
            return video.Frame;
        }
    }
}
