/*
 * Builds colours from a Random: a random shade inside fixed channel ranges for each weakness type,
 * and a point along a list of colours for gradients.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;

namespace BioShooter
{
    public class ColorHelper
    {
        /// <summary>
        /// Casts a number from 0 to 3 to EnemyWeaknessType, so only the enum values 0 to 3 can come
        /// out.
        /// </summary>
        public static Color getRandomColor(Random r)
        {
            return getColor((EnemyWeaknessType)r.Next(4), r);
        }

        /// <summary>
        /// Random.Next excludes its upper bound, so a Red colour has red from 150 to 254 and green
        /// and blue from 0 to 74.
        /// </summary>
        public static Color getColor(EnemyWeaknessType type, Random r)
        {
            switch (type)
            {
                case EnemyWeaknessType.Red:
                    return new Color(r.Next(150, 255), r.Next(0, 75), r.Next(0, 75));
                case EnemyWeaknessType.Blue:
                    return new Color(r.Next(0, 130), r.Next(0, 130), r.Next(125, 255));
                case EnemyWeaknessType.Green:
                    return new Color(r.Next(0, 100), r.Next(140, 255), r.Next(0, 100));
                case EnemyWeaknessType.Yellow:
                    return new Color(r.Next(150, 255), r.Next(145, 255), r.Next(0, 150));
                default:
                    return Color.White;
            }
        }

        /// <summary>
        /// With three colours and val 0.75, range is 0.5, index is 1 and lerpval is 0.5, giving
        /// halfway between the second and third colours. A val of 1 returns the last colour, as
        /// does any val when the list holds a single colour.
        /// </summary>
        public static Color getColorLerp(List<Color> colorList, float val)
        {
            if (colorList.Count > 0)
            {
                float range = 1f / (colorList.Count - 1); //Figure out which part of the color list it should be in
                int index = (int)((colorList.Count - 1) * val);
                float lerpval = (val - (range*index)) / range; //Now this will give us 2 colors to lerp
                if (index < 0)
                {
                    return colorList[0];
                }
                else if (index < colorList.Count - 1) //We can lerp
                {
                    return Color.Lerp(colorList[index], colorList[index + 1], lerpval);
                }
                else // use the end
                {
                    return colorList[colorList.Count - 1];
                }
            }
            else
            {
                return Color.White;
            }
        }
    }
}
