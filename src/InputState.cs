/*
 * Snapshots the keyboard and all four pads on each Update and keeps the previous snapshot, so a
 * "new press" means down now and up on the last update. The menu queries combine keys and buttons,
 * and their out playerIndex reports who pressed. Update must run once per frame before any query.
 * Running it twice loses presses, and skipping it reports the same press again.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;

namespace BioShooter
{
    /// <summary>
    /// Reads the keyboard and the four pads once a frame and answers the menu questions. The
    /// keyboard counts as the pad of whoever is asked (player one when anyone may answer).
    /// </summary>
    public class InputState
    {
        public const int MaxInputs = 4;

        public KeyboardState CurrentKeyboardState;
        public KeyboardState LastKeyboardState;
        /// <summary>
        /// Indexed by PlayerIndex cast to int, 0 to 3.
        /// </summary>
        public readonly GamePadState[] CurrentGamePadStates = new GamePadState[MaxInputs];
        public readonly GamePadState[] LastGamePadStates = new GamePadState[MaxInputs];

        public void Update()
        {
            // Copying current into last before reading gives the one-frame edge, so a key held for
            // many frames counts only on its first.
            LastKeyboardState = CurrentKeyboardState;
            CurrentKeyboardState = Keyboard.GetState();

            for (int i = 0; i < MaxInputs; i++)
            {
                LastGamePadStates[i] = CurrentGamePadStates[i];
                CurrentGamePadStates[i] = GamePad.GetState((PlayerIndex)i);
            }
        }

        public bool IsNewKeyPress(Keys key, PlayerIndex? controllingPlayer, out PlayerIndex playerIndex)
        {
            // The keyboard isn't tied to a pad, so it reports the controlling player, or One when
            // there is none.
            playerIndex = controllingPlayer ?? PlayerIndex.One;
            return CurrentKeyboardState.IsKeyDown(key) && LastKeyboardState.IsKeyUp(key);
        }

        /// <summary>
        /// With a controlling player only that pad counts; with null, the first pad that pressed
        /// the button answers.
        /// </summary>
        public bool IsNewButtonPress(Buttons button, PlayerIndex? controllingPlayer, out PlayerIndex playerIndex)
        {
            for (int i = 0; i < MaxInputs; i++)
            {
                // Assigned before the filter because the out parameter must be set on the early
                // return.
                playerIndex = (PlayerIndex)i;
                if (controllingPlayer.HasValue && controllingPlayer.Value != playerIndex)
                    continue;
                if (CurrentGamePadStates[i].IsButtonDown(button) && LastGamePadStates[i].IsButtonUp(button))
                    return true;
            }
            // No new press was found, but the out value must still be defined.
            playerIndex = controllingPlayer ?? PlayerIndex.One;
            return false;
        }

        public bool IsMenuSelect(PlayerIndex? controllingPlayer, out PlayerIndex playerIndex)
        {
            // The checks short-circuit left to right, so playerIndex comes from the first input
            // that matched. Example: with a null controlling player, pad three presses A; Enter
            // and Space fail, and the A loop returns true at i = 2 with Three. On false,
            // playerIndex is controllingPlayer or One.
            return IsNewKeyPress(Keys.Enter, controllingPlayer, out playerIndex) ||
                   IsNewKeyPress(Keys.Space, controllingPlayer, out playerIndex) ||
                   IsNewButtonPress(Buttons.A, controllingPlayer, out playerIndex) ||
                   IsNewButtonPress(Buttons.Start, controllingPlayer, out playerIndex);
        }

        public bool IsMenuCancel(PlayerIndex? controllingPlayer, out PlayerIndex playerIndex)
        {
            return IsNewKeyPress(Keys.Escape, controllingPlayer, out playerIndex) ||
                   IsNewButtonPress(Buttons.B, controllingPlayer, out playerIndex) ||
                   IsNewButtonPress(Buttons.Back, controllingPlayer, out playerIndex);
        }

        public bool IsMenuUp(PlayerIndex? controllingPlayer)
        {
            return IsNewPress(Keys.Up, Buttons.DPadUp, Buttons.LeftThumbstickUp, controllingPlayer);
        }

        public bool IsMenuDown(PlayerIndex? controllingPlayer)
        {
            return IsNewPress(Keys.Down, Buttons.DPadDown, Buttons.LeftThumbstickDown, controllingPlayer);
        }

        public bool IsMenuLeft(PlayerIndex? controllingPlayer)
        {
            return IsNewPress(Keys.Left, Buttons.DPadLeft, Buttons.LeftThumbstickLeft, controllingPlayer);
        }

        public bool IsMenuRight(PlayerIndex? controllingPlayer)
        {
            return IsNewPress(Keys.Right, Buttons.DPadRight, Buttons.LeftThumbstickRight, controllingPlayer);
        }

        /// <summary>
        /// Escape or Start pauses the game.
        /// </summary>
        public bool IsPauseGame(PlayerIndex? controllingPlayer)
        {
            // Escape is also a menu cancel, so a screen checking both sees one press as both.
            PlayerIndex playerIndex;
            return IsNewKeyPress(Keys.Escape, controllingPlayer, out playerIndex) ||
                   IsNewButtonPress(Buttons.Start, controllingPlayer, out playerIndex);
        }

        /// <summary>
        /// Keyboard, d-pad and left stick count alike, and the pressing player is not reported.
        /// </summary>
        private bool IsNewPress(Keys key, Buttons dpad, Buttons stick, PlayerIndex? controllingPlayer)
        {
            PlayerIndex playerIndex;
            return IsNewKeyPress(key, controllingPlayer, out playerIndex) ||
                   IsNewButtonPress(dpad, controllingPlayer, out playerIndex) ||
                   IsNewButtonPress(stick, controllingPlayer, out playerIndex);
        }
    }
}
