/*
 * Holds a horizontal strip texture with a per-frame duration and a loop flag, and works out frame
 * size and count from the texture's dimensions. It keeps no current-frame state of its own.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace BioShooter
{
    public class Animation
    {
        private Texture2D texture;
        public Texture2D texture2;
        public Texture2D Texture
        {
            get { return texture; }
        }

        private float frameTime;
        public float FrameTime
        {
            get { return frameTime; }
            set { frameTime = value; }
        }

        private bool isLooping;
        public bool IsLooping
        {
            get { return isLooping; }
        }

        public int FrameCount
        {
            get { return Texture.Width / FrameWidth; }
        }

        /// <summary>
        /// Frames are treated as square, so a 512x64 strip gives 64-pixel frames and a FrameCount
        /// of 8.
        /// </summary>
        public int FrameWidth
        {
            get { return Texture.Height; }
        }

        public int FrameHeight
        {
            get { return Texture.Height; }
        }

        public Animation(Texture2D texture, float frameTime, bool isLooping)
        {
            this.texture = texture;
            this.frameTime = frameTime;
            this.isLooping = isLooping;
            this.texture2 = texture;
        }
    }
}
