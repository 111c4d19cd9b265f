/*
 * Holds the game's state as public mutable fields with starting values. These cover screen state,
 * camera, cursor motion, colors, map and building settings, paired timer and threshold counters,
 * menu layout, custom match settings, tutorial counts and feedback effects. There are no methods,
 * so any code holding an instance can read or change every field directly. Nothing here keeps
 * related fields consistent with each other.
 */
using Microsoft.Xna.Framework;

namespace Origin
{
    public class Player
    {
        /// <summary>
        /// Starts as null because it has no initializer; GameState below begins at "TitleLogo".
        /// </summary>
        public string lastGameState;
        public string GameState = "TitleLogo";

        // CAMERA

            public Vector2 cameraPosition;
            /// <summary>
            /// Starts at zero on both axes, the same value as Vector2.Zero.
            /// </summary>
            public Vector2 cameraShake = new Vector2(0,0);

        // CURSOR
            
            public Vector2 position;
            /// <summary>
            /// position, origin and speed have no initializers, so each starts as a zero vector;
            /// rotation also starts at 0.
            /// </summary>
            public Vector2 origin;
            public float scale = 1;
            public float rotation;
            public Color color = Color.White;
            public Vector2 speed;
            public float maxSpeed = 8f;
            public float agility = 0.2f;
            public float size = 0.3f;

        // CURTAIN DROP
            public Color cursorColor = new Color(255, 255, 255, 255);

            /// <summary>
            /// Opaque black with alpha 255, while cursorColor above is opaque white with alpha 255.
            /// </summary>
            public Color curtainColor = new Color (0,0,0,255);

        // GAME MAP

            public int mapSize = 2000;

            public int numberOfPlanets=20;

            public int currentPlanet=0;

            public int currentBuildingType = 1;

            /// <summary>
            /// Unlike the neighbouring building fields, this has no initializer and starts at 0
            /// until assigned.
            /// </summary>
            public int currentBuildingCost;

            public Color currentPlanetColor = Color.White;

            public int date = 2090;

            /// <summary>
            /// Each timer here starts at 0 beside its threshold: 300 for production, 350 for space
            /// and 700 for planet. The class itself never advances or compares them.
            /// </summary>
            public int productionTimer = 0;
            public int productionThreshold = 300;

            public int spaceTimer = 0;
            public int spaceThreshold = 350;

            public int planetTimer = 0;
            public int planetThreshold = 700;

        // STAR NAVIGATION

            public bool showStatus = false;

            /// <summary>
            /// Alpha is 0, so this color used as-is is fully transparent, unlike the opaque white
            /// colors elsewhere.
            /// </summary>
            public Color statusColor = new Color(255, 255, 255, 0);


            public Vector2 starMapCamera=new Vector2(0,0);

            public bool starMapActive = false;

            public Color backgroundColor = Color.DarkRed;
            /// <summary>
            /// Starts equal to backgroundColor, both DarkRed; assigning one field does not change
            /// the other.
            /// </summary>
            public Color defaultbackgroundColor = Color.DarkRed;
            public int orbitModifiedMessageTimer=0;
            public int orbitModifiedMessageThreshold=1000;
            public bool managePlanetMessage=false;
            public int managePlanetTimer=0;
            public int managePlanetThreshold=50;

            public bool gamePaused=false;

            public int builderrorTimer = 0;
            public int builderrorThreshold = 10;
            public bool canBuild = true;

            public int padTimer = 0;
            public int padThreshold = 25;

        // PLAYER UI
            public int totalResources;
            public int totalPopulation;
            public int totalFood;
            public int totalGunTowers;
            public int totalMissileTowers;

        //ASTEROIDS


            public int asteroidMax;
            /// <summary>
            /// Like asteroidMax above and the ufo fields below, this starts at 0 because no
            /// starting value is given.
            /// </summary>
            public int asteroidMin;
            public int asteroidSpawn;
            public int ufoMax;
            public int ufoMin;
            public int ufoSpawn;

        // MENU VARIABLES

            public int menuItem = 1;
            public int menu = 1;

            /// <summary>
            /// The five positions share x = 150 and step y by 50, from 150 to 350; all five items
            /// start white at scale 0.8.
            /// </summary>
            public Vector2 menuItem1Position = new Vector2(150,150);
            public Vector2 menuItem2Position = new Vector2(150,200);
            public Vector2 menuItem3Position = new Vector2(150,250);
            public Vector2 menuItem4Position = new Vector2(150,300);
            public Vector2 menuItem5Position = new Vector2(150,350);

            public Color menuItem1Color = Color.White;
            public Color menuItem2Color = Color.White;
            public Color menuItem3Color = Color.White;
            public Color menuItem4Color = Color.White;
            public Color menuItem5Color = Color.White;

            public float menuItem1Scale = .8f;
            public float menuItem2Scale = .8f;
            public float menuItem3Scale = .8f;
            public float menuItem4Scale = .8f;
            public float menuItem5Scale = .8f;


            /// <summary>
            /// The third menu has eight color fields, three more than the five positions and scales
            /// above.
            /// </summary>
            public Color menu3Item1Color = Color.White;
            public Color menu3Item2Color = Color.White;
            public Color menu3Item3Color = Color.White;
            public Color menu3Item4Color = Color.White;
            public Color menu3Item5Color = Color.White;
            public Color menu3Item6Color = Color.White;
            public Color menu3Item7Color = Color.White;
            public Color menu3Item8Color = Color.White;
            public int sandboxMenu = 1;

            public Vector2 menu2CameraPosition = new Vector2(0,0);

        // GAME MODES

            public string GameType;
            /// <summary>
            /// GameType above has no initializer and starts as null, while level starts at 1.
            /// </summary>
            public int level = 1;

        // CUSTOM WINLOSE CONDITIONS

            public int starQuantity = 1;
            public int planetQuantity = 4;
            public int startingResources = 1000;
            public int asteroidAggression = 3;
            public int enemyAggression = 3;
            public int backColor = 1;

            public bool recheckCores = false;
            public bool war= false;

            /// <summary>
            /// winloseCondition and startingPlanets start at 0 explicitly; losePlanetCondition gets
            /// 0 only as the int default.
            /// </summary>
            public int winloseCondition=0;

            public int startingPlanets=0;

            public bool losePlanetWarning = false;

            public int losePlanetCondition;



        // TUTORIAL

            public int tutorialScreen = 1;
            public int populationTarget = 0;
            public int mineQuantity = 0;

            public int enemiesDestroyed = 0;
            public int asteroidsDestroyed = 0;

        // JUICE EFFECTS
        
            public int afterEffectTimer = 0;
            /// <summary>
            /// Pairs with afterEffectTimer, which starts at 0; the three vibration fields below
            /// also start at 0.
            /// </summary>
            public int afterEffectThreshold = 12;

            public int vibrationDuration = 0;
            public float vibrationLeft = 0;
            public float vibrationRight = 0;

            public Color levelColor = new Color(255,255,255,255);

        // DRAW DISTANCE
            public int drawDistance = 780;

        // NEBULA
            
            public int starThreshold = 4;
            /// <summary>
            /// Starts at 0 beside starThreshold of 4.
            /// </summary>
            public int starTimer=0;

    }
}
