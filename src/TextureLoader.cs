/*
 * Loads every shared texture through the given ContentManager in the constructor and keeps them in
 * four public groups: sprite, germ, boss and menu textures. Other code reads them through these
 * fields; UpgradeScreen.Draw, for example, indexes menuTextures.UpgradeIcons by upgrade number.
 * Each asset name is a folder plus a name, and the numbered lists load in ascending order, so list
 * index 0 holds the asset numbered 1.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;

namespace BioShooter
{
    /// <summary>
    /// Loads the shared sprite, germ, boss and menu textures once, before any level exists.
    /// </summary>
    public class TextureLoader
    {
        public SpriteTextures spriteTextures;
        public GermTextures germTextures;
        public BossTextures bossTextures;
        public MenuTextures menuTextures;

        public TextureLoader(ContentManager content)
        {
            spriteTextures.shot1Texture = content.Load<Texture2D>("Sprites/Shot1");
            spriteTextures.shot2Texture = content.Load<Texture2D>("Sprites/Shot2");
            spriteTextures.shot3Texture = content.Load<Texture2D>("Sprites/Shot3");
            spriteTextures.shot4Texture = content.Load<Texture2D>("Sprites/Shot4");
            spriteTextures.enemyShot1Texture = content.Load<Texture2D>("Sprites/EnemyShot1");
            spriteTextures.enemyShot2Texture = content.Load<Texture2D>("Sprites/EnemyShot2");
            spriteTextures.DmgPillAnim = content.Load<Texture2D>("Sprites/DmgPill");
            spriteTextures.HealthPillAnim = content.Load<Texture2D>("Sprites/HealthPill");
            spriteTextures.RatePillAnim = content.Load<Texture2D>("Sprites/RatePill");
            spriteTextures.SuperPillAnim = content.Load<Texture2D>("Sprites/SuperPill");
            spriteTextures.RedBloodTexture = content.Load<Texture2D>("Sprites/RedBlood");
            spriteTextures.WhiteBloodTexture = content.Load<Texture2D>("Sprites/WhiteBlood");

            // germTextureList[0] holds Germs/Germ1 and index 3 holds Germs/Germ4. If an asset is
            // missing, Load throws and the whole constructor fails.
            germTextures.germTextureList = new List<Texture2D>();
            for (int i = 1; i <= 4; i++)
                germTextures.germTextureList.Add(content.Load<Texture2D>("Germs/Germ" + i));
            germTextures.DivideTexture = content.Load<Texture2D>("Germs/Divide");
            germTextures.SeekerTexture = content.Load<Texture2D>("Germs/Seeker");
            germTextures.SpinnerTexture = content.Load<Texture2D>("Germs/Spinner");
            germTextures.TinyTexture = content.Load<Texture2D>("Germs/Tiny");

            // Eight boss textures, then five part textures, each at a list index one less than the
            // number in its asset name.
            bossTextures.bossTextureList = new List<Texture2D>();
            for (int i = 1; i <= 8; i++)
                bossTextures.bossTextureList.Add(content.Load<Texture2D>("Bosses/Boss" + i));
            bossTextures.bossPartTextureList = new List<Texture2D>();
            for (int i = 1; i <= 5; i++)
                bossTextures.bossPartTextureList.Add(content.Load<Texture2D>("Bosses/Part" + i));

            // One icon per UpgradeType, in the enum's order.
            menuTextures.UpgradeIcons = new List<Texture2D>();
            // Enum.GetValues returns the values in ascending numeric order, and each value's name
            // is the asset name. Icon i therefore matches (UpgradeType)i, as UpgradeScreen.Draw
            // assumes, and each new enum value needs an asset of the same name.
            foreach (UpgradeType type in Enum.GetValues(typeof(UpgradeType)))
                menuTextures.UpgradeIcons.Add(content.Load<Texture2D>("Menu/Upgrades/" + type));
            menuTextures.controlsTexture = content.Load<Texture2D>("Menu/Controls");
        }
    }
}
