/*
 * Sets up the game's window, shared components and every asset it uses, and declares the
 * per-instance state kept for its entities. The constructor creates the graphics device manager
 * and points content loading at the Content folder. Initialize requests a 1280x720 full-screen
 * back buffer, builds both cameras and the bloom component, then hands off to base.Initialize,
 * which in XNA initializes the registered components and then calls LoadContent. LoadContent fills
 * the font, video, song, sound, model and texture fields, some arrays only in part, places the
 * player at (0, 0) and sets audio levels.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace Origin
{
    /// <summary>
    /// This is the main type for your game
    /// </summary>
    public partial class Game1 : Microsoft.Xna.Framework.Game
    {
        /// <summary>
        /// Created in the constructor because XNA needs a GraphicsDeviceManager attached to the
        /// game before the device itself can be created.
        /// </summary>
        GraphicsDeviceManager graphics;
        /// <summary>
        /// Stays null until LoadContent, since a SpriteBatch needs the GraphicsDevice, which does
        /// not exist while the constructor runs.
        /// </summary>
        SpriteBatch spriteBatch;

        /// <summary>
        /// One generator per game instance; the parameterless Random constructor seeds it from the
        /// clock, so sequences differ between runs.
        /// </summary>
        Random randomizer = new Random();
        /// <summary>
        /// Requested back-buffer size in pixels; Initialize copies both values into the device
        /// manager, so changing them changes the full-screen mode asked for.
        /// </summary>
        int screenWidth = 1280;
        int screenHeight = 720;
        /// <summary>
        /// Defaults to the first gamepad slot.
        /// </summary>
        PlayerIndex ControllingPlayer = PlayerIndex.One;
        Camera2D camera;
        /// <summary>
        /// Unlike camera, this is never added to Components, so the game does not update or
        /// initialize it on its own.
        /// </summary>
        FPSCamera fpsCam;
        BloomComponent bloom;

        VideoPlayer videoPlayer;
        Video defenseMatrix, titleLogo;

        /// <summary>
        /// GamePadState is a struct, so before any assignment this holds the default empty state
        /// rather than null.
        /// </summary>
        GamePadState lastPadState;

        SpriteFont spriteFont1, spriteFont2, spriteFont3;
        /// <summary>
        /// Songs are meant for MediaPlayer, which plays one at a time, while SoundEffect assets can
        /// be played repeatedly and overlap.
        /// </summary>
        Song SONGgameplay, SONGwar, SONGbuild;
        SoundEffect FXheavyHit, FXwhoosh, FXbleep,
            FXexplode1, FXexplode2, FXexplode3, FXexplode4,
            FXwarning, FXbuild, FXfire1, FXfire2, FXmenuBeep, FXbullet, FXmissile, FXredAlert,
            SPEECHlost, SPEECHtaken, SPEECHplanetLost, SPEECHfailMission,
            FXlaser, FXconstruct;

        Model MODgunBase, MODgunTop,
            MODmissileBase, MODmissileTop, MODstorage, MODhousing1, MODhousing2, MODresearch, MODmine;
        /// <summary>
        /// Ten slots, but LoadContent fills only index 1; every other entry stays null.
        /// </summary>
        Model[] MODsurface = new Model[10];

        Texture2D TEXtutorial1, TEXtutorial2, TEXtutorial3, TEXtutorial4,
            TEXfailed, TEXcomplete, TEX50, TEX100,
            TEXgunSelect, TEXrocketSelect, TEXhousingSelect, TEXstorageSelect,
            TEXfoodSelect, TEXmineSelect, TEXbulletIcon, TEXrocketIcon,
            TEXbackdrop, TEXcampaign, TEXsandbox, TEXother, TEXquit, TEXstartButton, TEXinstructions, TEXendGame, TXTmanage, TXTpaused,
            TEXsmoke, TEXcursor, TEXgun, TEXmissile, TEXstats,
            TEXfade, TEXfadeH, TEXbar, TEXplanet, TEXclouds, TEXbackground, TEXcircle, TEXtriangle, TEXplayerParticle,
            TEXplayer, TEXcurtain, TEXstar, TEXtarget, TEXorigin;
        /// <summary>
        /// Indexed from 1: LoadContent fills slots 1 to 3, so slot 0 stays null.
        /// </summary>
        private Texture2D[] TEXufo = new Texture2D[4];
        /// <summary>
        /// 101 slots of which LoadContent fills only 60 through 99; slots 0 to 59 and 100 stay
        /// null, so every lookup has to stay inside 60 to 99.
        /// </summary>
        private Texture2D[] TEXcore = new Texture2D[101];
        /// <summary>
        /// 111 slots filled from 10 through 109 by LoadContent; 0 to 9 and 110 remain null.
        /// </summary>
        private Texture2D[] TEXexplode = new Texture2D[111];
        /// <summary>
        /// Slots 1 to 6 hold rock textures; slot 0 is never loaded.
        /// </summary>
        private Texture2D[] TEXasteroid = new Texture2D[7];
        private SoundEffect FXdefeat, FXvictory, SPEECHproduction, SPEECHproductionStart;

        /// <summary>
        /// Each entity type below pairs a single-instance field with a main list and a companion
        /// list of the same element type; every list is built with the game object, so none starts
        /// null.
        /// </summary>
        Shape shape;
        private List<Shape> myShapeList = new List<Shape>();
        private List<Shape> myShapeDeleteList = new List<Shape>();
        Player player;
        PlayerParticle playerParticle;
        private List<PlayerParticle> myPlayerParticleList = new List<PlayerParticle>();
        private List<PlayerParticle> myPlayerParticleDeleteList = new List<PlayerParticle>();
        PlayerBullet playerBullet;
        private List<PlayerBullet> myPlayerBulletList = new List<PlayerBullet>();
        private List<PlayerBullet> myPlayerBulletDeleteList = new List<PlayerBullet>();
        Planet planet;
        private List<Planet> myPlanetList = new List<Planet>();
        private List<Planet> myPlanetDeleteList = new List<Planet>();
        Cloud cloud;
        private List<Cloud> myCloudList = new List<Cloud>();
        private List<Cloud> myCloudDeleteList = new List<Cloud>();
        Star star;
        private List<Star> myStarList = new List<Star>();
        private List<Star> myStarDeleteList = new List<Star>();
        Asteroid asteroid;
        private List<Asteroid> myAsteroidList = new List<Asteroid>();
        private List<Asteroid> myAsteroidDeleteList = new List<Asteroid>();
        /// <summary>
        /// Asteroids are the only type given a third list of this kind.
        /// </summary>
        private List<Asteroid> myAsteroidAddList = new List<Asteroid>();
        Radiation radiation;
        private List<Radiation> myRadiationList = new List<Radiation>();
        private List<Radiation> myRadiationDeleteList = new List<Radiation>();
        Explosion explosion;
        private List<Explosion> myExplosionList = new List<Explosion>();
        private List<Explosion> myExplosionDeleteList = new List<Explosion>();
        Building building;
        private List<Building> myBuildingList = new List<Building>();
        private List<Building> myBuildingDeleteList = new List<Building>();
        Bullet bullet;
        private List<Bullet> myBulletList = new List<Bullet>();
        private List<Bullet> myBulletDeleteList = new List<Bullet>();
        Smoke smoke;
        private List<Smoke> mySmokeList = new List<Smoke>();
        private List<Smoke> mySmokeDeleteList = new List<Smoke>();
        AfterEffect afterEffect;
        private List<AfterEffect> myAfterEffectList = new List<AfterEffect>();
        private List<AfterEffect> myAfterEffectDeleteList = new List<AfterEffect>();
        Ufo ufo;
        private List<Ufo> myUfoList = new List<Ufo>();
        private List<Ufo> myUfoDeleteList = new List<Ufo>();
        Core core;
        private List<Core> myCoreList = new List<Core>();
        private List<Core> myCoreDeleteList = new List<Core>();
        EnemyBullet enemyBullet;
        private List<EnemyBullet> myEnemyBulletList = new List<EnemyBullet>();
        private List<EnemyBullet> myEnemyBulletDeleteList = new List<EnemyBullet>();

        /// <summary>
        /// Holds Planet objects like myPlanetList but is a separate list, so entries added to one
        /// do not appear in the other.
        /// </summary>
        List<Planet> myLevelList = new List<Planet>();

        Message message;
        private List<Message> myMessageList = new List<Message>();
        private List<Message> myMessageDeleteList = new List<Message>();


        /// <summary>
        /// Only builds the device manager, sets the content root and registers gamer services; no
        /// GraphicsDevice exists yet, so anything needing one waits for Initialize or LoadContent.
        /// </summary>
        public Game1()
        {
            graphics = new GraphicsDeviceManager(this);
            // Every asset name in LoadContent is relative to this folder, so "Text\\SpriteFont1"
            // resolves under Content\Text.
            Content.RootDirectory = "Content";

            // Create the Game Services
            this.Components.Add(new GamerServicesComponent(this));
        } 
      

        /// <summary>
        /// Allows the game to perform any initialization it needs to before starting to run.
        /// This is where it can query for any required services and load any non-graphic
        /// related content.  Calling base.Initialize will enumerate through any components
        /// and initialize them as well.
        /// </summary>
        protected override void Initialize()
        {
            // These preferences take effect only when ApplyChanges runs below.
            graphics.PreferredBackBufferWidth = screenWidth;
            graphics.PreferredBackBufferHeight = screenHeight;
            graphics.IsFullScreen = true;
            graphics.ApplyChanges();

            // Built after ApplyChanges, so the viewport it receives matches the resized 1280x720
            // back buffer.
            fpsCam = new FPSCamera(GraphicsDevice.Viewport);

            camera = new Camera2D(this, true);
            // Added before base.Initialize, so the game initializes it there and updates it each
            // frame afterwards.
            Components.Add(camera);

            bloom = new BloomComponent(this);
            // Registered like the 2D camera, so it is initialized by base.Initialize along with
            // it.
            Components.Add(bloom);

            // Reads entry 3 of the preset table directly, so the index has to lie within that
            // table or start-up fails here.
            bloom.Settings = BloomSettings.PresetSettings[3];
            bloom.Visible = true;
            bloom.ShowBuffer = BloomComponent.IntermediateBuffer.FinalResult;

            // Created here, before base.Initialize triggers LoadContent, so it already exists when
            // the Video fields are filled.
            videoPlayer = new VideoPlayer();

            // In XNA this initializes every component added above and then calls LoadContent, so
            // all component registration must come before this line.
            base.Initialize();
        }

        /// <summary>
        /// LoadContent will be called once per game and is the place to load
        /// all of your content.
        /// </summary>
        protected override void LoadContent()
        {

            // Assets loaded through Content are cached by name and owned by that ContentManager,
            // which is why UnloadContent releases nothing one by one.
            spriteFont1 = Content.Load<SpriteFont>("Text\\SpriteFont1");
            spriteFont2 = Content.Load<SpriteFont>("Text\\SpriteFont2");
            spriteFont3 = Content.Load<SpriteFont>("Text\\SpriteFont3");

            // Safe to create here because the GraphicsDevice is ready by the time LoadContent
            // runs.
            spriteBatch = new SpriteBatch(GraphicsDevice);

            defenseMatrix = Content.Load<Video>("Video\\TitleSequence");
            titleLogo = Content.Load<Video>("Video\\TitleLogo");

            // load songs
            SONGgameplay = Content.Load<Song>("Music\\ScienceFiction");
            // Songs are only loaded here; the MediaPlayer settings at the end of this method apply
            // to whichever one is played later.
            SONGbuild = Content.Load<Song>("Music\\MarchForward");
            SONGwar = Content.Load<Song>("Music\\War");
            
            // load sounds
            SPEECHproductionStart = Content.Load<SoundEffect>("Speech\\ProductionRestored");
            SPEECHproduction = Content.Load<SoundEffect>("Speech\\ProductionStopped");
            SPEECHlost = Content.Load<SoundEffect>("Speech\\Lost");
            SPEECHtaken = Content.Load<SoundEffect>("Speech\\Taken");
            SPEECHfailMission = Content.Load<SoundEffect>("Speech\\FailMission");
            SPEECHplanetLost = Content.Load<SoundEffect>("Speech\\LostPlanet");
            
            FXheavyHit = Content.Load<SoundEffect>("Sound\\HeavyHit");
            FXlaser = Content.Load<SoundEffect>("Sound\\Laser");
            FXbullet = Content.Load<SoundEffect>("Sound\\Bullet");
            FXmissile = Content.Load<SoundEffect>("Sound\\Missile");
            FXwhoosh = Content.Load<SoundEffect>("Sound\\Whoosh");
            FXbleep = Content.Load<SoundEffect>("Sound\\Bleep");
            FXexplode1 = Content.Load<SoundEffect>("Sound\\Explosion1");
            FXexplode2 = Content.Load<SoundEffect>("Sound\\Explosion2");
            FXexplode3 = Content.Load<SoundEffect>("Sound\\Explosion3");
            FXexplode4 = Content.Load<SoundEffect>("Sound\\Explosion");
            // Several FX fields load from the Speech folder, so a field's prefix does not tell
            // which folder its asset comes from.
            FXwarning = Content.Load<SoundEffect>("Speech\\Warning");
            FXbuild = Content.Load<SoundEffect>("Speech\\Build");
            FXdefeat = Content.Load<SoundEffect>("Speech\\Defeat");
            FXvictory = Content.Load<SoundEffect>("Speech\\Victory");
            FXfire1 = Content.Load<SoundEffect>("Sound\\Fire1");
            FXfire2 = Content.Load<SoundEffect>("Sound\\Fire2");
            FXmenuBeep = Content.Load<SoundEffect>("Sound\\MenuBeep");
            FXredAlert = Content.Load<SoundEffect>("Sound\\RedAlert");
            FXconstruct = Content.Load<SoundEffect>("Sound\\Construct");

            // load buildings
            MODgunBase = Content.Load<Model>("Models\\GunBase");
            MODmissileBase = Content.Load<Model>("Models\\MissileBase");
            MODgunTop = Content.Load<Model>("Models\\GunTop");
            MODmissileTop = Content.Load<Model>("Models\\MissileTop");
            MODhousing1 = Content.Load<Model>("Models\\Housing1");
            MODhousing2 = Content.Load<Model>("Models\\Housing2");
            MODstorage = Content.Load<Model>("Models\\Storage");
            MODmine = Content.Load<Model>("Models\\Mine");
            MODresearch = Content.Load<Model>("Models\\Research");

            // load surfaces
            MODsurface[1] = Content.Load<Model>("Models\\Surface1");

            // load menu textures
            TEXendGame = Content.Load<Texture2D>("Menu\\EndGame");
            TEXorigin = Content.Load<Texture2D>("Menu\\Origin");
            TEXtutorial1 = Content.Load<Texture2D>("Textures\\Tutorial1");
            TEXtutorial2 = Content.Load<Texture2D>("Textures\\Tutorial2");
            TEXtutorial3 = Content.Load<Texture2D>("Textures\\Tutorial3");
            TEXtutorial4 = Content.Load<Texture2D>("Textures\\Tutorial4");
            TEXfailed = Content.Load<Texture2D>("Textures\\Failed");
            TEXcomplete = Content.Load<Texture2D>("Textures\\Complete");
            TEX50 = Content.Load<Texture2D>("Textures\\50");
            TEX100 = Content.Load<Texture2D>("Textures\\100");
            TEXmineSelect = Content.Load<Texture2D>("Textures\\Mine");
            TEXfoodSelect = Content.Load<Texture2D>("Textures\\Food");
            TEXstorageSelect = Content.Load<Texture2D>("Textures\\Storage");
            TEXhousingSelect = Content.Load<Texture2D>("Textures\\Housing");
            TEXrocketSelect = Content.Load<Texture2D>("Textures\\AAR");
            TEXgunSelect = Content.Load<Texture2D>("Textures\\GunG");

            // load enemy core transition
            for (int i = 60; i < 100; i++)
            {
                // Appends the loop index after "Core00": i = 60 gives "Textures\\Core\\Core0060"
                // and i = 99 gives "Core0099", so 40 frames land in slots 60 to 99, each slot
                // equal to the number in its name.
                TEXcore[i] = Content.Load<Texture2D>("Textures\\Core\\Core00" + i.ToString());
            }

            // load ufos
            TEXufo[1] = Content.Load<Texture2D>("Textures\\UFO\\Ufo1");
            // The slot number matches the digit in each asset name.
            TEXufo[2] = Content.Load<Texture2D>("Textures\\UFO\\Ufo2");
            TEXufo[3] = Content.Load<Texture2D>("Textures\\UFO\\Ufo3");

            TEXbulletIcon = Content.Load<Texture2D>("Textures\\bulletIcon");
            TEXrocketIcon = Content.Load<Texture2D>("Textures\\rocketIcon");
            TEXbackdrop = Content.Load<Texture2D>("Menu\\Background");
            TEXcampaign = Content.Load<Texture2D>("Menu\\CampaignMode");
            TEXsandbox = Content.Load<Texture2D>("Menu\\SandboxMode");
            TEXother = Content.Load<Texture2D>("Menu\\OtherGames");
            TEXquit = Content.Load<Texture2D>("Menu\\Dashboard");
            TEXstartButton = Content.Load<Texture2D>("Menu\\StartButton");
            TEXinstructions = Content.Load<Texture2D>("Menu\\Instructions");
            TEXgun = Content.Load<Texture2D>("Textures\\Laser");
            TEXmissile = Content.Load<Texture2D>("Textures\\Rocket");
            TXTmanage = Content.Load<Texture2D>("Text\\manage");
            TXTpaused = Content.Load<Texture2D>("Text\\paused");
            TEXstats = Content.Load<Texture2D>("Textures\\HUD\\Stats");
            TEXcursor = Content.Load<Texture2D>("Textures\\Cursor");
            TEXcurtain = Content.Load<Texture2D>("Textures\\Curtain");
            TEXbar = Content.Load<Texture2D>("Textures\\HUD\\HealthBar");
            TEXsmoke = Content.Load<Texture2D>("Textures\\Smoke");
            TEXfadeH = Content.Load<Texture2D>("Textures\\HUD\\FadeH");
            TEXfade = Content.Load<Texture2D>("Textures\\HUD\\Fade");
            TEXtarget = Content.Load<Texture2D>("Textures\\HUD\\Target");

            // load explosions
            for (int i = 10; i < 110; i++)
            {
                // Appends the index to "Explosion500" with no padding: i = 10 gives
                // "Explosion50010", i = 99 gives "Explosion50099" and i = 100 gives
                // "Explosion500100", 100 frames in all, each stored at slot i.
                TEXexplode[i] = Content.Load<Texture2D>("Textures\\Explode\\Explosion500"+i.ToString());
            }

            // load asteroids
            TEXasteroid[1] = Content.Load<Texture2D>("Textures\\Scenery\\Rock1");
            // As with the UFOs, each array slot equals the number in the asset name.
            TEXasteroid[2] = Content.Load<Texture2D>("Textures\\Scenery\\Rock2");
            TEXasteroid[3] = Content.Load<Texture2D>("Textures\\Scenery\\Rock3");
            TEXasteroid[4] = Content.Load<Texture2D>("Textures\\Scenery\\Rock4");
            TEXasteroid[5] = Content.Load<Texture2D>("Textures\\Scenery\\Rock5");
            TEXasteroid[6] = Content.Load<Texture2D>("Textures\\Scenery\\Rock6");
            TEXclouds = Content.Load<Texture2D>("Textures\\Scenery\\Clouds");
            TEXplanet = Content.Load<Texture2D>("Textures\\Scenery\\planet");
            TEXstar = Content.Load<Texture2D>("Textures\\Scenery\\Star");
            TEXbackground = Content.Load<Texture2D>("Textures\\Scenery\\Background");
            TEXtriangle = Content.Load<Texture2D>("Textures\\Scenery\\Triangle");
            TEXplayerParticle = Content.Load<Texture2D>("Textures\\Scenery\\Particle");

            // The player is created fresh here and starts at world position (0, 0).
            player = new Player();
            player.position.X = 0;
            player.position.Y = 0;

            // Both volumes use a 0 to 1 scale, so 0.8 means 80 percent of full for music and for
            // every sound effect.
            MediaPlayer.Volume = 0.8f;
            SoundEffect.MasterVolume = 0.8f;
            // Any song later handed to MediaPlayer loops until stopped instead of ending.
            MediaPlayer.IsRepeating = true;
        }

        /// <summary>
        /// UnloadContent will be called once per game and is the place to unload
        /// all content.
        /// </summary>
        protected override void UnloadContent()
        {
        }
    }
}
