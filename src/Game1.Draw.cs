/*
 * Renders one frame by branching on the string player.GameState, and inside the main menu on
 * player.menu, so at most one screen block paints over the black clear. Each screen is built from
 * SpriteBatch Begin/End passes in Immediate mode: screen-space passes for backdrops, fades and
 * text, passes under camera.Transform for objects placed in world coordinates, and Additive passes
 * for glowing particles. The planet surface also draws 3D models through DrawModel and
 * DrawAlphaModel. After the state block, overlays follow in a fixed order: curtain, level banner,
 * pause screen, trial notice, then base.Draw.
 */
#region Using Statements
using System;
using System.IO.IsolatedStorage;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

#endregion

namespace Origin
{
    /// <summary>
    /// This is the main type for your game
    /// </summary>
    public partial class Game1 : Microsoft.Xna.Framework.Game
    {

        /// <summary>
        /// Called once per frame by the XNA game loop. It reads the player object and the entity
        /// lists filled elsewhere in this partial class and issues draw calls for them. Because
        /// every SpriteBatch pass below uses SpriteSortMode.Immediate, sprites appear in exactly
        /// the order they are called, so later calls in this method paint over earlier ones.
        /// </summary>
        protected override void Draw(GameTime gameTime)
        {
            #region PlantBloom

            // Runs before the clear and before any other drawing, so everything drawn later in the
            // frame is issued after the bloom object has begun its frame. Moving this call below
            // any drawing would leave that drawing outside whatever BeginDraw sets up.
            bloom.BeginDraw();

            #endregion

            #region ClearScreen

            // Black is what shows through wherever a screen draws nothing, for example on the
            // title screen when the video is not in the Playing state, or on a tutorial screen
            // whose number is outside 1 to 4.
            GraphicsDevice.Clear(Color.Black);

            #endregion

            #region Level

            // Shared loop index for the gun and missile icon rows drawn above each planet in the
            // space view. It is declared once at method scope and reused by both loops, so each
            // loop must reset it in its own initializer.
            int counter;

            #endregion

            #region EndGame

            // Each screen test below is an independent if rather than an else-if chain. Since
            // GameState holds a single string, only one of them can match in a frame; an unknown
            // state string matches none and leaves only the black clear and the overlays near the
            // end.
            if (player.GameState == "EndGame")
            {
                #region MainMenuDraw

                //starts a drawing sequence of sprites and sets their defaults
                this.spriteBatch.Begin(SpriteSortMode.Immediate, BlendState.NonPremultiplied);

                //adds a sprite to the SpriteBatch to be drawn. the texture, the rectangle, and the tint color.
                this.spriteBatch.Draw(TEXbackdrop, new Rectangle(0, 0, screenWidth, screenHeight), Color.White);

                // Drawn after the backdrop with a white tint, so it covers the whole screen in its
                // original colours, and any transparent areas in it let the backdrop show through.
                this.spriteBatch.Draw(TEXendGame, new Rectangle(0, 0, screenWidth, screenHeight), Color.White);

                //ends a sequence of SpriteBatch transactions to display.
                this.spriteBatch.End();

                #endregion
            }

            #endregion

            #region StartScreen

            // The start screen layers a full-screen backdrop, then the logo and start button at
            // fixed pixel positions that do not scale with screenWidth or screenHeight.
            if (player.GameState == "StartScreen")
            {
                #region MainMenuDraw

                //starts a drawing sequence of sprites and sets their defaults
                this.spriteBatch.Begin(SpriteSortMode.Immediate, BlendState.NonPremultiplied);

                //adds a sprite to the SpriteBatch to be drawn. the texture, the rectangle, and the tint color.
                this.spriteBatch.Draw(TEXbackdrop, new Rectangle(0, 0, screenWidth, screenHeight), Color.White);

                // Alpha 200 out of 255 under the NonPremultiplied blend makes the logo about 78
                // percent opaque, so a little of the backdrop shows through it. The same tint is
                // used for the start button below.
                this.spriteBatch.Draw(TEXorigin, new Vector2(300, 250), new Color(255, 255, 255, 200));

                // Positioned by its top-left corner at (420, 550), because this Draw overload uses
                // no origin.
                this.spriteBatch.Draw(TEXstartButton, new Vector2(420, 550), new Color(255, 255, 255, 200));

                //ends a sequence of SpriteBatch transactions to display.
                this.spriteBatch.End();

                #endregion
            }

            #endregion

            #region TitleLogo

            // The title screen shows only the current video frame. The Begin/End pair still runs
            // when the video is stopped or paused, in which case the screen stays at the black
            // clear.
            if (player.GameState == "TitleLogo")
            {
                #region MainMenuDraw

                //starts a drawing sequence of sprites and sets their defaults
                this.spriteBatch.Begin(SpriteSortMode.Immediate, BlendState.NonPremultiplied);

                // GetTexture is only called while the player reports Playing, so no frame is
                // requested from a stopped or paused video.
                if (videoPlayer.State == MediaState.Playing)
                {
                    // The frame is stretched to the full screen rectangle, whatever the video's
                    // own resolution is.
                    spriteBatch.Draw(videoPlayer.GetTexture(),
                        new Rectangle(0, 0, screenWidth, screenHeight),
                        Color.White);
                }

                //ends a sequence of SpriteBatch transactions to display.
                this.spriteBatch.End();

                #endregion
            }

            #endregion

            #region OtherGames

            // The screen that promotes another game layers a backdrop, a darkening curtain, an
            // inset video and a shadowed caption.
            if (player.GameState == "OtherGames")
            {
                #region MainMenuDraw

                //starts a drawing sequence of sprites and sets their defaults
                this.spriteBatch.Begin(SpriteSortMode.Immediate, BlendState.NonPremultiplied);

                //adds a sprite to the SpriteBatch to be drawn. the texture, the rectangle, and the tint color.
                this.spriteBatch.Draw(TEXbackdrop, new Rectangle(0, 0, screenWidth, screenHeight), Color.White);

                // The curtain texture is tinted black at alpha 100, so it darkens the backdrop by
                // roughly 40 percent before the video is drawn over it.
                this.spriteBatch.Draw(TEXcurtain, new Rectangle(0, 0, screenWidth, screenHeight), new Color(0, 0, 0, 100));

                // As on the title screen, the video frame is drawn only while the player reports
                // Playing; otherwise the darkened backdrop stays visible in its place.
                if (videoPlayer.State == MediaState.Playing)
                {
                    // Inset by 300 px on the left and right and 150 px at the top and bottom. On a
                    // 1280 by 720 screen, for example, the rectangle is (300, 150) with size 680
                    // by 420.
                    spriteBatch.Draw(videoPlayer.GetTexture(),
                        new Rectangle(300, 150, screenWidth - 600, screenHeight - 300),
                        Color.White);
                }

                // The black copy sits 2 px right and down from the white copy drawn next; drawing
                // it first gives the white text a drop shadow. Swapping the two calls would put
                // the shadow on top.
                this.spriteBatch.DrawString(this.spriteFont3, "DEFENSE MATRIX: Available ONLY on XBOX Live Indie Games!", new Vector2(332, 102), Color.Black);

                // The white copy at (330, 100) lands over the shadow drawn just before.
                this.spriteBatch.DrawString(this.spriteFont3, "DEFENSE MATRIX: Available ONLY on XBOX Live Indie Games!", new Vector2(330, 100), Color.White);

                //ends a sequence of SpriteBatch transactions to display.
                this.spriteBatch.End();

                #endregion
            }

            #endregion

            #region MainMenu

            // The main menu has three sub-screens chosen by player.menu: 1 is the item list, 2 is
            // level selection and 3 is galaxy setup. Any other value draws nothing here.
            if (player.GameState == "MainMenu")
            {
                #region Menu1

                // The item list draws five menu textures whose position, tint and scale come from
                // player.menuItem1 to menuItem5 fields, so highlighting and animation are driven
                // entirely by values set outside this method.
                if (player.menu == 1)
                {
                    #region MainMenuDraw

                    //starts a drawing sequence of sprites and sets their defaults
                    this.spriteBatch.Begin(SpriteSortMode.Immediate, BlendState.NonPremultiplied);

                    // The backdrop goes first so every menu item lands on top of it.
                    this.spriteBatch.Draw(TEXbackdrop, new Rectangle(0, 0, screenWidth, screenHeight), Color.White);

                    // In trial mode the first item is tinted red instead of its normal colour. The
                    // two lines are exclusive because they test opposite values of
                    // Guide.IsTrialMode, so exactly one copy is drawn.
                    if (Guide.IsTrialMode) this.spriteBatch.Draw(TEXcampaign, player.menuItem1Position, null, Color.Red, 0, new Vector2(0.0f, TEXcampaign.Height / 2), player.menuItem1Scale, SpriteEffects.None, 0f);

                    // The origin (0, Height / 2) anchors each item at its left edge and vertical
                    // middle. The menuItem position therefore marks the left end of a centred row,
                    // and scaling grows the texture to the right and equally up and down.
                    if (!Guide.IsTrialMode) this.spriteBatch.Draw(TEXcampaign, player.menuItem1Position, null, player.menuItem1Color, 0, new Vector2(0.0f, TEXcampaign.Height / 2), player.menuItem1Scale, SpriteEffects.None, 0f);

                    // The same left-middle anchoring applies to items 2 to 5, which keeps them
                    // aligned on their positions as their scales change.
                    this.spriteBatch.Draw(TEXsandbox, player.menuItem2Position, null, player.menuItem2Color, 0, new Vector2(0.0f, TEXsandbox.Height / 2), player.menuItem2Scale, SpriteEffects.None, 0f);

                    // Draws the third menu texture with the item 3 position, colour and scale from
                    // the player object.
                    this.spriteBatch.Draw(TEXinstructions, player.menuItem3Position, null, player.menuItem3Color, 0, new Vector2(0.0f, TEXinstructions.Height / 2), player.menuItem3Scale, SpriteEffects.None, 0f);

                    // Draws the fourth menu texture with the item 4 position, colour and scale.
                    this.spriteBatch.Draw(TEXother, player.menuItem4Position, null, player.menuItem4Color, 0, new Vector2(0.0f, TEXother.Height / 2), player.menuItem4Scale, SpriteEffects.None, 0f);

                    //adds a sprite to the SpriteBatch to be drawn. the texture, the rectangle, and the tint color.
                    this.spriteBatch.Draw(TEXquit, player.menuItem5Position, null, player.menuItem5Color, 0, new Vector2(0.0f, TEXquit.Height / 2), player.menuItem5Scale, SpriteEffects.None, 0f);

                    //ends a sequence of SpriteBatch transactions to display.
                    this.spriteBatch.End();

                    #endregion
                }

                #endregion

                #region Menu2

                // Level selection is drawn in three passes: a screen-space background, world-space
                // planets, shapes and clouds under the camera, and a screen-space foreground with
                // fades and labels.
                if (player.menu == 2)
                {
                    #region BackgroundDraw

                    //starts a drawing sequence of sprites and sets their defaults
                    this.spriteBatch.Begin(SpriteSortMode.Immediate, BlendState.NonPremultiplied);

                    //draws the background
                    spriteBatch.Draw(TEXbackground, new Rectangle(0, 0, screenWidth, screenHeight), player.backgroundColor);

                    //ends a sequence of SpriteBatch transactions to display.
                    this.spriteBatch.End();

                    #endregion

                    #region ItemDraw

                    //starts a drawing sequence of sprites and sets their defaults - SpriteBatch
                    this.spriteBatch.Begin(SpriteSortMode.Immediate, BlendState.NonPremultiplied, null, null, null, null, camera.Transform);

                    // Each entry in myLevelList is drawn as a planet in world space with a "LEVEL
                    // n" label. Because this pass uses camera.Transform, moving the camera scrolls
                    // the planets and their labels together.
                    foreach (Planet planet in myLevelList)
                    {
                        // The planet's own origin, rotation and scale are used, so its position
                        // marks the point given by that origin rather than the texture's top-left
                        // corner.
                        this.spriteBatch.Draw(TEXplanet, planet.position, null, planet.color, planet.rotation, planet.origin, planet.scale, SpriteEffects.None, 0f);

                        // The label is placed 45 units left of and 100 units above the planet
                        // position in world space. For a planet at (600, 400) the text starts at
                        // (555, 300) before the camera transform is applied.
                        this.spriteBatch.DrawString(this.spriteFont3, "LEVEL " + planet.serial, new Vector2(planet.position.X - 45, planet.position.Y - 100), Color.White);
                    }

                    //ends a sequence of SpriteBatch transactions to display.
                    this.spriteBatch.End();

                    //starts a drawing sequence of sprites and sets their defaults - SpriteBatch
                    this.spriteBatch.Begin(SpriteSortMode.Immediate, BlendState.Additive, null, null, null, null, camera.Transform);

                    // Shapes are drawn with Additive blending, so overlapping particles add their
                    // colours and brighten, and black pixels add nothing.
                    foreach (Shape shape in myShapeList)
                    {
                        // Only shapes closer to the player than player.drawDistance are drawn. A
                        // shape exactly at that distance is skipped, because the test is a strict
                        // less-than.
                        if ((Vector2.Distance(player.position, shape.position) < player.drawDistance))
                        {
                            this.spriteBatch.Draw(TEXplayerParticle, shape.position, null, shape.color, shape.rotation, shape.origin, shape.scale, SpriteEffects.None, 0f);
                        }
                    }

                    // Clouds share the additive pass but have no distance test, so every cloud in
                    // the list is drawn each frame.
                    foreach (Cloud cloud in myCloudList)
                    {
                        this.spriteBatch.Draw(TEXclouds, cloud.position, null, cloud.color, cloud.rotation, cloud.origin, cloud.scale, SpriteEffects.None, 0f);
                    }

                    //ends a sequence of SpriteBatch transactions to display.
                    this.spriteBatch.End();

                    #endregion

                    #region ForegroundDraw

                    //starts a drawing sequence of sprites and sets their defaults
                    this.spriteBatch.Begin(SpriteSortMode.Immediate, BlendState.NonPremultiplied);

                    // Both fade textures are laid over the whole screen at alpha 150, about 59
                    // percent opacity, above the world content and below the text drawn next.
                    this.spriteBatch.Draw(TEXfade, new Rectangle(0, 0, screenWidth, screenHeight), new Color(255, 255, 255, 150));
                    // Draws the second fade layer at the same strength over the first.
                    this.spriteBatch.Draw(TEXfadeH, new Rectangle(0, 0, screenWidth, screenHeight), new Color(255, 255, 255, 150));

                    //draws the menu options
                    this.spriteBatch.DrawString(this.spriteFont2, "<                                            >", new Vector2(screenWidth / 2 - 188, screenHeight / 2), Color.White);

                    //draws the menu options
                    this.spriteBatch.DrawString(this.spriteFont2, "CHOOSE A LEVEL", new Vector2(512, 132), Color.Black);

                    //draws the menu options
                    this.spriteBatch.DrawString(this.spriteFont2, "CHOOSE A LEVEL", new Vector2(510, 130), Color.White);

                    //ends a sequence of SpriteBatch transactions to display.
                    this.spriteBatch.End();

                    #endregion
                }

                #endregion

                #region Menu3

                // Galaxy setup shows one label column at x 200 and one value column at x 500, with
                // rows 40 px apart from y 250 to 490, and a START GAME line at the bottom. Row
                // colours come from player.menu3Item1Color to menu3Item8Color.
                if (player.menu == 3)
                {
                    #region BackgroundDraw

                    //starts a drawing sequence of sprites and sets their defaults
                    this.spriteBatch.Begin(SpriteSortMode.Immediate, BlendState.NonPremultiplied);

                    //draws the background
                    spriteBatch.Draw(TEXbackground, new Rectangle(0, 0, screenWidth, screenHeight), player.defaultbackgroundColor);

                    //ends a sequence of SpriteBatch transactions to display.
                    this.spriteBatch.End();

                    #endregion

                    #region ItemDraw

                    //starts a drawing sequence of sprites and sets their defaults - SpriteBatch
                    this.spriteBatch.Begin(SpriteSortMode.Immediate, BlendState.Additive, null, null, null, null, camera.Transform);

                    // Unlike level selection, every shape here is drawn with no distance test,
                    // over the default background colour rather than player.backgroundColor.
                    foreach (Shape shape in myShapeList)
                    {
                        this.spriteBatch.Draw(TEXplayerParticle, shape.position, null, shape.color, shape.rotation, shape.origin, shape.scale, SpriteEffects.None, 0f);
                    }

                    // Clouds are also drawn without a distance test, in the same additive pass.
                    foreach (Cloud cloud in myCloudList)
                    {
                        this.spriteBatch.Draw(TEXclouds, cloud.position, null, cloud.color, cloud.rotation, cloud.origin, cloud.scale, SpriteEffects.None, 0f);
                    }

                    //ends a sequence of SpriteBatch transactions to display.
                    this.spriteBatch.End();

                    #endregion

                    #region ForegroundDraw

                    //starts a drawing sequence of sprites and sets their defaults
                    this.spriteBatch.Begin(SpriteSortMode.Immediate, BlendState.NonPremultiplied);

                    // The same pair of fade layers as on the level screen, at alpha 150 each,
                    // drawn before the text so the text stays fully visible.
                    this.spriteBatch.Draw(TEXfade, new Rectangle(0, 0, screenWidth, screenHeight), new Color(255, 255, 255, 150));
                    // Draws the second fade layer at the same strength.
                    this.spriteBatch.Draw(TEXfadeH, new Rectangle(0, 0, screenWidth, screenHeight), new Color(255, 255, 255, 150));

                    //draws the menu options
                    this.spriteBatch.DrawString(this.spriteFont2, "CREATE A GALAXY", new Vector2(507, 132), Color.Black);

                    //draws the menu options
                    this.spriteBatch.DrawString(this.spriteFont2, "CREATE A GALAXY", new Vector2(505, 130), Color.White);

                    //draws the menu options
                    if (Guide.IsTrialMode)
                    this.spriteBatch.DrawString(this.spriteFont3, "Map Size", new Vector2(200, 250), Color.Red);

                    //draws the menu options
                    if (!Guide.IsTrialMode)
                    this.spriteBatch.DrawString(this.spriteFont3, "Map Size", new Vector2(200, 250), player.menu3Item1Color);

                    //draws the menu options
                    if (Guide.IsTrialMode)
                    this.spriteBatch.DrawString(this.spriteFont3, "Number Of Stars", new Vector2(200, 290), Color.Red);

                    //draws the menu options
                    if (!Guide.IsTrialMode)
                    this.spriteBatch.DrawString(this.spriteFont3, "Number Of Stars", new Vector2(200, 290), player.menu3Item2Color);

                    //draws the menu options
                    if (Guide.IsTrialMode)
                    this.spriteBatch.DrawString(this.spriteFont3, "Number Of Planets", new Vector2(200, 330), Color.Red);

                    //draws the menu options
                    if (!Guide.IsTrialMode)
                    this.spriteBatch.DrawString(this.spriteFont3, "Number Of Planets", new Vector2(200, 330), player.menu3Item3Color);

                    //draws the menu options
                    if (Guide.IsTrialMode)
                    this.spriteBatch.DrawString(this.spriteFont3, "Asteroid Quantity", new Vector2(200, 370), Color.Red);

                    //draws the menu options
                    if (!Guide.IsTrialMode)
                    this.spriteBatch.DrawString(this.spriteFont3, "Asteroid Quantity", new Vector2(200, 370), player.menu3Item4Color);

                    //draws the menu options
                    if (Guide.IsTrialMode)
                    this.spriteBatch.DrawString(this.spriteFont3, "Enemy Aggression", new Vector2(200, 410), Color.Red);

                    //draws the menu options
                    if (!Guide.IsTrialMode)
                    this.spriteBatch.DrawString(this.spriteFont3, "Enemy Aggression", new Vector2(200, 410), player.menu3Item5Color);

                    //draws the menu options
                    if (Guide.IsTrialMode)
                    this.spriteBatch.DrawString(this.spriteFont3, "Starting Resources", new Vector2(200, 450), Color.Red);

                    //draws the menu options
                    if (!Guide.IsTrialMode)
                    this.spriteBatch.DrawString(this.spriteFont3, "Starting Resources", new Vector2(200, 450), player.menu3Item6Color);

                    //draws the menu options
                    this.spriteBatch.DrawString(this.spriteFont3, "Solar System Color", new Vector2(200, 490), player.menu3Item7Color);

                    //draws the menu options
                    this.spriteBatch.DrawString(this.spriteFont3, ": " + player.mapSize + " x " + player.mapSize, new Vector2(500, 250), player.menu3Item1Color);

                    //draws the menu options
                    this.spriteBatch.DrawString(this.spriteFont3, ": " + player.starQuantity, new Vector2(500, 290), player.menu3Item2Color);

                    //draws the menu options
                    this.spriteBatch.DrawString(this.spriteFont3, ": " + player.planetQuantity, new Vector2(500, 330), player.menu3Item3Color);

                    // The asteroid setting is shown as text: values 1 to 6 map to the six phrases
                    // below. Any other value matches none of the tests, so the value cell is left
                    // empty while the label still shows.
                    if (player.asteroidAggression == 1)
                        this.spriteBatch.DrawString(this.spriteFont3, ": Few and Far Between", new Vector2(500, 370), player.menu3Item4Color);

                    // Value 2 of the asteroid setting.
                    if (player.asteroidAggression == 2)
                        this.spriteBatch.DrawString(this.spriteFont3, ": Sparse", new Vector2(500, 370), player.menu3Item4Color);

                    // Value 3 of the asteroid setting.
                    if (player.asteroidAggression == 3)
                        this.spriteBatch.DrawString(this.spriteFont3, ": Occasional", new Vector2(500, 370), player.menu3Item4Color);

                    // Value 4 of the asteroid setting.
                    if (player.asteroidAggression == 4)
                        this.spriteBatch.DrawString(this.spriteFont3, ": Regular", new Vector2(500, 370), player.menu3Item4Color);

                    // Value 5 of the asteroid setting.
                    if (player.asteroidAggression == 5)
                        this.spriteBatch.DrawString(this.spriteFont3, ": Frequent", new Vector2(500, 370), player.menu3Item4Color);

                    // Value 6, the highest asteroid setting.
                    if (player.asteroidAggression == 6)
                        this.spriteBatch.DrawString(this.spriteFont3, ": You will die!", new Vector2(500, 370), player.menu3Item4Color);

                    // Enemy aggression uses the same scheme as the asteroid row: 1 to 6 each
                    // choose one phrase on the y 410 row, and out-of-range values show nothing.
                    if (player.enemyAggression == 1)
                        this.spriteBatch.DrawString(this.spriteFont3, ": There are aliens?", new Vector2(500, 410), player.menu3Item5Color);

                    // Value 2 of the enemy setting.
                    if (player.enemyAggression == 2)
                        this.spriteBatch.DrawString(this.spriteFont3, ": Occasional sightings", new Vector2(500, 410), player.menu3Item5Color);

                    // Value 3 of the enemy setting.
                    if (player.enemyAggression == 3)
                        this.spriteBatch.DrawString(this.spriteFont3, ": Occasional visits", new Vector2(500, 410), player.menu3Item5Color);

                    // Value 4 of the enemy setting.
                    if (player.enemyAggression == 4)
                        this.spriteBatch.DrawString(this.spriteFont3, ": They want to be your friend", new Vector2(500, 410), player.menu3Item5Color);

                    // Value 5 of the enemy setting.
                    if (player.enemyAggression == 5)
                        this.spriteBatch.DrawString(this.spriteFont3, ": They won't take no for an answer", new Vector2(500, 410), player.menu3Item5Color);

                    // Value 6, the highest enemy setting.
                    if (player.enemyAggression == 6)
                        this.spriteBatch.DrawString(this.spriteFont3, ": You will die!", new Vector2(500, 410), player.menu3Item5Color);

                    //draws the menu options
                    this.spriteBatch.DrawString(this.spriteFont3, ": " + player.startingResources, new Vector2(500, 450), player.menu3Item6Color);

                    // The solar system colour index is shown by name: 1 to 10 each map to one
                    // colour word on the y 490 row. Any other index leaves the value cell blank.
                    if (player.backColor == 1)
                        this.spriteBatch.DrawString(this.spriteFont3, ": Red", new Vector2(500, 490), player.menu3Item7Color);

                    // Index 2 of the colour setting.
                    if (player.backColor == 2)
                        this.spriteBatch.DrawString(this.spriteFont3, ": Blue", new Vector2(500, 490), player.menu3Item7Color);

                    // Index 3 of the colour setting.
                    if (player.backColor == 3)
                        this.spriteBatch.DrawString(this.spriteFont3, ": Green", new Vector2(500, 490), player.menu3Item7Color);

                    // Index 4 of the colour setting.
                    if (player.backColor == 4)
                        this.spriteBatch.DrawString(this.spriteFont3, ": Orange", new Vector2(500, 490), player.menu3Item7Color);

                    // Index 5 of the colour setting.
                    if (player.backColor == 5)
                        this.spriteBatch.DrawString(this.spriteFont3, ": Yellow", new Vector2(500, 490), player.menu3Item7Color);

                    // Index 6 of the colour setting.
                    if (player.backColor == 6)
                        this.spriteBatch.DrawString(this.spriteFont3, ": Violet", new Vector2(500, 490), player.menu3Item7Color);

                    // Index 7 of the colour setting.
                    if (player.backColor == 7)
                        this.spriteBatch.DrawString(this.spriteFont3, ": Cornflower", new Vector2(500, 490), player.menu3Item7Color);

                    // Index 8 of the colour setting.
                    if (player.backColor == 8)
                        this.spriteBatch.DrawString(this.spriteFont3, ": Lavender", new Vector2(500, 490), player.menu3Item7Color);

                    // Index 9 of the colour setting.
                    if (player.backColor == 9)
                        this.spriteBatch.DrawString(this.spriteFont3, ": Gold", new Vector2(500, 490), player.menu3Item7Color);

                    // Index 10, the last named colour.
                    if (player.backColor == 10)
                        this.spriteBatch.DrawString(this.spriteFont3, ": Black", new Vector2(500, 490), player.menu3Item7Color);

                    //draws the menu options
                    this.spriteBatch.DrawString(this.spriteFont2, "START GAME", new Vector2(547, 552), Color.Black);

                    //draws the menu options
                    this.spriteBatch.DrawString(this.spriteFont2, "START GAME", new Vector2(545, 550), player.menu3Item8Color);

                    //ends a sequence of SpriteBatch transactions to display.
                    this.spriteBatch.End();

                    #endregion
                }

                #endregion
            }

            #endregion

            #region Statistics

            // The results screen reuses the menu backdrop layers, then shows the outcome, five
            // totals and one action line that depends on GameType.
            if (player.GameState == "Statistics")
            {
                #region BackgroundDraw

                //starts a drawing sequence of sprites and sets their defaults
                this.spriteBatch.Begin(SpriteSortMode.Immediate, BlendState.NonPremultiplied);

                //draws the background
                spriteBatch.Draw(TEXbackground, new Rectangle(0, 0, screenWidth, screenHeight), player.defaultbackgroundColor);

                //ends a sequence of SpriteBatch transactions to display.
                this.spriteBatch.End();

                #endregion

                #region ItemDraw

                //starts a drawing sequence of sprites and sets their defaults - SpriteBatch
                this.spriteBatch.Begin(SpriteSortMode.Immediate, BlendState.Additive, null, null, null, null, camera.Transform);

                // Every shape is drawn additively with no distance filter, as on the galaxy setup
                // screen.
                foreach (Shape shape in myShapeList)
                {
                    this.spriteBatch.Draw(TEXplayerParticle, shape.position, null, shape.color, shape.rotation, shape.origin, shape.scale, SpriteEffects.None, 0f);
                }

                // Clouds share the additive pass, again with no distance filter.
                foreach (Cloud cloud in myCloudList)
                {
                    this.spriteBatch.Draw(TEXclouds, cloud.position, null, cloud.color, cloud.rotation, cloud.origin, cloud.scale, SpriteEffects.None, 0f);
                }

                //ends a sequence of SpriteBatch transactions to display.
                this.spriteBatch.End();

                #endregion

                #region ForegroundDraw

                //starts a drawing sequence of sprites and sets their defaults
                this.spriteBatch.Begin(SpriteSortMode.Immediate, BlendState.NonPremultiplied);

                // Full-screen fade at alpha 150, drawn beneath the results text.
                this.spriteBatch.Draw(TEXfade, new Rectangle(0, 0, screenWidth, screenHeight), new Color(255, 255, 255, 150));
                // Second fade layer at the same strength.
                this.spriteBatch.Draw(TEXfadeH, new Rectangle(0, 0, screenWidth, screenHeight), new Color(255, 255, 255, 150));

                //draws the menu options
                this.spriteBatch.DrawString(this.spriteFont2, "STATISTICS", new Vector2(557, 132), Color.Black);

                //draws the menu options
                this.spriteBatch.DrawString(this.spriteFont2, "STATISTICS", new Vector2(555, 130), Color.White);

                // A winloseCondition of 1 shows the success line and 2 the failure line. Any other
                // value shows neither, and also suppresses the campaign buttons further down.
                if (player.winloseCondition == 1)
                {
                    this.spriteBatch.DrawString(this.spriteFont3, "Mission Complete!", new Vector2(470, 250), Color.White);
                }

                // Value 2 selects the failure line at the same position.
                if (player.winloseCondition == 2)
                {
                    this.spriteBatch.DrawString(this.spriteFont3, "Mission Failed!", new Vector2(470, 250), Color.White);
                }

                // Grey labels at x 470 pair with white values at x 740, on rows 40 px apart from
                // 330 to 490.
                this.spriteBatch.DrawString(this.spriteFont3, "Total Resources", new Vector2(470, 330), Color.Gray);
                // Label for the building count row.
                this.spriteBatch.DrawString(this.spriteFont3, "Total Buildings", new Vector2(470, 370), Color.Gray);
                // Label for the population row.
                this.spriteBatch.DrawString(this.spriteFont3, "Total Population", new Vector2(470, 410), Color.Gray);
                // Label for the enemies destroyed row.
                this.spriteBatch.DrawString(this.spriteFont3, "Enemies Destroyed", new Vector2(470, 450), Color.Gray);
                // Label for the asteroids destroyed row.
                this.spriteBatch.DrawString(this.spriteFont3, "Asteroids Destroyed", new Vector2(470, 490), Color.Gray);

                // Each value line is ": " joined to the number, so the total appears with its
                // colon directly after the label column.
                this.spriteBatch.DrawString(this.spriteFont3, ": " + player.totalResources, new Vector2(740, 330), Color.White);
                // The building total is the count of myBuildingList across all planets, not a
                // stored counter, so it always matches the list at the moment of drawing.
                this.spriteBatch.DrawString(this.spriteFont3, ": " + myBuildingList.Count, new Vector2(740, 370), Color.White);
                // Population total as kept on the player object.
                this.spriteBatch.DrawString(this.spriteFont3, ": " + player.totalPopulation, new Vector2(740, 410), Color.White);              
                // Enemies destroyed, as kept on the player object.
                this.spriteBatch.DrawString(this.spriteFont3, ": " + player.enemiesDestroyed, new Vector2(740, 450), Color.White);
                // Asteroids destroyed, as kept on the player object.
                this.spriteBatch.DrawString(this.spriteFont3, ": " + player.asteroidsDestroyed, new Vector2(740, 490), Color.White);

                // In a campaign the bottom line offers either the next level after a win or a
                // retry after a loss, each with a 2 px black shadow. A GameType other than
                // Campaign or Sandbox shows no action line.
                if (player.GameType == "Campaign")
                {
                    // Win case: NEXT LEVEL, with its shadow drawn first.
                    if (player.winloseCondition == 1)
                    {
                        //draws the menu options
                        this.spriteBatch.DrawString(this.spriteFont2, "NEXT LEVEL", new Vector2(547, 552), Color.Black);

                        //draws the menu options
                        this.spriteBatch.DrawString(this.spriteFont2, "NEXT LEVEL", new Vector2(545, 550), Color.Orange);
                    }

                    // Loss case: RETRY LEVEL starts 10 px further left than NEXT LEVEL to allow
                    // for its longer text.
                    if (player.winloseCondition == 2)
                    {
                        //draws the menu options
                        this.spriteBatch.DrawString(this.spriteFont2, "RETRY LEVEL", new Vector2(537, 552), Color.Black);

                        //draws the menu options
                        this.spriteBatch.DrawString(this.spriteFont2, "RETRY LEVEL", new Vector2(535, 550), Color.Orange);
                    }
                }

                // Sandbox games always return to the menu, whatever the outcome; the longer text
                // starts at x 495.
                if (player.GameType == "Sandbox")
                {
                    //draws the menu options
                    this.spriteBatch.DrawString(this.spriteFont2, "RETURN TO MENU", new Vector2(497, 552), Color.Black);

                    //draws the menu options
                    this.spriteBatch.DrawString(this.spriteFont2, "RETURN TO MENU", new Vector2(495, 550), Color.Orange);
                }

                //ends a sequence of SpriteBatch transactions to display.
                this.spriteBatch.End();

                #endregion
            }

            #endregion

            #region Tutorial

            // Tutorial pages 1 to 4 each fill the whole screen with their own texture. Any other
            // page number leaves only the black clear inside this pass.
            if (player.GameState == "Tutorial")
            {
                #region MainMenuDraw

                //starts a drawing sequence of sprites and sets their defaults
                this.spriteBatch.Begin(SpriteSortMode.Immediate, BlendState.NonPremultiplied);

                //adds a sprite to the SpriteBatch to be drawn. the texture, the rectangle, and the tint color.
                if (player.tutorialScreen == 1) this.spriteBatch.Draw(TEXtutorial1, new Rectangle(0, 0, screenWidth, screenHeight), Color.White);
                // Page 2 of the tutorial.
                if (player.tutorialScreen == 2) this.spriteBatch.Draw(TEXtutorial2, new Rectangle(0, 0, screenWidth, screenHeight), Color.White);
                // Page 3 of the tutorial.
                if (player.tutorialScreen == 3) this.spriteBatch.Draw(TEXtutorial3, new Rectangle(0, 0, screenWidth, screenHeight), Color.White);
                // Page 4 of the tutorial.
                if (player.tutorialScreen == 4) this.spriteBatch.Draw(TEXtutorial4, new Rectangle(0, 0, screenWidth, screenHeight), Color.White);
                // The End call closes the pass opened above, whichever page was drawn.
                this.spriteBatch.End();

                #endregion
            }

            #endregion

            #region PlanetView

            // The planet surface view draws 3D models first (the surface, nearby buildings and
            // either a placement preview or the crosshair), then a screen-space HUD with the stats
            // panel, the building card, the date, the curtain and message banners.
            if (player.GameState == "PlanetView")
            {
                #region Surface

                // The surface model at index 1 of MODsurface is drawn at the origin with no
                // rotation and scale 1.5, before any building, so it serves as the base layer of
                // the scene.
                this.DrawModel(MODsurface[1], new Vector3(0, 0, 0), 0f, 0f, 0f, 1.5f);

                #endregion

                #region Buildings

                // Buildings on other planets are skipped. Only those whose planetNumber matches
                // player.currentPlanet are considered.
                foreach (Building building in myBuildingList)
                {
                    if (building.planetNumber == player.currentPlanet)
                    {
                        // The distance is measured on the ground plane only, X and Z, ignoring
                        // height. For a building at (5, 0, 9) and the camera at (0, y, 0) it is
                        // about 10.3, under 12, so the building is drawn; one at (9, 0, 9) is
                        // about 12.7 and is culled.
                        if (Vector2.Distance(new Vector2(building.position.X, building.position.Z), new Vector2(fpsCam.cameraPosition.X, fpsCam.cameraPosition.Z)) < 12)
                        {
                            // Type 1 draws the mine model at the building's own scale.
                            if (building.type == 1)
                            {
                                this.DrawModel(MODmine, building.position, 0f, 0f, 0f, building.scale);
                            }

                            // Type 2 switches model on the housingLightOn flag. The two tests are
                            // opposite, so exactly one housing model is drawn.
                            if (building.type == 2)
                            {
                                if (building.housingLightOn == true)
                                {
                                    this.DrawModel(MODhousing1, building.position, 0f, 0f, 0f, building.scale);
                                }
                                if (building.housingLightOn == false)
                                {
                                    this.DrawModel(MODhousing2, building.position, 0f, 0f, 0f, building.scale);
                                }
                            }

                            // Type 3 draws the storage model at the building's own scale.
                            if (building.type == 3)
                            {
                                this.DrawModel(MODstorage, building.position, 0f, 0f, 0f, building.scale);
                            }

                            // Type 4 is a two-part turret at a fixed scale of 0.3. The base has no
                            // rotation, and the top turns about the vertical axis by
                            // building.gunRotation, which is passed as the second of the three
                            // rotation arguments.
                            if (building.type == 4)
                            {
                                this.DrawModel(MODgunBase, building.position, 0f, 0f, 0f, 0.3f);
                                this.DrawModel(MODgunTop, building.position, 0f, building.gunRotation, 0f, 0.3f);
                            }

                            // Type 5 follows the same two-part pattern as type 4, using the
                            // missile models and the same gunRotation field.
                            if (building.type == 5)
                            {
                                this.DrawModel(MODmissileBase, building.position, 0f, 0f, 0f, 0.3f);
                                this.DrawModel(MODmissileTop, building.position, 0f, building.gunRotation, 0f, 0.3f);
                            }

                            // Type 6 draws the research model at the building's own scale;
                            // building types outside 1 to 6 draw nothing.
                            if (building.type == 6)
                            {
                                this.DrawModel(MODresearch, building.position, 0f, 0f, 0f, building.scale);
                            }
                        }
                    }
                }

                #endregion

                #region BuildingPlacement

                // A translucent preview appears only when building is allowed, the player can
                // afford currentBuildingCost, and the HUD is shown. If any of the three fails, the
                // else branch may show the crosshair instead.
                if ((player.canBuild == true) && (player.totalResources >= player.currentBuildingCost) && (player.showStatus == true))
                {
                    // Each preview sits at the camera's X, height 0.1, and 3.5 units toward
                    // negative Z from the camera. The camera's heading is not used, so the offset
                    // is always along the world Z axis.
                    if (player.currentBuildingType == 1)
                    {
                        this.DrawAlphaModel(MODmine, new Vector3(fpsCam.cameraPosition.X, 0.1f, fpsCam.cameraPosition.Z - 3.5f), 0, 0f, 0f, 1f);
                    }

                    // The housing preview always uses the second housing model.
                    if (player.currentBuildingType == 2)
                    {
                        this.DrawAlphaModel(MODhousing2, new Vector3(fpsCam.cameraPosition.X, 0.1f, fpsCam.cameraPosition.Z - 3.5f), 0, 0f, 0f, 1f);
                    }

                    // Storage preview at scale 1, like the mine.
                    if (player.currentBuildingType == 3)
                    {
                        this.DrawAlphaModel(MODstorage, new Vector3(fpsCam.cameraPosition.X, 0.1f, fpsCam.cameraPosition.Z - 3.5f), 0, 0f, 0f, 1f);
                    }

                    // Both turret parts are previewed at 0.3, the same scale used for placed
                    // turrets, so the preview matches the final size; the top is drawn unrotated.
                    if (player.currentBuildingType == 4)
                    {
                        this.DrawAlphaModel(MODgunBase, new Vector3(fpsCam.cameraPosition.X, 0.1f, fpsCam.cameraPosition.Z - 3.5f), 0, 0f, 0f, 0.3f);
                        this.DrawAlphaModel(MODgunTop, new Vector3(fpsCam.cameraPosition.X, 0.1f, fpsCam.cameraPosition.Z - 3.5f), 0, 0f, 0f, 0.3f);
                    }

                    // Missile tower preview, built from the same two-part pattern at scale 0.3.
                    if (player.currentBuildingType == 5)
                    {
                        this.DrawAlphaModel(MODmissileBase, new Vector3(fpsCam.cameraPosition.X, 0.1f, fpsCam.cameraPosition.Z - 3.5f), 0, 0f, 0f, 0.3f);
                        this.DrawAlphaModel(MODmissileTop, new Vector3(fpsCam.cameraPosition.X, 0.1f, fpsCam.cameraPosition.Z - 3.5f), 0, 0f, 0f, 0.3f);
                    }

                    // Research building preview at scale 1.
                    if (player.currentBuildingType == 6)
                    {
                        this.DrawAlphaModel(MODresearch, new Vector3(fpsCam.cameraPosition.X, 0.1f, fpsCam.cameraPosition.Z - 3.5f), 0, 0f, 0f, 1f);
                    }
                }
                else
                {
                    #region CenterCrosshair

                    // The crosshair needs the game running and the HUD shown. With showStatus
                    // false, neither the preview nor the crosshair is drawn.
                    if ((player.gamePaused == false) && (player.showStatus == true))
                    {
                        //starts a drawing sequence of sprites and sets their defaults
                        this.spriteBatch.Begin(SpriteSortMode.Immediate, BlendState.NonPremultiplied);

                        //adds a sprite to the SpriteBatch to be drawn. the texture, the rectangle, and the tint color.
                        this.spriteBatch.Draw(TEXcursor, new Vector2(screenWidth / 2, screenHeight / 2), null, new Color((int)player.cursorColor.R, (int)player.cursorColor.G, (int)player.cursorColor.B, (int)player.statusColor.A), 0f, new Vector2(50, 50), 1f, SpriteEffects.None, 0f);

                        //ends a sequence of SpriteBatch transactions to display.
                        this.spriteBatch.End();
                    }

                    #endregion
                }

                #endregion

                #region Statistics

                //starts a drawing sequence of sprites and sets their defaults
                this.spriteBatch.Begin(SpriteSortMode.Immediate, BlendState.NonPremultiplied);

                // The fade texture is drawn over the 3D scene at full alpha with a light grey
                // tint, before the stats panel.
                this.spriteBatch.Draw(TEXfade, new Rectangle(0, 0, screenWidth, screenHeight), new Color(200, 200, 200, 255));

                // A black panel 400 px wide down the left edge, 5 px taller than the screen. Its
                // alpha follows statusColor.A, so it fades in and out with the rest of the HUD.
                this.spriteBatch.Draw(TEXstats, new Rectangle(0, 0, 400, screenHeight + 5), new Color(0, 0, 0, (int)player.statusColor.A));

                // The loop finds the planet whose serial matches player.currentPlanet and writes
                // only that planet's rows. If no planet matches, the panel shows no numbers; if
                // two match, their text is drawn over each other.
                foreach (Planet planet in myPlanetList)
                {
                    if (player.currentPlanet == planet.serial)
                    {
                        // The Resources label turns red when the global total is below the
                        // selected building's cost, and cornflower blue (100, 149, 237) when the
                        // player can afford it.
                        if (player.totalResources < player.currentBuildingCost)
                        {
                            this.spriteBatch.DrawString(this.spriteFont3, "Resources", new Vector2(100, 100), new Color(255, 0, 0, (int)player.statusColor.A));
                        }
                        else
                        {
                            this.spriteBatch.DrawString(this.spriteFont3, "Resources", new Vector2(100, 100), new Color(100, 149, 237, (int)player.statusColor.A));
                        }

                        // The output label is always white; only its value comes from the planet.
                        this.spriteBatch.DrawString(this.spriteFont3, "   Output", new Vector2(100, 130), new Color(255, 255, 255, (int)player.statusColor.A));

                        // Population is blue only when it is above zero and below foodoutput. For
                        // example, 40 people with output 50 is blue, while 0 people, or 50 with
                        // output 50, is red.
                        if ((planet.population > 0) && (planet.population < planet.foodoutput))
                        {
                            this.spriteBatch.DrawString(this.spriteFont3, "Population", new Vector2(100, 180), new Color(100, 149, 237, (int)player.statusColor.A));
                        }
                        else
                        {
                            this.spriteBatch.DrawString(this.spriteFont3, "Population", new Vector2(100, 180), new Color(255, 0, 0, (int)player.statusColor.A));
                        }

                        // Housing is blue while maxPopulation is above population, and red when
                        // they are equal or population is higher.
                        if (planet.maxPopulation > planet.population)
                        {
                            this.spriteBatch.DrawString(this.spriteFont3, "   Housing", new Vector2(100, 210), new Color(100, 149, 237, (int)player.statusColor.A));
                        }
                        else
                        {
                            this.spriteBatch.DrawString(this.spriteFont3, "   Housing", new Vector2(100, 210), new Color(255, 0, 0, (int)player.statusColor.A));
                        }

                        // Food is blue when the stored food exceeds usage, and red at equality or
                        // below.
                        if (planet.food > planet.foodusage)
                        {
                            this.spriteBatch.DrawString(this.spriteFont3, "Food", new Vector2(100, 260), new Color(100, 149, 237, (int)player.statusColor.A));
                        }
                        else
                        {
                            this.spriteBatch.DrawString(this.spriteFont3, "Food", new Vector2(100, 260), new Color(255, 0, 0, (int)player.statusColor.A));
                        }

                        // Food output is blue when it exceeds usage, and red at equality or below.
                        if (planet.foodoutput > planet.foodusage)
                        {
                            this.spriteBatch.DrawString(this.spriteFont3, "   Output", new Vector2(100, 290), new Color(100, 149, 237, (int)player.statusColor.A));
                        }
                        else
                        {
                            this.spriteBatch.DrawString(this.spriteFont3, "   Output", new Vector2(100, 290), new Color(255, 0, 0, (int)player.statusColor.A));
                        }

                        // The consumption test is inverted, so this row is red when usage is
                        // higher than output and blue otherwise, equality included.
                        if (planet.foodusage > planet.foodoutput)
                        {
                            this.spriteBatch.DrawString(this.spriteFont3, "   Consumption", new Vector2(100, 320), new Color(255, 0, 0, (int)player.statusColor.A));
                        }
                        else
                        {
                            this.spriteBatch.DrawString(this.spriteFont3, "   Consumption", new Vector2(100, 320), new Color(100, 149, 237, (int)player.statusColor.A));
                        }

                        // Storage is blue while maxFood is above the stored food, and red once
                        // storage is full or exceeded.
                        if (planet.maxFood > planet.food)
                        {
                            this.spriteBatch.DrawString(this.spriteFont3, "   Storage", new Vector2(100, 350), new Color(100, 149, 237, (int)player.statusColor.A));
                        }
                        else
                        {
                            this.spriteBatch.DrawString(this.spriteFont3, "   Storage", new Vector2(100, 350), new Color(255, 0, 0, (int)player.statusColor.A));
                        }

                        // Tower labels are always white; their counts come from gunTowers and
                        // missileTowers below.
                        this.spriteBatch.DrawString(this.spriteFont3, "Orbital Guns", new Vector2(100, 400), new Color(255, 255, 255, (int)player.statusColor.A));

                        this.spriteBatch.DrawString(this.spriteFont3, "Orbital Missiles", new Vector2(100, 430), new Color(255, 255, 255, (int)player.statusColor.A));

                        // The first value column at x 250 shows the player's total resources. The
                        // rows below show the matched planet's fields, each aligned with the label
                        // on the same y.
                        this.spriteBatch.DrawString(this.spriteFont3, ": " + player.totalResources, new Vector2(250, 100), new Color(255, 255, 255, (int)player.statusColor.A));

                        // The trailing empty string only ends the concatenation; the text is ": "
                        // followed by the number.
                        this.spriteBatch.DrawString(this.spriteFont3, ": " + planet.resources + "", new Vector2(250, 130), new Color(255, 255, 255, (int)player.statusColor.A));

                        // Population count of the matched planet.
                        this.spriteBatch.DrawString(this.spriteFont3, ": " + planet.population + "", new Vector2(250, 180), new Color(255, 255, 255, (int)player.statusColor.A));

                        // Housing capacity of the matched planet.
                        this.spriteBatch.DrawString(this.spriteFont3, ": " + planet.maxPopulation + "", new Vector2(250, 210), new Color(255, 255, 255, (int)player.statusColor.A));

                        // Stored food of the matched planet.
                        this.spriteBatch.DrawString(this.spriteFont3, ": " + planet.food + "", new Vector2(250, 260), new Color(255, 255, 255, (int)player.statusColor.A));

                        // Food output of the matched planet.
                        this.spriteBatch.DrawString(this.spriteFont3, ": " + planet.foodoutput + "", new Vector2(250, 290), new Color(255, 255, 255, (int)player.statusColor.A));

                        // Food usage of the matched planet.
                        this.spriteBatch.DrawString(this.spriteFont3, ": " + planet.foodusage + "", new Vector2(250, 320), new Color(255, 255, 255, (int)player.statusColor.A));

                        // Food storage capacity of the matched planet.
                        this.spriteBatch.DrawString(this.spriteFont3, ": " + planet.maxFood + "", new Vector2(250, 350), new Color(255, 255, 255, (int)player.statusColor.A));

                        // Gun tower count of the matched planet.
                        this.spriteBatch.DrawString(this.spriteFont3, ": " + planet.gunTowers + "", new Vector2(250, 400), new Color(255, 255, 255, (int)player.statusColor.A));

                        // Missile tower count of the matched planet.
                        this.spriteBatch.DrawString(this.spriteFont3, ": " + planet.missileTowers + "", new Vector2(250, 430), new Color(255, 255, 255, (int)player.statusColor.A));
                    }
                }

                // The selected building type picks a 200 by 200 card at (100, 450) and a cost line
                // with a 2 px black shadow, all faded with statusColor.A. Types outside 1 to 6
                // show no card.
                if (player.currentBuildingType == 1)
                {
                    // Card image for the mine.
                    this.spriteBatch.Draw(TEXmineSelect, new Rectangle(100, 450, 200, 200), new Color(255, 255, 255, (int)player.statusColor.A));
                    // Shadow copy, 2 px right and down of the orange text drawn next.
                    this.spriteBatch.DrawString(this.spriteFont3, "Mine : " + player.currentBuildingCost, new Vector2(142, 602), new Color(0, 0, 0, (int)player.statusColor.A));
                    // The orange text over the shadow.
                    this.spriteBatch.DrawString(this.spriteFont3, "Mine : " + player.currentBuildingCost, new Vector2(140, 600), new Color(255, 150, 0, (int)player.statusColor.A));
                }

                if (player.currentBuildingType == 2)
                {
                    // Card image for crew housing.
                    this.spriteBatch.Draw(TEXhousingSelect, new Rectangle(100, 450, 200, 200), new Color(255, 255, 255, (int)player.statusColor.A));
                    // Longer labels start further left: x 110 here against 140 for the mine line.
                    this.spriteBatch.DrawString(this.spriteFont3, "Crew Housing : " + player.currentBuildingCost, new Vector2(112, 602), new Color(0, 0, 0, (int)player.statusColor.A));
                    // The orange copy over the shadow.
                    this.spriteBatch.DrawString(this.spriteFont3, "Crew Housing : " + player.currentBuildingCost, new Vector2(110, 600), new Color(255, 150, 0, (int)player.statusColor.A));
                }

                if (player.currentBuildingType == 3)
                {
                    // Card image for food storage.
                    this.spriteBatch.Draw(TEXstorageSelect, new Rectangle(100, 450, 200, 200), new Color(255, 255, 255, (int)player.statusColor.A));
                    // Shadow copy of the cost line.
                    this.spriteBatch.DrawString(this.spriteFont3, "Food Storage : " + player.currentBuildingCost, new Vector2(112, 602), new Color(0, 0, 0, (int)player.statusColor.A));
                    // Orange copy of the cost line.
                    this.spriteBatch.DrawString(this.spriteFont3, "Food Storage : " + player.currentBuildingCost, new Vector2(110, 600), new Color(255, 150, 0, (int)player.statusColor.A));
                }

                if (player.currentBuildingType == 4)
                {
                    // Card image for the orbital gun.
                    this.spriteBatch.Draw(TEXgunSelect, new Rectangle(100, 450, 200, 200), new Color(255, 255, 255, (int)player.statusColor.A));
                    // Shadow copy of the cost line.
                    this.spriteBatch.DrawString(this.spriteFont3, "Orbital Gun : " + player.currentBuildingCost, new Vector2(122, 602), new Color(0, 0, 0, (int)player.statusColor.A));
                    // Orange copy of the cost line.
                    this.spriteBatch.DrawString(this.spriteFont3, "Orbital Gun : " + player.currentBuildingCost, new Vector2(120, 600), new Color(255, 150, 0, (int)player.statusColor.A));
                }

                if (player.currentBuildingType == 5)
                {
                    // Card image for the orbital missile.
                    this.spriteBatch.Draw(TEXrocketSelect, new Rectangle(100, 450, 200, 200), new Color(255, 255, 255, (int)player.statusColor.A));
                    // Shadow copy of the cost line.
                    this.spriteBatch.DrawString(this.spriteFont3, "Orbital Missile : " + player.currentBuildingCost, new Vector2(112, 602), new Color(0, 0, 0, (int)player.statusColor.A));
                    // Orange copy of the cost line.
                    this.spriteBatch.DrawString(this.spriteFont3, "Orbital Missile : " + player.currentBuildingCost, new Vector2(110, 600), new Color(255, 150, 0, (int)player.statusColor.A));
                }

                // Type 6 pairs the food card with its own label, while the 3D scene above draws
                // the research model for the same type.
                if (player.currentBuildingType == 6)
                {
                    // Card image for type 6.
                    this.spriteBatch.Draw(TEXfoodSelect, new Rectangle(100, 450, 200, 200), new Color(255, 255, 255, (int)player.statusColor.A));
                    // Shadow copy of the cost line.
                    this.spriteBatch.DrawString(this.spriteFont3, "Food Production : " + player.currentBuildingCost, new Vector2(102, 602), new Color(0, 0, 0, (int)player.statusColor.A));
                    // Orange copy of the cost line.
                    this.spriteBatch.DrawString(this.spriteFont3, "Food Production : " + player.currentBuildingCost, new Vector2(100, 600), new Color(255, 150, 0, (int)player.statusColor.A));
                }

                // The date on this screen sits at (1000, 550) with no alpha fade, unlike the
                // fading date in the space view.
                this.spriteBatch.DrawString(this.spriteFont3, player.date + " AD", new Vector2(1002, 552), Color.Black);

                // White copy of the date over its shadow.
                this.spriteBatch.DrawString(this.spriteFont3, player.date + " AD", new Vector2(1000, 550), Color.White);

                // Drawn inside this pass, after the HUD and before the message banners, so the
                // banners stay above this layer of the curtain.
                this.spriteBatch.Draw(TEXcurtain, new Rectangle(0, 0, screenWidth, screenHeight), player.curtainColor);

                // Only message types 1 and 2 are drawn here, in screen space. Types 3 and 4 are
                // drawn only in the space view, under the camera transform.
                foreach (Message message in myMessageList)
                {
                    // Type 1 uses the completion texture.
                    if (message.type == 1)
                        this.spriteBatch.Draw(TEXcomplete, message.position, null, message.color, message.rotation, message.origin, message.scale, SpriteEffects.None, 0f);

                    // Type 2 uses the failure texture.
                    if (message.type == 2)
                        this.spriteBatch.Draw(TEXfailed, message.position, null, message.color, message.rotation, message.origin, message.scale, SpriteEffects.None, 0f);
                }

                //ends a sequence of SpriteBatch transactions to display.
                this.spriteBatch.End();

                #endregion
            }

            #endregion

            #region SpaceView

            // The space view draws in four passes: a tinted screen background, world-space sprites
            // with normal blending, world-space additive effects, and world-space status bars,
            // followed by a screen-space UI pass.
            if (player.GameState == "SpaceView")
            {
                #region BackgroundDraw

                //starts a drawing sequence of sprites and sets their defaults
                this.spriteBatch.Begin(SpriteSortMode.Immediate, BlendState.NonPremultiplied);

                //draws the background
                spriteBatch.Draw(TEXbackground, new Rectangle(0, 0, screenWidth, screenHeight), player.backgroundColor);

                //ends a sequence of SpriteBatch transactions to display.
                this.spriteBatch.End();

                #endregion

                #region ItemDraw

                //starts a drawing sequence of sprites and sets their defaults - SpriteBatch
                this.spriteBatch.Begin(SpriteSortMode.Immediate, BlendState.NonPremultiplied, null, null, null, null, camera.Transform);

                //Draw Stars
                foreach (Star star in myStarList)
                {
                    // Each star is layered four times with the same RGB: a solid core at scale
                    // 0.35, then wider halos at 1, 1.5 and 2.5 with alpha 100, 50 and 50. This
                    // gives a bright centre with a soft glow. Stars have no distance test.
                    this.spriteBatch.Draw(TEXstar, star.position, null, new Color((int)star.color.R, (int)star.color.G, (int)star.color.B, 255), 0f, star.origin, .35f, SpriteEffects.None, 0f);
                    // First halo layer, scale 1 at alpha 100.
                    this.spriteBatch.Draw(TEXstar, star.position, null, new Color((int)star.color.R, (int)star.color.G, (int)star.color.B, 100), 0f, star.origin, 1f, SpriteEffects.None, 0f);
                    // Second halo layer, scale 1.5 at alpha 50.
                    this.spriteBatch.Draw(TEXstar, star.position, null, new Color((int)star.color.R, (int)star.color.G, (int)star.color.B, 50), 0f, star.origin, 1.5f, SpriteEffects.None, 0f);
                    // Outer halo layer, scale 2.5 at alpha 50.
                    this.spriteBatch.Draw(TEXstar, star.position, null, new Color((int)star.color.R, (int)star.color.G, (int)star.color.B, 50), 0f, star.origin, 2.5f, SpriteEffects.None, 0f);
                }

                //Planets
                foreach (Planet planet in myPlanetList)
                {
                    // While the star map is active every planet is drawn; otherwise only planets
                    // closer than drawDistance to the player are. The same either-or test is used
                    // for most world objects below.
                    if ((player.starMapActive == true) || (Vector2.Distance(player.position, planet.position) < player.drawDistance))
                    {
                        // The planet sprite with its own colour, rotation, origin and scale.
                        this.spriteBatch.Draw(TEXplanet, planet.position, null, planet.color, planet.rotation, planet.origin, planet.scale, SpriteEffects.None, 0f);

                        // One icon per gun, 10 units apart, starting 50 left of and 130 above the
                        // planet. With 3 guns the icons sit at X-50, X-40 and X-30.
                        for (counter = 0; counter < planet.numberOfGuns; counter++)
                        {
                            // Green icon whose alpha follows statusColor.A, so the row fades with
                            // the HUD.
                            this.spriteBatch.Draw(TEXbulletIcon, new Vector2(planet.position.X - 50 + (counter * 10), planet.position.Y - 130), null, new Color(0, 255, 0, (int)player.statusColor.A), 0f, new Vector2(10, 10), 1f, SpriteEffects.None, 0f);
                        }

                        // Missile icons continue the same row after the guns. With 3 guns, the
                        // first missile lands at X-50+30, which is X-20.
                        for (counter = 0; counter < planet.numberOfMissiles; counter++)
                        {
                            // Red icon, also faded with statusColor.A.
                            this.spriteBatch.Draw(TEXrocketIcon, new Vector2(planet.position.X - 50 + (planet.numberOfGuns * 10) + (counter * 10), planet.position.Y - 130), null, new Color(255, 0, 0, (int)player.statusColor.A), 0f, new Vector2(10, 10), 1f, SpriteEffects.None, 0f);
                        }
                    }

                    // The attack marker is drawn at the player's position, rotated by the planet's
                    // targetRotation around targetOrigin. It is outside the distance test, so it
                    // shows even when the planet itself is culled.
                    if (planet.isAttacking == true)
                    {
                        this.spriteBatch.Draw(TEXtarget, player.position, null, Color.Orange, planet.targetRotation, planet.targetOrigin, 0.5f, SpriteEffects.None, 0f);
                    }
                }

                //Asteroids
                foreach (Asteroid asteroid in myAsteroidList)
                {
                    // Asteroids use the usual either-or visibility test. Their type indexes
                    // TEXasteroid, so it must be a valid index into that array.
                    if ((player.starMapActive == true) || (Vector2.Distance(player.position, asteroid.position) < player.drawDistance))
                    {
                        // All asteroids share a DarkGray tint, with visibleRotation used for the
                        // sprite's spin.
                        this.spriteBatch.Draw(TEXasteroid[asteroid.type], asteroid.position, null, Color.DarkGray, asteroid.visibleRotation, asteroid.origin, asteroid.scale, SpriteEffects.None, 0f);
                    }

                    // With the game running and the HUD shown, every asteroid adds a yellow marker
                    // at the player, scaled to 30 percent of the asteroid's scale. This is outside
                    // the distance test, so far asteroids still get markers.
                    if ((player.gamePaused == false) && (player.showStatus == true))
                    {
                        this.spriteBatch.Draw(TEXtarget, player.position, null, Color.Yellow, asteroid.targetRotation, asteroid.targetOrigin, asteroid.scale * 0.3f, SpriteEffects.None, 0f);
                    }
                }

                //Ufos
                foreach (AfterEffect afterEffect in myAfterEffectList)
                {
                    // Only after-effects of type 2 are drawn here, using the UFO textures indexed
                    // by their frame. Type 1 effects are drawn later in the additive pass.
                    if ((player.starMapActive == true) || (Vector2.Distance(player.position, afterEffect.position) < player.drawDistance))
                    {
                        // The type test sits inside the visibility test, so other types pass the
                        // distance check but draw nothing in this loop.
                        if (afterEffect.type == 2)
                        {
                            // afterEffect.frame must be a valid index into TEXufo.
                            this.spriteBatch.Draw(TEXufo[afterEffect.frame], afterEffect.position, null, afterEffect.color, afterEffect.rotation, afterEffect.origin, afterEffect.scale, SpriteEffects.None, 0f);
                        }
                    }
                }

                //Ufos
                foreach (Ufo ufo in myUfoList)
                {
                    // UFOs pick their texture by currentLight and turn by movementRotation. The
                    // same either-or visibility test applies.
                    if ((player.starMapActive == true) || (Vector2.Distance(player.position, ufo.position) < player.drawDistance))
                    {
                        // currentLight must be a valid index into TEXufo.
                        this.spriteBatch.Draw(TEXufo[ufo.currentLight], ufo.position, null, ufo.color, ufo.movementRotation, ufo.origin, ufo.scale, SpriteEffects.None, 0f);
                    }
                }

                //Explosions
                foreach (Explosion explosion in myExplosionList)
                {
                    // Explosions animate by indexing TEXexplode with their frame, under the
                    // either-or visibility test.
                    if ((player.starMapActive == true) || (Vector2.Distance(player.position, explosion.position) < player.drawDistance))
                    {
                        // The frame must stay within the TEXexplode array.
                        this.spriteBatch.Draw(TEXexplode[explosion.frame], explosion.position, null, explosion.color, explosion.rotation, explosion.origin, explosion.scale, SpriteEffects.None, 0f);
                    }
                }

                //Cores
                foreach (Core core in myCoreList)
                {
                    // Cores animate through TEXcore by frame, under the either-or visibility test.
                    if ((player.starMapActive == true) || (Vector2.Distance(player.position, core.position) < player.drawDistance))
                    {
                        this.spriteBatch.Draw(TEXcore[core.frame], core.position, null, core.color, core.rotation, core.origin, core.scale, SpriteEffects.None, 0f);
                    }

                    // Core markers appear only while the HUD is hidden, the opposite of the
                    // asteroid markers, so toggling showStatus switches which set of markers is
                    // visible. They are blue and scaled to 40 percent of the core's scale.
                    if ((player.gamePaused == false) && (player.showStatus == false))
                    {
                        // Drawn at the player's position, rotated by the core's targetRotation
                        // around its targetOrigin.
                        this.spriteBatch.Draw(TEXtarget, player.position, null, Color.CornflowerBlue, core.targetRotation, core.targetOrigin, core.scale * 0.4f, SpriteEffects.None, 0f);
                    }
                }

                //ends a sequence of SpriteBatch transactions to display.
                this.spriteBatch.End();

                #endregion

                #region BeamDraw

                //starts a drawing sequence of sprites and sets their defaults - SpriteBatch
                this.spriteBatch.Begin(SpriteSortMode.Immediate, BlendState.Additive, null, null, null, null, camera.Transform);

                //draws particles
                if (player.starMapActive == false)
                {
                    // Shapes are skipped as a whole while the star map is active; otherwise only
                    // those within drawDistance are drawn.
                    foreach (Shape shape in myShapeList)
                    {
                        if ((Vector2.Distance(player.position, shape.position) < player.drawDistance))
                        {
                            // The shape sprite, drawn additively with its own colour and
                            // transform.
                            this.spriteBatch.Draw(TEXplayerParticle, shape.position, null, shape.color, shape.rotation, shape.origin, shape.scale, SpriteEffects.None, 0f);
                        }
                    }
                }

                // Smoke uses the either-or visibility test and adds its colour to what lies
                // beneath it.
                foreach (Smoke smoke in mySmokeList)
                {
                    if ((player.starMapActive == true) || (Vector2.Distance(player.position, smoke.position) < player.drawDistance))
                    {
                        // The smoke sprite, drawn additively.
                        this.spriteBatch.Draw(TEXsmoke, smoke.position, null, smoke.color, smoke.rotation, smoke.origin, smoke.scale, SpriteEffects.None, 0f);
                    }
                }

                //AfterEffects
                foreach (AfterEffect afterEffect in myAfterEffectList)
                {
                    // Type 1 after-effects are drawn additively with the gun texture. The type
                    // test comes before the visibility test in this loop.
                    if (afterEffect.type == 1)
                    {
                        if ((player.starMapActive == true) || (Vector2.Distance(player.position, afterEffect.position) < player.drawDistance))
                        {
                            // The additive gun sprite for the effect.
                            this.spriteBatch.Draw(TEXgun, afterEffect.position, null, afterEffect.color, afterEffect.rotation, afterEffect.origin, afterEffect.scale, SpriteEffects.None, 0f);
                        }
                    }
                }

                //Enemy Bullets
                foreach (EnemyBullet enemyBullet in myEnemyBulletList)
                {
                    // Enemy bullets are drawn without any visibility test, so every entry in the
                    // list is drawn each frame.
                    this.spriteBatch.Draw(TEXgun, enemyBullet.position, null, enemyBullet.color, enemyBullet.rotation, enemyBullet.origin, enemyBullet.scale, SpriteEffects.None, 0f);
                }

                //Player Bullets
                foreach (Bullet bullet in myBulletList)
                {
                    // Player bullets use the either-or visibility test; type 1 uses the gun
                    // texture and type 2 the missile texture, and any other type draws nothing.
                    if ((player.starMapActive == true) || (Vector2.Distance(player.position, bullet.position) < player.drawDistance))
                    {
                        // Type 1 bullet sprite.
                        if (bullet.type == 1)
                        {
                            this.spriteBatch.Draw(TEXgun, bullet.position, null, bullet.color, bullet.rotation, bullet.origin, bullet.scale, SpriteEffects.None, 0f);
                        }
                        // Type 2 bullet sprite.
                        if (bullet.type == 2)
                        {
                            this.spriteBatch.Draw(TEXmissile, bullet.position, null, bullet.color, bullet.rotation, bullet.origin, bullet.scale, SpriteEffects.None, 0f);
                        }
                    }
                }

                foreach (PlayerParticle playerParticle in myPlayerParticleList)
                {
                    // Each player particle is drawn twice: once with its own colour and scale,
                    // then with penumbraColor at a fixed scale of 1. Under additive blending the
                    // two layers add up into a glow around the particle.
                    this.spriteBatch.Draw(TEXplayerParticle, playerParticle.position, null, playerParticle.color, playerParticle.rotation, playerParticle.origin, playerParticle.scale, SpriteEffects.None, 0f);

                    // The penumbra layer at fixed scale 1.
                    this.spriteBatch.Draw(TEXplayerParticle, playerParticle.position, null, playerParticle.penumbraColor, playerParticle.rotation, playerParticle.origin, 1, SpriteEffects.None, 0f);
                }

                // The star-map test sits inside the loop, so while the map is active the loop
                // still runs but draws no clouds.
                foreach (Cloud cloud in myCloudList)
                {
                    if (player.starMapActive == false)
                        this.spriteBatch.Draw(TEXclouds, cloud.position, null, cloud.color, cloud.rotation, cloud.origin, cloud.scale, SpriteEffects.None, 0f);
                }

                // Types 3 and 4 are drawn in world space under the camera transform and with
                // additive blending, unlike types 1 and 2, which go in the screen-space UI pass.
                foreach (Message message in myMessageList)
                {
                    // Type 3 uses TEX50.
                    if (message.type == 3)
                        this.spriteBatch.Draw(TEX50, message.position, null, message.color, message.rotation, message.origin, message.scale, SpriteEffects.None, 0f);

                    // Type 4 uses TEX100.
                    if (message.type == 4)
                        this.spriteBatch.Draw(TEX100, message.position, null, message.color, message.rotation, message.origin, message.scale, SpriteEffects.None, 0f);
                }

                //ends a sequence of SpriteBatch transactions to display.
                this.spriteBatch.End();

                #endregion

                #region ForegroundDraw

                // Status bars are drawn in world space so they stay above each planet as the
                // camera moves. Normal blending is used again so the bar colours do not add
                // together.
                this.spriteBatch.Begin(SpriteSortMode.Immediate, BlendState.NonPremultiplied, null, null, null, null, camera.Transform);

                // When the HUD is fully faded (alpha 0) the bar loop is skipped entirely;
                // otherwise every planet gets bars, with no distance test.
                if (player.statusColor.A > 0)
                {
                    foreach (Planet planet in myPlanetList)
                    {
                        // The radiation frame is 102 by 8 at X-51, Y-121, leaving a 1 px border
                        // around the 6 px high fill that starts at X-50, Y-120.
                        this.spriteBatch.Draw(TEXbar, new Rectangle((int)planet.position.X - 51, (int)planet.position.Y - 121, 102, 8), new Color(0, 0, 255, (int)player.statusColor.A));

                        // The fill width is radiation / 10 with integer division. For example, 450
                        // gives 45 px and falls in the green middle band, while 1000 would fill
                        // the full 100 px.
                        if (planet.radiation < 300)
                            this.spriteBatch.Draw(TEXbar, new Rectangle((int)planet.position.X - 50, (int)planet.position.Y - 120, planet.radiation / 10, 6), new Color(50, 50, 255, (int)player.statusColor.A));

                        // Above 600 the radiation fill turns red.
                        if (planet.radiation > 600)
                            this.spriteBatch.Draw(TEXbar, new Rectangle((int)planet.position.X - 50, (int)planet.position.Y - 120, planet.radiation / 10, 6), new Color(255, 0, 0, (int)player.statusColor.A));

                        // From 300 to 600 inclusive the fill is green. Together with the two tests
                        // above, exactly one fill is drawn for any radiation value.
                        if ((planet.radiation >= 300) && (planet.radiation <= 600))
                            this.spriteBatch.Draw(TEXbar, new Rectangle((int)planet.position.X - 50, (int)planet.position.Y - 120, planet.radiation / 10, 6), new Color(0, 255, 0, (int)player.statusColor.A));

                        // The health frame sits 10 px below the radiation frame, with the same 1
                        // px border around its fill.
                        this.spriteBatch.Draw(TEXbar, new Rectangle((int)planet.position.X - 51, (int)planet.position.Y - 111, 102, 8), new Color(0, 0, 255, (int)player.statusColor.A));

                        // The fill is health / 5 px, so the full 500 health gives 100 px. Below
                        // 150 it is red, above 300 blue, and from 150 to 300 green.
                        if (planet.health < 150)
                            this.spriteBatch.Draw(TEXbar, new Rectangle((int)planet.position.X - 50, (int)planet.position.Y - 110, planet.health / 5, 6), new Color(255, 0, 0, (int)player.statusColor.A));

                        // Draws the blue fill for health above 300.
                        if (planet.health > 300)
                            this.spriteBatch.Draw(TEXbar, new Rectangle((int)planet.position.X - 50, (int)planet.position.Y - 110, planet.health / 5, 6), new Color(50, 50, 255, (int)player.statusColor.A));

                        // Draws the green fill for health between 150 and 300.
                        if ((planet.health >= 150) && (planet.health <= 300))
                            this.spriteBatch.Draw(TEXbar, new Rectangle((int)planet.position.X - 50, (int)planet.position.Y - 110, planet.health / 5, 6), new Color(100, 255, 0, (int)player.statusColor.A));
                    }
                }

                // The label appears only on the star map when the camera has zoomed out below
                // scale 0.5. It sits 50 world units right of and below the player, so its screen
                // offset shrinks with the zoom.
                if ((player.starMapActive == true) && (camera.Scale < 0.5f))
                    this.spriteBatch.DrawString(this.spriteFont1, "YOU ARE HERE", new Vector2(player.position.X + 50, player.position.Y + 50), Color.White);

                //ends a sequence of SpriteBatch transactions to display.
                this.spriteBatch.End();

                #endregion

                #region UI

                //starts a drawing sequence of sprites and sets their defaults
                this.spriteBatch.Begin(SpriteSortMode.Immediate, BlendState.NonPremultiplied);

                // A full-screen fade at alpha 150 sits beneath all UI text in this pass.
                this.spriteBatch.Draw(TEXfade, new Rectangle(0, 0, screenWidth, screenHeight), new Color(255, 255, 255, 150));

                // The manage prompt is centred horizontally, with its middle 150 px above the
                // bottom edge, using the texture's centre as origin. It is hidden while paused.
                if ((player.managePlanetMessage == true) && (player.gamePaused == false))
                    this.spriteBatch.Draw(TXTmanage, new Vector2(screenWidth / 2, screenHeight - 150), null, Color.White, 0f, new Vector2(TXTmanage.Width / 2, TXTmanage.Height / 2), 1f, SpriteEffects.None, 0f);

                // The date and population lines fade with statusColor.A, each with a 2 px black
                // shadow, and are hidden while paused.
                if ((player.statusColor.A > 0) && (player.gamePaused == false))
                {
                    // Shadow copy of the date.
                    this.spriteBatch.DrawString(this.spriteFont3, player.date + " AD", new Vector2(952, 522), new Color(0, 0, 0, (int)player.statusColor.A));

                    // White copy of the date.
                    this.spriteBatch.DrawString(this.spriteFont3, player.date + " AD", new Vector2(950, 520), new Color(255, 255, 255, (int)player.statusColor.A));

                    // The population target shown is losePlanetCondition times 250. With a
                    // condition of 4 the line reads "Population: n / 1000".
                    this.spriteBatch.DrawString(this.spriteFont3, "Population: " + player.totalPopulation + " / " + player.losePlanetCondition * 250 + "", new Vector2(952, 552), new Color(0, 0, 0, (int)player.statusColor.A));

                    // White copy of the population line.
                    this.spriteBatch.DrawString(this.spriteFont3, "Population: " + player.totalPopulation + " / " + player.losePlanetCondition * 250 + "", new Vector2(950, 550), new Color(255, 255, 255, (int)player.statusColor.A));
                }

                // The core count shares the date's screen spot and uses alpha 255 minus
                // statusColor.A. As the status fades out, this text fades in. It is drawn only
                // while showStatus is false.
                if ((player.showStatus == false) && (player.gamePaused == false))
                {
                    // Shadow copy of the core count.
                    this.spriteBatch.DrawString(this.spriteFont3, myCoreList.Count + " Cores", new Vector2(952, 522), new Color(0, 0, 0, 255 - player.statusColor.A));

                    // White copy of the core count.
                    this.spriteBatch.DrawString(this.spriteFont3, myCoreList.Count + " Cores", new Vector2(950, 520), new Color(255, 255, 255, 255 - player.statusColor.A));
                }

                // Completion and failure banners are drawn last in the UI pass, so they sit above
                // the HUD text.
                foreach (Message message in myMessageList)
                {
                    // Type 1 uses the completion texture.
                    if (message.type == 1)
                        this.spriteBatch.Draw(TEXcomplete, message.position, null, message.color, message.rotation, message.origin, message.scale, SpriteEffects.None, 0f);

                    // Type 2 uses the failure texture.
                    if (message.type == 2)
                        this.spriteBatch.Draw(TEXfailed, message.position, null, message.color, message.rotation, message.origin, message.scale, SpriteEffects.None, 0f);
                }

                //ends a sequence of SpriteBatch transactions to display.
                this.spriteBatch.End();

                #endregion
            }

            #endregion

            #region Curtain

            // The curtain is drawn after every screen block in its own pass, for any game state,
            // and is skipped when its alpha is 0.
            if (player.curtainColor.A > 0)
            {
                // Opens the curtain pass.
                spriteBatch.Begin(SpriteSortMode.Immediate, BlendState.NonPremultiplied);
                // A full-screen quad tinted by curtainColor, so the alpha of that colour sets how
                // much of the frame is hidden.
                this.spriteBatch.Draw(TEXcurtain, new Rectangle(0, 0, screenWidth, screenHeight), player.curtainColor);
                // Closes the curtain pass.
                spriteBatch.End();
            }

            #endregion

            #region Level

            // The level banner shows only in campaign games, only while levelColor has some alpha,
            // and only in the space or planet view. It is drawn after the curtain, so it stays
            // readable while the curtain is up.
            if ((player.levelColor.A > 0) && (player.GameType == "Campaign"))
            {
                // The banner is limited to the two in-game views.
                if ((player.GameState == "SpaceView") || (player.GameState == "PlanetView"))
                {
                    //starts a drawing sequence of sprites and sets their defaults
                    this.spriteBatch.Begin(SpriteSortMode.Immediate, BlendState.NonPremultiplied);

                    // The shadow is 2 px right and down of the text, with the same alpha as
                    // levelColor, so both fade together.
                    this.spriteBatch.DrawString(this.spriteFont3, "LEVEL " + player.level, new Vector2(screenWidth / 2 - 30 + 2, screenHeight / 2 + 2), new Color(0, 0, 0, (int)player.levelColor.A));

                    // The text starts 30 px left of the screen centre, at the vertical middle.
                    this.spriteBatch.DrawString(this.spriteFont3, "LEVEL " + player.level, new Vector2(screenWidth / 2 - 30, screenHeight / 2), player.levelColor);

                    //ends a sequence of SpriteBatch transactions to display.
                    this.spriteBatch.End();
                }
            }

            #endregion

            #region Pause

            // The pause overlay is drawn after the curtain and the level banner, so it covers both
            // while the game is paused.
            if (player.gamePaused == true)
            {
                //starts a drawing sequence of sprites and sets their defaults
                this.spriteBatch.Begin(SpriteSortMode.Immediate, BlendState.NonPremultiplied);

                //adds a sprite to the SpriteBatch to be drawn. the texture, the rectangle, and the tint color.
                this.spriteBatch.Draw(TEXfadeH, new Rectangle(0, 0, screenWidth, screenHeight), Color.White);

                // The paused texture is centred on the screen by using its own centre as the
                // origin.
                this.spriteBatch.Draw(TXTpaused, new Vector2(screenWidth / 2, screenHeight / 2), null, Color.White, 0f, new Vector2(TXTpaused.Width / 2, TXTpaused.Height / 2), 1f, SpriteEffects.None, 0f);

                //ends a sequence of SpriteBatch transactions to display.
                this.spriteBatch.End();
            }

            #endregion

            #region NotInTrialMode

            // The trial notice is limited to the main item list and is drawn after everything
            // else, so nothing covers it.
            if (((player.GameState == "MainMenu") && (player.menu == 1)))
            {
                // It shows only in trial mode and only while menuItem is 1, the item that is
                // tinted red in trial mode.
                if ((Guide.IsTrialMode == true) && (player.menuItem == 1))
                {
                    // Opens a pass just for the notice.
                    spriteBatch.Begin(SpriteSortMode.Immediate, BlendState.NonPremultiplied);
                    // Red text at a fixed position near the lower right of the screen.
                    this.spriteBatch.DrawString(this.spriteFont3, "NOT AVAILABLE IN TRIAL MODE", new Vector2(750, 550), Color.Red);
                    // Closes the notice pass.
                    spriteBatch.End();
                }
            }

            #endregion

            #region Callbase

            // Called last, so the base XNA Game.Draw, which draws the game's drawable components,
            // runs after all the drawing above.
            base.Draw(gameTime);

            #endregion
        }
    }
}
