/*
 * Plays a timed intro slideshow. One timer picks the picture, a list of cue times triggers
 * alternate fades of a full-screen overlay, and a queue of lines is typed out one at a time by
 * RPGText. Update advances the timers only while the screen is uncovered and focused, so the
 * slideshow pauses behind other screens. A menu-select press, the end of the lines or the last
 * fade cue calls EndScreen, which uses isStarted to pick the title screen or the main menu. Draw
 * layers black, picture, overlay, then text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace BioShooter
{
    class IntroScreen : GameScreen
    {
        Game1 game;
        #region Fields
        /// <summary>
        /// Elapsed intro time; drives both the picture choice and the fade cues.
        /// </summary>
        TimeSpan IntroTimer;
        /// <summary>
        /// Counts down the 3 s each line stays before the next one replaces it.
        /// </summary>
        TimeSpan TextTimer;
        /// <summary>
        /// Counts down the 0.75 s of the current fade.
        /// </summary>
        TimeSpan FadeTimer;

        /// <summary>
        /// Selects the next screen in EndScreen.
        /// </summary>
        bool isStarted = false;

        /// <summary>
        /// 17 lines at 3 s each means the last line runs out at about 51 s.
        /// </summary>
        float TextTime = 3.0f;
        /// <summary>
        /// Seconds per revealed letter, passed to RPGText.
        /// </summary>
        float letterTime = 0.05f;

        /// <summary>
        /// Top-left of the picture, drawn unscaled.
        /// </summary>
        Vector2 Position = new Vector2(200, 100);

        /// <summary>
        /// Passed to RPGText for both wrapping and placement.
        /// </summary>
        Rectangle TextRectangle = new Rectangle(300, 550, 600, 200);

        List<float> fadeTimes;

        //Fading
        Color FadeColor = Color.Black;
        /// <summary>
        /// Overlay opacity from 0 to 1; starts at 1, so the intro opens on black.
        /// </summary>
        float FadeAlpha = 1.0f;
        float FadeTime = 0.75f;
        FadeMode fadeMode = FadeMode.None;
        /// <summary>
        /// Index of the next cue to wait for.
        /// </summary>
        int fadeTimeIndex = 0;

        //List to hold scripty m8
        List<string> scriptList = new List<string>();
        int scriptIndex = 0;

        Texture2D earth1Texture;
        Texture2D earth2Texture;
        Texture2D doc1Texture;
        Texture2D germTexture;
        Texture2D graveTexture;
        Texture2D hazmatTexture;
        Texture2D doc2Texture;
        Texture2D equationTexture;
        Texture2D nanoTexture;

        RPGText rpgText;
        #endregion

        #region initilizatoin
        public IntroScreen(Game1 game, bool isStarted)
            : base()
        {
            this.isStarted = isStarted;

            this.game = game;
            // Content loads first, and the script must be filled before the first RPGText is built
            // from scriptList[0].
            LoadContent();

            LoadIntroText();
            // Traced: at 0 s the overlay is opaque, so it fades in; at 5 s it is clear, so it
            // fades to black by 5.75 s; at 6 s GetImage switches picture and the next fade reveals
            // it. Each later pair (11/12, 17/18, 26/27 and so on) likewise darkens just before a
            // picture change and lightens at it.
            fadeTimes = new List<float>
                {
                    0,
                    5,
                    6,
                    11,
                    12,
                    17,
                    18,
                    26,
                    27,
                    32,
                    33,
                    38,
                    39,
                    44,
                    45,
                    50,
                };


            rpgText = new RPGText(scriptList[scriptIndex], game.bigFont, Color.White, letterTime, TextRectangle, game);
            TextTimer = TimeSpan.FromSeconds(TextTime);

        }

        public override void LoadContent()
        {
            earth1Texture = game.Content.Load<Texture2D>("Intro/earth1");
            earth2Texture = game.Content.Load<Texture2D>("Intro/earth2");
            doc1Texture = game.Content.Load<Texture2D>("Intro/scientist1");
            germTexture = game.Content.Load<Texture2D>("Intro/germs");
            graveTexture = game.Content.Load<Texture2D>("Intro/graves");
            hazmatTexture = game.Content.Load<Texture2D>("Intro/suits");
            doc2Texture = game.Content.Load<Texture2D>("Intro/scientist2");
            equationTexture = game.Content.Load<Texture2D>("Intro/equations1");
            nanoTexture = game.Content.Load<Texture2D>("Intro/nanobot");

            // Starts the menu music when the screen is built.
            game.gameAudio.playMusic("Menu");
        }

        private void LoadIntroText()
        {
            scriptList.Add("It comes without warning.");
            scriptList.Add("The sickness.");
            scriptList.Add("Doctors and scientists are clueless.");
            scriptList.Add("It resembles nothing known before.");
            scriptList.Add("Antibiotics and vaccines are useless.");
            scriptList.Add("Thousands die, then millions.");
            scriptList.Add("Only a few days after the first symptoms ");
            scriptList.Add("- a cough, a fever -");
            scriptList.Add("it's a death sentence.");

            scriptList.Add("The world despairs");
            scriptList.Add("and waits for the end.");

            scriptList.Add("But one man, and one woman.");
            scriptList.Add("Come up with an idea");
            scriptList.Add("Something so crazy,");
            scriptList.Add("it just might work.");

            scriptList.Add("The only hope left for humanity");
            scriptList.Add("NanoDoc.");

        }

        #endregion

        #region handle input stuff
        public override void HandleInput(InputState input)
        {
            PlayerIndex player;
            // A null player index accepts the select button from any controller.
            if (input.IsMenuSelect(null, out player))
            {
                EndScreen();
            }
        }

        private void EndScreen()
        {
            // Both branches add a background screen first so the new menu sits on top of it; only
            // the main menu gets a controlling player index.
            if (!isStarted)
            {
                ScreenManager.AddScreen(new BackgroundScreen(game), null);
                ScreenManager.AddScreen(new TitleScreen(game), null);
            }
            else
            {
                ScreenManager.AddScreen(new BackgroundScreen(game), null);
                ScreenManager.AddScreen(new MainMenuScreen(game), game.gameInput.gamePlayerIndex);
            }

            ExitScreen();
        }

        #endregion

        #region update
        public override void Update(GameTime gameTime, bool otherScreenHasFocus, bool coveredByOtherScreen)
        {
            // Pause while covered by another screen or other screen has focus
            if (!otherScreenHasFocus && !coveredByOtherScreen)
            {
                 IntroTimer += gameTime.ElapsedGameTime;
                 TextTimer -= gameTime.ElapsedGameTime;
                

                //Update text...
                if (rpgText != null) rpgText.Update(gameTime);

                // Fading runs before the line check, so a line change and a fade cue can fall on
                // the same frame.
                UpdateFade(gameTime);

                //If the timer is less than, we need to lower the timer, and write the next piece of text
                if (TextTimer <= TimeSpan.Zero)
                {
                    // Resets to a full 3 s instead of carrying over the overshoot.
                    TextTimer = TimeSpan.FromSeconds(TextTime);
                   
                    //load the next text..
                    scriptIndex++;

                    //if we reach the end, leave the intro
                    if (scriptIndex >= scriptList.Count)
                    {
                        // The last RPGText is kept, so its line stays drawn while the screen
                        // exits.
                        EndScreen();
                    }
                    else
                    {
                        rpgText = new RPGText(scriptList[scriptIndex], game.bigFont, Color.White, letterTime, TextRectangle, game);
                    }
                }
            }

            base.Update(gameTime, otherScreenHasFocus, coveredByOtherScreen);
        }

        #endregion

        #region fade

        //Simple fade helper
        private void SetFade()
        {
            // Direction follows the overlay's current alpha: below 100 of 255 it is mostly clear,
            // so it darkens; otherwise it lightens.
            FadeTimer = TimeSpan.FromSeconds(FadeTime);
            if (FadeColor.A < 100)
            {
                fadeMode = FadeMode.FadeOut;
            }
            else
            {
                fadeMode = FadeMode.FadeIn;
            }
        }

        private void UpdateFade(GameTime gameTime)
        {
            //new fade controller
            //If intro timer is greater than a certain time
            if (IntroTimer.TotalSeconds >= fadeTimes[fadeTimeIndex] && fadeMode == FadeMode.None)
            {
                fadeTimeIndex++;

                if (fadeTimeIndex >= fadeTimes.Count)
                {
                    EndScreen();
                }
                SetFade();
            }

            switch (fadeMode)
            {
                case FadeMode.None:
                    break;
                case FadeMode.FadeIn:
                    FadeTimer -= gameTime.ElapsedGameTime;
                    if (FadeTimer <= TimeSpan.Zero)
                    {
                        fadeMode = FadeMode.None;
                    }

                    // Opacity falls from 1 to 0; with 0.3 s left it is 0.3 / 0.75 = 0.4.
                    FadeAlpha = (float)(FadeTimer.TotalSeconds) / FadeTime;
                    // RGB are scaled by alpha as premultiplied-alpha blending expects; for the
                    // black overlay they stay zero.
                    FadeColor = new Color((FadeColor.R / 255f) * FadeAlpha, (FadeColor.G / 255f) * FadeAlpha, (FadeColor.B / 255f) * FadeAlpha, FadeAlpha);
                    break;
                case FadeMode.FadeOut:

                    FadeTimer -= gameTime.ElapsedGameTime;
                    if (FadeTimer <= TimeSpan.Zero)
                    {
                        fadeMode = FadeMode.None;
                    }

                    // Opacity rises from 0 to 1; with 0.3 s left it is (0.75 - 0.3) / 0.75 = 0.6.
                    FadeAlpha = (FadeTime - (float)FadeTimer.TotalSeconds) / FadeTime;
                    FadeColor = new Color((FadeColor.R / 255f) * FadeAlpha, (FadeColor.G / 255f) * FadeAlpha, (FadeColor.B / 255f) * FadeAlpha, FadeAlpha);
                    break;
            }
        }
        #endregion

        #region Draw
        /// <summary>
        /// Thresholds are checked from highest to lowest, so the first match wins: 20 s gives the
        /// graves picture (≥ 18 but &lt; 27).
        /// </summary>
        private Texture2D GetImage(float seconds)
        {
            if (seconds >= 45)
                return nanoTexture;
            if (seconds >= 39)
                return equationTexture;
            if (seconds >= 33)
                return doc2Texture;
            if (seconds >= 27)
                return earth2Texture;
            if (seconds >= 18)
                return graveTexture;
            if (seconds >= 12)
                return germTexture;
            if (seconds >= 6)
                return doc1Texture;
            
            return earth1Texture;
        }

        public override void Draw(GameTime gameTime)
        {
            GraphicsDevice graphics = ScreenManager.GraphicsDevice;
            SpriteBatch spriteBatch = ScreenManager.SpriteBatch;
            SpriteFont font = ScreenManager.Font;

            spriteBatch.Begin();

            // Opaque black fill covers the whole 1280×720 area before the picture.
            DrawPrimitives.DrawRectangle(new Rectangle(0, 0, 1280, 720), game.WhitePixel, Color.Black, spriteBatch, true);
            //draw picture...
            spriteBatch.Draw(GetImage((float)IntroTimer.TotalSeconds), Position, Color.White);

            //Draw fade on top
            DrawPrimitives.DrawRectangle(new Rectangle(0, 0, 1280, 720), game.WhitePixel, FadeColor, spriteBatch, true);

            //draw rpg text
            if(rpgText != null)
            {
                rpgText.Draw(gameTime, spriteBatch);
            }
            spriteBatch.End();
        }
        #endregion
    }
}
