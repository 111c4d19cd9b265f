using System.Reflection;
using System.Runtime.InteropServices;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Xunit;
using Xunit.Abstractions;
using Xunit.Sdk;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Origin.Tests
{
    /// <summary>
    /// Runs the real Game1 on a thread of its own, joined as Program.Main joins it (with the
    /// controller stand-in), and holds it still after every frame so that a test can read and
    /// set its state and press keys between frames. MonoGame can't start a second game in one
    /// process, so all tests share this one, each setting the state it starts from.
    /// </summary>
    public sealed class GameHost
    {
        [DllImport("libSDL2-2.0.so.0")] static extern int SDL_PushEvent(byte[] sdlEvent);

        public static readonly GameHost Shared = new GameHost();

        public Game1 Game { get; private set; }
        readonly SemaphoreSlim toGame = new SemaphoreSlim(0), toTest = new SemaphoreSlim(0);
        Exception failure;
        volatile bool exited;
        public int Frame;

        GameHost()
        {
            var created = new ManualResetEventSlim();
            var thread = new Thread(() =>
            {
                try
                {
                    Game = new Game1();
                    Game.Components.Add(new KeyboardGamePad(Game));
                    Game.Components.Add(new Stepper(this, Game));
                    // Frames run as fast as they can; the game counts frames, not time.
                    Game.IsFixedTimeStep = false;
                    created.Set();
                    Game.Run();
                }
                catch (Exception e) { failure = e; created.Set(); }
                exited = true;
                toTest.Release();
            });
            thread.IsBackground = true;
            thread.Start();
            created.Wait();
            Wait();
        }

        class Stepper : GameComponent
        {
            readonly GameHost host;
            public Stepper(GameHost host, Game game) : base(game) { this.host = host; }
            public override void Update(GameTime gameTime)
            {
                host.Frame++;
                host.toTest.Release();
                host.toGame.Wait();
            }
        }

        void Wait()
        {
            if (!toTest.Wait(TimeSpan.FromSeconds(60)))
                throw new TimeoutException("the game did not finish a frame");
            if (failure != null)
                throw new Exception("the game failed", failure);
        }

        public bool Exited => exited;

        /// <summary>Lets the game run n frames.</summary>
        public void Frames(int n)
        {
            for (int i = 0; i < n && !exited; i++)
            {
                toGame.Release();
                Wait();
            }
        }

        /// <summary>Runs frames until the condition holds; fails after max frames.</summary>
        public void Until(Func<bool> condition, int max = 5000)
        {
            for (int i = 0; !condition(); i++)
            {
                Assert.True(i < max, "condition not reached in " + max + " frames");
                Frames(1);
            }
        }

        /// <summary>Holds keys down for a few frames, then lets them go and waits for the release to reach the game.</summary>
        public void Press(params Keys[] keys) => Hold(4, keys);

        public void Hold(int frames, params Keys[] keys)
        {
            Down(keys);
            Frames(frames);
            Up(keys);
            Frames(4);
        }

        public void Down(params Keys[] keys) { foreach (Keys k in keys) Key(0x300, k); }
        public void Up(params Keys[] keys) { foreach (Keys k in keys) Key(0x301, k); }

        /// <summary>Pushes a key event into SDL's queue, as the window system would.</summary>
        static void Key(int type, Keys key)
        {
            // SDL key codes: letters, Enter and Escape are ASCII; arrows are scan codes | 1 << 30.
            int sym = key switch
            {
                Keys.Enter => 13,
                Keys.Escape => 27,
                Keys.Right => 0x4000004F,
                Keys.Left => 0x40000050,
                Keys.Down => 0x40000051,
                Keys.Up => 0x40000052,
                _ => char.ToLower((char)key),
            };
            byte[] e = new byte[56];
            BitConverter.GetBytes(type).CopyTo(e, 0);
            e[12] = (byte)(type == 0x300 ? 1 : 0);
            BitConverter.GetBytes(sym).CopyTo(e, 20);
            SDL_PushEvent(e);
        }

        public T Get<T>(string field) =>
            (T)typeof(Game1).GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Game);

        public Player Player => Get<Player>("player");

        /// <summary>
        /// Puts the game on a screen with the input cooldown passed, as each test starts from.
        /// </summary>
        public void Start(string gameState, int menu = 1)
        {
            Player p = Player;
            // A win or loss message of an earlier test's game would end this one.
            Get<List<Message>>("myMessageList").Clear();
            p.gamePaused = false;
            p.GameState = gameState;
            p.menu = menu;
            p.padTimer = 1000;
            Frames(3);
        }
    }

    /// <summary>Quit ends the shared game, so it runs last.</summary>
    public class QuitLast : ITestCaseOrderer
    {
        public IEnumerable<T> OrderTestCases<T>(IEnumerable<T> testCases) where T : ITestCase =>
            testCases.OrderBy(t => t.TestMethod.Method.Name == "Quit_ExitsTheGame" ? 1 : 0);
    }
}
