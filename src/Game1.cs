/*
 * Sets up a 1280x720 window with the screen manager, bloom and rumble as components, loads the
 * shared fonts and textures, and hands control to the screens, starting with the logo screen. Each
 * frame it reads input, then carries out any load or save asked for by setting a flag, and only
 * then lets the components update. Levels are numbered patients, with 98 for endless and 99 for
 * the credits. Starting one replaces the current level and its music; ending one clears it and
 * returns the state to Menu.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;

namespace BioShooter
{
    /// <summary>
    /// The game: owns the shared services, the save data and the current level, and moves
    /// between the menus and play.
    /// </summary>
    public class Game1 : Game
    {
        #region Fields
        GraphicsDeviceManager graphics;

        public Random r = new Random();
        public ScreenManager screenManager;
        public GameOptions options = new GameOptions();
        public GameAudio gameAudio;
        public GameInput gameInput = new GameInput();
        public Rumble rumble;
        public BloomComponent bloom;
        public TextureLoader TextureLoader;
        public SaveGameData thisSaveGameData = new SaveGameData();

        /// <summary>
        /// GameplayScreen updates the level only while this is Play; EndLevel and EndGame set it
        /// back to Menu.
        /// </summary>
        public GameState gameState = GameState.Menu;
        public Level level;
        /// <summary>
        /// The patient last started, after 21 is turned into 98; CompleteLevel unlocks the one
        /// after it and EndLevel checks it for endless.
        /// </summary>
        public int levelIndex;
        /// <summary>
        /// The name that high scores carry.
        /// </summary>
        public string gamerTag = "Player 1";

        public SpriteFont bigFont;
        public SpriteFont medFont;
        public SpriteFont largeFont;

        public Texture2D WhitePixel;
        public Texture2D WhiteParticle;
        public Texture2D Blob;
        public Texture2D HUDBar;
        public Texture2D TitleTexture;
        public Texture2D ColorBuffTexture;
        public Texture2D DmgBuffTexture;
        public Texture2D HPBuffTexture;
        public Texture2D ROFBuffTexture;
        public Texture2D SuperBuffTexture;
        public Texture2D WhiteBloodBuffTexture;

        public bool CompletedSplashScreen;
        /// <summary>
        /// These flags are cleared and acted on at the start of the next Update, so several
        /// requests in one frame give one load or save.
        /// </summary>
        public bool GameLoadRequested;
        public bool GameSaveRequested;
        #endregion

        #region Initialization
        public Game1()
        {
            graphics = new GraphicsDeviceManager(this);
            // The 1280 width is also the right edge past which a Bomb explodes.
            graphics.PreferredBackBufferWidth = 1280;
            graphics.PreferredBackBufferHeight = 720;
            Content.RootDirectory = "Content";

            screenManager = new ScreenManager(this);
            bloom = new BloomComponent(this);
            rumble = new Rumble(this);
            // Bloom is added so it gets LoadContent for its render targets; it makes itself
            // invisible, so GameplayScreen draws it by hand.
            Components.Add(screenManager);
            Components.Add(bloom);
            Components.Add(rumble);
        }

        /// <summary>
        /// Everything the screens and levels share is loaded before the first screen is added.
        /// </summary>
        protected override void LoadContent()
        {
            gameAudio = new GameAudio(Services, ref options);

            bigFont = Content.Load<SpriteFont>("Fonts/Big");
            medFont = Content.Load<SpriteFont>("Fonts/Med");
            largeFont = Content.Load<SpriteFont>("Fonts/Large");

            // A 1x1 white texture made in code, tinted and stretched by DrawPrimitives and by the
            // bloom's threshold pass.
            WhitePixel = new Texture2D(GraphicsDevice, 1, 1);
            WhitePixel.SetData(new[] { Color.White });
            WhiteParticle = Content.Load<Texture2D>("Particles/WhiteParticle");
            Blob = Content.Load<Texture2D>("Particles/Blob");
            HUDBar = Content.Load<Texture2D>("Menu/HUDBar");
            TitleTexture = Content.Load<Texture2D>("Menu/Logo");
            ColorBuffTexture = Content.Load<Texture2D>("Sprites/ColorBuff");
            DmgBuffTexture = Content.Load<Texture2D>("Sprites/DmgBuff");
            HPBuffTexture = Content.Load<Texture2D>("Sprites/HPBuff");
            ROFBuffTexture = Content.Load<Texture2D>("Sprites/ROFBuff");
            SuperBuffTexture = Content.Load<Texture2D>("Sprites/SuperBuff");
            WhiteBloodBuffTexture = Content.Load<Texture2D>("Sprites/WhiteBloodBuff");

            TextureLoader = new TextureLoader(Content);

            screenManager.AddScreen(new ValroRaLogoScreen(this), null);
        }
        #endregion

        #region Update and Draw
        protected override void Update(GameTime gameTime)
        {
            gameInput.Update();

            // Load runs before save, so if both flags are set in one frame the data just loaded is
            // what gets saved.
            if (GameLoadRequested)
            {
                GameLoadRequested = false;
                thisSaveGameData = SaveGameData.Load();
            }
            if (GameSaveRequested)
            {
                GameSaveRequested = false;
                thisSaveGameData.Save();
            }

            // Components update after input is read, so the screens see this frame's buttons.
            base.Update(gameTime);
        }

        protected override void Draw(GameTime gameTime)
        {
            GraphicsDevice.Clear(Color.Black);
            base.Draw(gameTime);
        }
        #endregion

        #region Levels
        /// <summary>
        /// Builds patient n and plays its music. Entry 21 of level select is endless (98); 99 is
        /// the credits.
        /// </summary>
        public void StartNewGame(int n)
        {
            if (n == 21)
                n = 98;
            levelIndex = n;
            // Clearing the bloom effect stops a level-end or bomb flash carrying over into the new
            // level.
            bloom.settings.currentEffect = BloomEffects.None;
            level = new Level(this, n);

            if (n == 99)
                gameAudio.playMusic("Credits");
            else
                gameAudio.playMusic("Level" + (n % 3 + 1));
        }

        public void StartEndless()
        {
            StartNewGame(98);
        }

        public void StartCredits()
        {
            StartNewGame(99);
        }

        /// <summary>
        /// Called every frame once the credits are done; only the first call does anything.
        /// </summary>
        public void EndCredits()
        {
            // EndGame sets level to null, so every later call stops here.
            if (level == null)
                return;
            LoadingScreen.Load(screenManager, true, null, new BackgroundScreen(this), new MainMenuScreen(this));
            EndGame();
        }

        /// <summary>
        /// The last life is lost: Retry or Main Menu. An endless score goes to the high scores
        /// first.
        /// </summary>
        public void EndLevel()
        {
            gameState = GameState.Menu;
            screenManager.AddScreen(new EndLevelScreen(this), gameInput.gamePlayerIndex);
            if (levelIndex == 98)
                screenManager.AddScreen(new HighScoreScreen(this, level.Score), gameInput.gamePlayerIndex);
        }

        public void EndGame()
        {
            level = null;
            gameState = GameState.Menu;
        }

        /// <summary>
        /// A cleared patient pays its money and opens the next one.
        /// </summary>
        public void CompleteLevel(int money)
        {
            thisSaveGameData.stats.Money += money;
            // The unlock only ever rises: replaying patient 2 with LevelUnlock 5 leaves 5, while
            // clearing patient 5 sets 6.
            if (thisSaveGameData.LevelUnlock <= levelIndex)
                thisSaveGameData.LevelUnlock = levelIndex + 1;
            GameSaveRequested = true;
        }
        #endregion

        #region Save data and the marketplace
        public void SaveGamerTag(PlayerIndex playerIndex)
        {
            // The index is zero-based, so PlayerIndex.Two gives "Player 2".
            gamerTag = "Player " + ((int)playerIndex + 1);
        }

        public void ResetGameSave()
        {
            // The fresh data is written to disk on the next Update.
            thisSaveGameData = new SaveGameData();
            GameSaveRequested = true;
        }

        /// <summary>
        /// Opens every patient and the endless level.
        /// </summary>
        public void UnlockAll()
        {
            // 21 is the level-select entry that StartNewGame turns into endless.
            thisSaveGameData.LevelUnlock = 21;
            GameSaveRequested = true;
        }

        public void PurchaseGame(PlayerIndex playerIndex)
        {
            Guide.ShowMarketplace(playerIndex);
        }
        #endregion
    }
}
