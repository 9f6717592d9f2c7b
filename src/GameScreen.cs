/*
 * Base class for screens managed by a ScreenManager, tracking how far each screen is through its
 * on or off transition. TransitionPosition runs from 1 (fully off) to 0 (fully on). Each frame,
 * Update moves it according to whether the screen is exiting, covered by another screen, or
 * uncovered, and sets ScreenState to match. ExitScreen either removes the screen at once or flags
 * it as exiting. In that case Update plays the off transition and then asks the manager to remove
 * the screen.
 */
using System;
using Microsoft.Xna.Framework;
namespace BioShooter
{
    public abstract class GameScreen
    {
        public Game1 game;

        public bool IsPopup
        {
            get { return isPopup; }
            protected set { isPopup = value; }
        }
        bool isPopup = false;
        public TimeSpan TransitionOnTime
        {
            get { return transitionOnTime; }
            protected set { transitionOnTime = value; }
        }
        TimeSpan transitionOnTime = TimeSpan.Zero;
        public TimeSpan TransitionOffTime
        {
            get { return transitionOffTime; }
            protected set { transitionOffTime = value; }
        }
        TimeSpan transitionOffTime = TimeSpan.Zero;
        public float TransitionPosition
        {
            get { return transitionPosition; }
            protected set { transitionPosition = value; }
        }
        /// <summary>
        /// Starts at 1 with state TransitionOn, so a new screen fades in from fully off.
        /// </summary>
        float transitionPosition = 1;
        public float TransitionAlpha
        {
            get
            {
                // Inverts the position, giving 1 when fully on and 0 when fully off, for fading
                // drawn content.
                return 1f - TransitionPosition;
            }
        }
        public ScreenState ScreenState
        {
            get { return screenState; }
            protected set { screenState = value; }
        }
        ScreenState screenState = ScreenState.TransitionOn;
        public bool IsExiting
        {
            get { return isExiting; }
            protected internal set { isExiting = value; }
        }
        bool isExiting = false;
        public bool IsActive
        {
            // Reflects the focus flag saved by the most recent Update call; a screen in the
            // TransitionOff or Hidden state is never active.
            get { return !otherScreenHasFocus &&(screenState == ScreenState.TransitionOn ||screenState == ScreenState.Active); }
        }
        bool otherScreenHasFocus;
        public ScreenManager ScreenManager
        {
            get { return screenManager; }
            internal set { screenManager = value; }
        }

        ScreenManager screenManager;
        public PlayerIndex? ControllingPlayer
        {
            get { return controllingPlayer; }
            internal set { controllingPlayer = value; }
        }


        PlayerIndex? controllingPlayer;
        public virtual void LoadContent()
        {
        }
        public virtual void UnloadContent()
        {
        }
        public virtual void Update(GameTime gameTime, bool otherScreenHasFocus,
                                                   bool coveredByOtherScreen)
        {
            this.otherScreenHasFocus = otherScreenHasFocus;
            if (isExiting)
            {
                screenState = ScreenState.TransitionOff;
                // Removal waits until UpdateTransition reports that the off transition is
                // complete.
                if (!UpdateTransition(gameTime, transitionOffTime, 1))
                {
                    ScreenManager.RemoveScreen(this);
                }
            }
            else if (coveredByOtherScreen)
            {
                if (UpdateTransition(gameTime, transitionOffTime, 1))
                {
                    screenState = ScreenState.TransitionOff;
                }
                else
                {
                    screenState = ScreenState.Hidden;
                }
            }
            else
            {
                if (UpdateTransition(gameTime, transitionOnTime, -1))
                {
                    screenState = ScreenState.TransitionOn;
                }
                else
                {
                    screenState = ScreenState.Active;
                }
            }
        }


        /// <summary>
        /// Returns true while the transition is still running, and false once the position reaches
        /// or passes its end, at which point it is clamped into 0 to 1. The step is frame time
        /// divided by transition time: a 16 ms frame with a 500 ms transition moves 0.032 per call,
        /// about 31 calls in all. A zero duration steps by 1, so the transition ends in a single
        /// call.
        /// </summary>
        private bool UpdateTransition(GameTime gameTime,TimeSpan time, int direction)
        {
            float transitionDelta;

            if (time == TimeSpan.Zero)
                transitionDelta = 1;
            else
                transitionDelta = (float)(gameTime.ElapsedGameTime.TotalMilliseconds/ time.TotalMilliseconds);
            transitionPosition += transitionDelta * direction;
            if (((direction < 0) && (transitionPosition <= 0)) ||
                ((direction > 0) && (transitionPosition >= 1)))
            {
                transitionPosition = MathHelper.Clamp(transitionPosition, 0, 1);
                return false;
            }
            return true;


        }
        public virtual void HandleInput(InputState input)
        {
        }
        public virtual void Draw(GameTime gameTime)
        {
        }
        /// <summary>
        /// Not virtual, so a derived screen that hides it with its own ExitScreen has that version
        /// reached only through a reference of the derived type. With no off transition the screen
        /// is removed immediately; otherwise Update removes it when the fade finishes.
        /// </summary>
        public void ExitScreen()
        {
            if (this is PauseMenuScreen)
            {
                game.gameState = GameState.Play;
            }
            if (TransitionOffTime == TimeSpan.Zero)
            {
                ScreenManager.RemoveScreen(this);
            }
            else
            {
                isExiting = true;
            }
        }
    }
}
