/*
 * Bundles a list of germ textures with four separately named textures for the divide, seeker,
 * spinner and tiny germs.
 */
using Microsoft.Xna.Framework.Graphics;
using System.Collections.Generic;

namespace BioShooter
{
    public struct GermTextures
    {
        public List<Texture2D> germTextureList;

        public Texture2D DivideTexture;
        public Texture2D SeekerTexture;
        public Texture2D SpinnerTexture;
        public Texture2D TinyTexture;
    }
}
