/*
 * Collects shared sprite textures in one value: four shot textures and two enemy shot textures
 * that Bullet picks by type, four pill textures, and two blood textures.
 */
using Microsoft.Xna.Framework.Graphics;

namespace BioShooter
{
    public struct SpriteTextures
    {
        public Texture2D shot1Texture;
        public Texture2D shot2Texture;
        public Texture2D shot3Texture;
        public Texture2D shot4Texture;

        public Texture2D enemyShot1Texture;
        public Texture2D enemyShot2Texture;

        public Texture2D DmgPillAnim;
        public Texture2D HealthPillAnim;
        public Texture2D RatePillAnim;
        public Texture2D SuperPillAnim;

        public Texture2D RedBloodTexture;
        public Texture2D WhiteBloodTexture;
    }
}
