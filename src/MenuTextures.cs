/*
 * Holds the upgrade icon list and a controls texture for menus.
 */
using Microsoft.Xna.Framework.Graphics;
using System.Collections.Generic;

namespace BioShooter
{
    public struct MenuTextures
    {
        public List<Texture2D> UpgradeIcons;
        public Texture2D controlsTexture;
    }
}
