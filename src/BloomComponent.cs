using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace BioShooter
{
    /// <summary>
    /// Glow around the bright parts of the scene, made with render targets and SpriteBatch alone
    /// (effect files cannot be built here): the scene minus BloomThreshold is blurred over
    /// BlurAmount pixels and added back, scaled by BloomIntensity, over the scene scaled by
    /// BaseIntensity. The two saturation settings are not applied. Draw between BeginDraw and
    /// Draw; the component is not drawn on its own.
    /// </summary>
    public class BloomComponent : DrawableGameComponent
    {
        public BloomSettings settings = new BloomSettings("Default", 0.25f, 4, 1.25f, 1, 1, 1);

        SpriteBatch spriteBatch;
        RenderTarget2D sceneRenderTarget;
        RenderTarget2D renderTarget1;
        RenderTarget2D renderTarget2;

        static readonly BlendState AddBlend = new BlendState
        {
            ColorSourceBlend = Blend.One, ColorDestinationBlend = Blend.One,
            AlphaSourceBlend = Blend.One, AlphaDestinationBlend = Blend.One
        };
        /// <summary>
        /// Takes what is drawn away from what is there, stopping at black.
        /// </summary>
        static readonly BlendState SubtractBlend = new BlendState
        {
            ColorBlendFunction = BlendFunction.ReverseSubtract, ColorSourceBlend = Blend.One, ColorDestinationBlend = Blend.One,
            AlphaSourceBlend = Blend.Zero, AlphaDestinationBlend = Blend.One
        };

        public BloomComponent(Game game)
            : base(game)
        {
            Visible = false;
        }

        protected override void LoadContent()
        {
            spriteBatch = new SpriteBatch(GraphicsDevice);

            PresentationParameters pp = GraphicsDevice.PresentationParameters;
            sceneRenderTarget = new RenderTarget2D(GraphicsDevice, pp.BackBufferWidth, pp.BackBufferHeight, false, pp.BackBufferFormat, pp.DepthStencilFormat);
            // The glow is worked out at half size, which also blurs it a little.
            renderTarget1 = new RenderTarget2D(GraphicsDevice, pp.BackBufferWidth / 2, pp.BackBufferHeight / 2);
            renderTarget2 = new RenderTarget2D(GraphicsDevice, pp.BackBufferWidth / 2, pp.BackBufferHeight / 2);
        }

        /// <summary>
        /// What is drawn from here until Draw goes into the scene target.
        /// </summary>
        public void BeginDraw()
        {
            GraphicsDevice.SetRenderTarget(sceneRenderTarget);
        }

        public override void Draw(GameTime gameTime)
        {
            Rectangle half = new Rectangle(0, 0, renderTarget1.Width, renderTarget1.Height);

            // Bright parts only: the scene less the threshold.
            GraphicsDevice.SetRenderTarget(renderTarget1);
            spriteBatch.Begin(SpriteSortMode.Immediate, BlendState.Opaque, SamplerState.LinearClamp, null, null);
            spriteBatch.Draw(sceneRenderTarget, half, Color.White);
            spriteBatch.End();
            spriteBatch.Begin(SpriteSortMode.Immediate, SubtractBlend);
            spriteBatch.Draw(((Game1)Game).WhitePixel, half, new Color(settings.BloomThreshold, settings.BloomThreshold, settings.BloomThreshold, 0f));
            spriteBatch.End();

            // Blur across, then down.
            Blur(renderTarget1, renderTarget2, Vector2.UnitX);
            Blur(renderTarget2, renderTarget1, Vector2.UnitY);

            GraphicsDevice.SetRenderTarget(null);
            spriteBatch.Begin(SpriteSortMode.Immediate, BlendState.Opaque);
            spriteBatch.Draw(sceneRenderTarget, GraphicsDevice.Viewport.Bounds, Color.White * MathHelper.Clamp(settings.BaseIntensity, 0, 1));
            spriteBatch.End();

            // An intensity above 1 adds the glow more than once.
            spriteBatch.Begin(SpriteSortMode.Immediate, AddBlend, SamplerState.LinearClamp, null, null);
            for (float intensity = settings.BloomIntensity; intensity > 0; intensity -= 1)
            {
                spriteBatch.Draw(renderTarget1, GraphicsDevice.Viewport.Bounds, Color.White * Math.Min(intensity, 1));
            }
            spriteBatch.End();
        }

        /// <summary>
        /// Adds up nine copies of the source spread over BlurAmount pixels along the direction.
        /// </summary>
        private void Blur(RenderTarget2D source, RenderTarget2D target, Vector2 direction)
        {
            const int taps = 9;
            GraphicsDevice.SetRenderTarget(target);
            GraphicsDevice.Clear(Color.Black);
            spriteBatch.Begin(SpriteSortMode.Immediate, AddBlend, SamplerState.LinearClamp, null, null);
            for (int i = 0; i < taps; i++)
            {
                Vector2 offset = direction * settings.BlurAmount * (i - taps / 2) / (taps / 2);
                spriteBatch.Draw(source, offset, Color.White * (1f / taps));
            }
            spriteBatch.End();
        }
    }
}
