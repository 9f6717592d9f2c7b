/*
 * Groups the boss texture list and boss part texture list into one value.
 */
using Microsoft.Xna.Framework.Graphics;
using System.Collections.Generic;

namespace BioShooter
{
    public struct BossTextures
    {
        public List<Texture2D> bossTextureList;
        public List<Texture2D> bossPartTextureList;
    }
}
