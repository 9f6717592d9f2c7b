/*
 * Owns one particle emitter per effect and colour for a level, adds particles at a position
 * through spawn methods, and forwards Update and Draw to every emitter. Each spawn method calls
 * AddParticles once per requested particle, so count is the number of emissions and zero or less
 * adds nothing. Splatter and boss splatter pick the emitter matching the bullet colour. This
 * system's Update and Draw must be called each frame for spawned particles to move and appear.
 */
using System;
using System.Collections.Generic;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace BioShooter
{
    public class GameParticleSystem
    {
        Level lev;

        /// <summary>
        /// Filled with Splatter1 to Splatter4 by LoadContent. LoadContent runs after the emitters
        /// are built, so the list is empty while their constructors execute.
        /// </summary>
        public List<Texture2D> splatterTextures = new List<Texture2D>();

        SplatterParticle splatterRed;
        SplatterParticle splatterBlue;
        SplatterParticle splatterGreen;
        SplatterParticle splatterYellow;

        BombParticle bombParticles;

        AbsorbParticle absorbParticles;

        AbsorbParticle chargeParticles;

        BossSplatterParticle bossSplatterRed;
        BossSplatterParticle bossSplatterBlue;
        BossSplatterParticle bossSplatterGreen;
        BossSplatterParticle bossSplatterYellow;

        TrailingParticle trailingParticle;

        /// <summary>
        /// One static generator shared by all instances, used by RandomBetween.
        /// </summary>
        static readonly Random random = new Random();


        /// <summary>
        /// Every emitter gets the same level and a second argument of 1. The splatter emitters take
        /// a weakness colour, and the others take a fixed Color.
        /// </summary>
        public GameParticleSystem(Level lev)
        {
            this.lev = lev;

            splatterRed = new SplatterParticle(lev, 1, EnemyWeaknessType.Red);
            splatterBlue = new SplatterParticle(lev, 1, EnemyWeaknessType.Blue);
            splatterGreen = new SplatterParticle(lev, 1, EnemyWeaknessType.Green);
            splatterYellow = new SplatterParticle(lev, 1, EnemyWeaknessType.Yellow);

            bombParticles = new BombParticle(lev, 1, Color.White);

            absorbParticles = new AbsorbParticle(lev, 1, Color.LightBlue);

            chargeParticles = new AbsorbParticle(lev, 1, Color.LightPink);

            bossSplatterRed = new BossSplatterParticle(lev, 1, EnemyWeaknessType.Red);
            bossSplatterBlue = new BossSplatterParticle(lev, 1, EnemyWeaknessType.Blue);
            bossSplatterGreen = new BossSplatterParticle(lev, 1, EnemyWeaknessType.Green);
            bossSplatterYellow = new BossSplatterParticle(lev, 1, EnemyWeaknessType.Yellow);

            trailingParticle = new TrailingParticle(lev, 1, Color.LightYellow);

            LoadContent();


        }

        private void LoadContent()
        {
            // Asset names count from 1, giving Splatter1 through Splatter4.
            for(int i = 1; i <= 4; i++)
            {
                splatterTextures.Add(lev.game.Content.Load<Texture2D>("Particles/Splatter" + i));
            }
        }

        /// <summary>
        /// Returns a uniform float in [min, max): min 2, max 6 and a draw of 0.25 give 3. Swapped
        /// bounds still yield values between the two.
        /// </summary>
        public static float RandomBetween(float min, float max)
        {
            return min + (float)random.NextDouble() * (max - min);
        }

        public void spawnBomb(Vector2 pos, int count)
        {
            for(int i=0; i<count; i++)
            {
                bombParticles.AddParticles(pos);
            }
        }

        public void spawnAbsorb(Vector2 pos, int count)
        {
            for (int i = 0; i < count; i++)
            {
                absorbParticles.AddParticles(pos);
            }
        }

        public void spawnTrailing(Vector2 pos, int count)
        {
            for (int i = 0; i < count; i++)
            {
                trailingParticle.AddParticles(pos);
            }
        }

        public void spawnCharge(Vector2 pos, int count)
        {
            for(int i = 0; i < count; i++)
            {
                chargeParticles.AddParticles(pos);
            }
        }


        /// <summary>
        /// BulletType values other than the four colours match no case, so they add no splatter.
        /// </summary>
        public void spawnSplatter(Vector2 pos, int count, BulletType type)
        {
            for (int i = 0; i < count; i++)
            {
                switch (type)
                {
                    case BulletType.Red:
                        splatterRed.AddParticles(pos);
                        break;
                    case BulletType.Blue:
                        splatterBlue.AddParticles(pos);
                        break;
                    case BulletType.Green:
                        splatterGreen.AddParticles(pos);
                        break;
                    case BulletType.Yellow:
                        splatterYellow.AddParticles(pos);
                        break;
                }

            }
        }

        /// <summary>
        /// Uses the same colour mapping as spawnSplatter, but with the boss emitters.
        /// </summary>
        public void spawnBossSplatter(Vector2 pos, int count, BulletType type)
        {
            for (int i = 0; i < count; i++)
            {
                switch (type)
                {
                    case BulletType.Red:
                        bossSplatterRed.AddParticles(pos);
                        break;
                    case BulletType.Blue:
                        bossSplatterBlue.AddParticles(pos);
                        break;
                    case BulletType.Green:
                        bossSplatterGreen.AddParticles(pos);
                        break;
                    case BulletType.Yellow:
                        bossSplatterYellow.AddParticles(pos);
                        break;
                }

            }
        }


        public void Update(GameTime gameTime)
        {
            splatterRed.Update(gameTime);
            splatterBlue.Update(gameTime);
            splatterGreen.Update(gameTime);
            splatterYellow.Update(gameTime);

            bombParticles.Update(gameTime);

            absorbParticles.Update(gameTime);

            chargeParticles.Update(gameTime);

            bossSplatterRed.Update(gameTime);
            bossSplatterBlue.Update(gameTime);
            bossSplatterGreen.Update(gameTime);
            bossSplatterYellow.Update(gameTime);

            trailingParticle.Update(gameTime);
        }

        /// <summary>
        /// Emitters are submitted to the caller's SpriteBatch in this order, so the trailing
        /// particles come after the splatters. Begin and End are left to the caller.
        /// </summary>
        public void Draw(SpriteBatch spriteBatch, GameTime gameTime)
        {
            splatterRed.Draw(spriteBatch, gameTime);
            splatterBlue.Draw(spriteBatch, gameTime);
            splatterGreen.Draw(spriteBatch, gameTime);
            splatterYellow.Draw(spriteBatch, gameTime);

            bombParticles.Draw(spriteBatch, gameTime);

            absorbParticles.Draw(spriteBatch, gameTime);

            chargeParticles.Draw(spriteBatch, gameTime);

            bossSplatterRed.Draw(spriteBatch, gameTime);
            bossSplatterBlue.Draw(spriteBatch, gameTime);
            bossSplatterGreen.Draw(spriteBatch, gameTime);
            bossSplatterYellow.Draw(spriteBatch, gameTime);

            trailingParticle.Draw(spriteBatch, gameTime);
        }


    }
}
