using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;

namespace BioShooter
{
    /// <summary>
    /// The player's pad and the keyboard, read once a frame. Movement is -1 to 1 on each axis;
    /// each button knows whether it is held and whether it went down this frame.
    /// </summary>
    public class GameInput
    {
        public PlayerIndex gamePlayerIndex = PlayerIndex.One;

        public float HMovement;
        public float VMovement;

        public GameButton ShootButton = new GameButton();
        public GameButton ScanButton = new GameButton();
        public GameButton RedButton = new GameButton();
        public GameButton BlueButton = new GameButton();
        public GameButton GreenButton = new GameButton();
        public GameButton YellowButton = new GameButton();

        /// <summary>
        /// Pad: left stick or d-pad moves, [RT] claw, [LT] absorb, [B] red, [X] blue, [A] green,
        /// [Y] yellow. Keyboard: arrows move, Space claw, Left Shift absorb, and the letter keys of
        /// the pad buttons fire their colours.
        /// </summary>
        public void Update()
        {
            GamePadState pad = GamePad.GetState(gamePlayerIndex);
            KeyboardState keys = Keyboard.GetState();

            HMovement = pad.ThumbSticks.Left.X;
            VMovement = -pad.ThumbSticks.Left.Y;
            if (pad.DPad.Left == ButtonState.Pressed || keys.IsKeyDown(Keys.Left)) HMovement -= 1;
            if (pad.DPad.Right == ButtonState.Pressed || keys.IsKeyDown(Keys.Right)) HMovement += 1;
            if (pad.DPad.Up == ButtonState.Pressed || keys.IsKeyDown(Keys.Up)) VMovement -= 1;
            if (pad.DPad.Down == ButtonState.Pressed || keys.IsKeyDown(Keys.Down)) VMovement += 1;
            HMovement = MathHelper.Clamp(HMovement, -1, 1);
            VMovement = MathHelper.Clamp(VMovement, -1, 1);

            ShootButton.Update(pad.Triggers.Right > 0.5f || keys.IsKeyDown(Keys.Space));
            ScanButton.Update(pad.Triggers.Left > 0.5f || keys.IsKeyDown(Keys.LeftShift));
            RedButton.Update(pad.IsButtonDown(Buttons.B) || keys.IsKeyDown(Keys.B));
            BlueButton.Update(pad.IsButtonDown(Buttons.X) || keys.IsKeyDown(Keys.X));
            GreenButton.Update(pad.IsButtonDown(Buttons.A) || keys.IsKeyDown(Keys.A));
            YellowButton.Update(pad.IsButtonDown(Buttons.Y) || keys.IsKeyDown(Keys.Y));
        }
    }

    public class GameButton
    {
        public bool isPressed;
        public bool isNewPress;

        public void Update(bool isDown)
        {
            isNewPress = isDown && !isPressed;
            isPressed = isDown;
        }
    }
}
