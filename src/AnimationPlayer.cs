using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace BioShooter
{
    /// <summary>
    /// Plays an Animation, stepping through its frames as it is drawn. A struct, so a field of
    /// this type is usable without being assigned first.
    /// </summary>
    public struct AnimationPlayer
    {
        private Animation animation;
        public Animation Animation
        {
            get { return animation; }
        }

        private int frameIndex;
        public int FrameIndex
        {
            get { return frameIndex; }
        }

        /// <summary>
        /// Seconds spent on the current frame.
        /// </summary>
        private float time;

        /// <summary>
        /// Starts the animation from its first frame, unless it is already playing.
        /// </summary>
        public void PlayAnimation(Animation animation)
        {
            if (this.animation == animation)
                return;

            this.animation = animation;
            this.frameIndex = 0;
            this.time = 0.0f;
        }

        /// <summary>
        /// Advances the frame by the elapsed time and draws it centred on position.
        /// </summary>
        public void Draw(GameTime gameTime, SpriteBatch spriteBatch, Vector2 position, SpriteEffects spriteEffects)
        {
            time += (float)gameTime.ElapsedGameTime.TotalSeconds;
            while (time > Animation.FrameTime)
            {
                time -= Animation.FrameTime;

                // Looping wraps back to the first frame; otherwise it holds on the last one.
                if (Animation.IsLooping)
                {
                    frameIndex = (frameIndex + 1) % Animation.FrameCount;
                }
                else
                {
                    frameIndex = Math.Min(frameIndex + 1, Animation.FrameCount - 1);
                }
            }

            Rectangle source = new Rectangle(FrameIndex * Animation.FrameWidth, 0, Animation.FrameWidth, Animation.FrameHeight);
            Vector2 origin = new Vector2(Animation.FrameWidth / 2.0f, Animation.FrameHeight / 2.0f);

            spriteBatch.Draw(Animation.Texture, position, source, Color.White, 0.0f, origin, 1.0f, spriteEffects, 0.0f);
        }
    }
}
