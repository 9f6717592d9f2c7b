/*
 * Supplies a shooter's stage content as data: a list of WaveData entries for each level, plus
 * small switch tables that return per-level numbers, all keyed by a level from 1 to 20.
 * GetLevelData routes the level to one of twenty private builders. Each builder allocates a new
 * List<WaveData> and appends entries in a fixed sequence, calling getEnemyHP as each entry is
 * created, so the HP value is fixed when the list is built. The lookup methods are independent
 * tables with fallbacks for levels that have no case. getEnemyCount sums the num of every entry in
 * a wave list and scales the sum by a share that depends on the level. getKillCountMultiplier
 * divides a base that depends on the level by a count the caller supplies.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace BioShooter
{
    /// <summary>
    /// The class has no fields and no instance members, so all of its behaviour is in static
    /// methods and nothing persists between calls. The methods can be called in any order, and a
    /// change to any table applies from the next call on, with no reset step.
    /// </summary>
    public class Stage
    {
        /// <summary>
        /// Maps a stage number to its wave list by calling the matching private builder. Numbers 1
        /// to 20 select their own builder. Because each builder creates a new List and new WaveData
        /// objects, a caller can remove or reorder entries during play without changing what the
        /// next call returns. An out-of-range number gets level 1's list, whose entries hold
        /// getEnemyHP(1) = 10. getEnemyHP called with that same out-of-range number returns 60
        /// instead.
        /// </summary>
        public static List<WaveData> GetLevelData(int lev)
        {
            switch (lev)
            {
                case 1:
                    return GetLevel1Data();
                case 2:
                    return GetLevel2Data();
                case 3:
                    return GetLevel3Data();
                case 4:
                    return GetLevel4Data();
                case 5:
                    return GetLevel5Data();
                case 6:
                    return GetLevel6Data();
                case 7:
                    return GetLevel7Data();
                case 8:
                    return GetLevel8Data();
                case 9:
                    return GetLevel9Data();
                case 10:
                    return GetLevel10Data();
                case 11:
                    return GetLevel11Data();
                case 12:
                    return GetLevel12Data();
                case 13:
                    return GetLevel13Data();
                case 14:
                    return GetLevel14Data();
                case 15:
                    return GetLevel15Data();
                case 16:
                    return GetLevel16Data();
                case 17:
                    return GetLevel17Data();
                case 18:
                    return GetLevel18Data();
                case 19:
                    return GetLevel19Data();
                case 20:
                    return GetLevel20Data();
                // Any number without a case reaches this branch, including 0, negatives and 21 or
                // more, and gets level 1's entries instead of an exception. A new stage 21 needs
                // its own case here, or 21 keeps landing in this branch.
                default:
                    return GetLevel1Data();
            }
        }

        /// <summary>
        /// Builds a 61-entry sequence in which every entry is EnemyType.Normal with getEnemyHP(1) =
        /// 10. An opening MiniBoss entry with a Random weakness and a fourth argument of 0 comes
        /// first. After it, one triplet repeats: two None/Red entries of 1, then a MiniBoss/Red
        /// entry whose fourth argument rises by one each time, from 1 to 19. A single Boss/Red
        /// entry of 1 closes the list. The fourth arguments total 0 + 190 (from 1 to 19) + 40 + 1 =
        /// 231.
        /// </summary>
        private static List<WaveData> GetBoss()
        {
            List<WaveData> list = new List<WaveData>();
            // This is the only entry here with a Random weakness, and the only MiniBoss with 0, so
            // it adds nothing to a sum over these fourth arguments.
            list.Add(new WaveData(EnemyType.Normal, EnemyWaveType.MiniBoss, EnemyWaveWeaknessType.Random, 0, getEnemyHP(1)));
            // A pair of None/Red entries of 1 sits between every two MiniBoss entries. The pattern
            // depends on position, so inserting or deleting one line moves every later MiniBoss
            // out of its slot in the triplet.
            list.Add(new WaveData(EnemyType.Normal, EnemyWaveType.None, EnemyWaveWeaknessType.Red, 1, getEnemyHP(1)));
            list.Add(new WaveData(EnemyType.Normal, EnemyWaveType.None, EnemyWaveWeaknessType.Red, 1, getEnemyHP(1)));
            // The rising MiniBoss value starts here. It is 1 here and 2 three lines later, so the
            // n-th MiniBoss after the opener carries n, up to 19.
            list.Add(new WaveData(EnemyType.Normal, EnemyWaveType.MiniBoss, EnemyWaveWeaknessType.Red, 1, getEnemyHP(1)));
            list.Add(new WaveData(EnemyType.Normal, EnemyWaveType.None, EnemyWaveWeaknessType.Red, 1, getEnemyHP(1)));
            list.Add(new WaveData(EnemyType.Normal, EnemyWaveType.None, EnemyWaveWeaknessType.Red, 1, getEnemyHP(1)));
            list.Add(new WaveData(EnemyType.Normal, EnemyWaveType.MiniBoss, EnemyWaveWeaknessType.Red, 2, getEnemyHP(1)));
            list.Add(new WaveData(EnemyType.Normal, EnemyWaveType.None, EnemyWaveWeaknessType.Red, 1, getEnemyHP(1)));
            list.Add(new WaveData(EnemyType.Normal, EnemyWaveType.None, EnemyWaveWeaknessType.Red, 1, getEnemyHP(1)));
            list.Add(new WaveData(EnemyType.Normal, EnemyWaveType.MiniBoss, EnemyWaveWeaknessType.Red, 3, getEnemyHP(1)));
            list.Add(new WaveData(EnemyType.Normal, EnemyWaveType.None, EnemyWaveWeaknessType.Red, 1, getEnemyHP(1)));
            list.Add(new WaveData(EnemyType.Normal, EnemyWaveType.None, EnemyWaveWeaknessType.Red, 1, getEnemyHP(1)));
            list.Add(new WaveData(EnemyType.Normal, EnemyWaveType.MiniBoss, EnemyWaveWeaknessType.Red, 4, getEnemyHP(1)));
            list.Add(new WaveData(EnemyType.Normal, EnemyWaveType.None, EnemyWaveWeaknessType.Red, 1, getEnemyHP(1)));
            list.Add(new WaveData(EnemyType.Normal, EnemyWaveType.None, EnemyWaveWeaknessType.Red, 1, getEnemyHP(1)));
            list.Add(new WaveData(EnemyType.Normal, EnemyWaveType.MiniBoss, EnemyWaveWeaknessType.Red, 5, getEnemyHP(1)));
            list.Add(new WaveData(EnemyType.Normal, EnemyWaveType.None, EnemyWaveWeaknessType.Red, 1, getEnemyHP(1)));
            list.Add(new WaveData(EnemyType.Normal, EnemyWaveType.None, EnemyWaveWeaknessType.Red, 1, getEnemyHP(1)));
            list.Add(new WaveData(EnemyType.Normal, EnemyWaveType.MiniBoss, EnemyWaveWeaknessType.Red, 6, getEnemyHP(1)));
            list.Add(new WaveData(EnemyType.Normal, EnemyWaveType.None, EnemyWaveWeaknessType.Red, 1, getEnemyHP(1)));
            list.Add(new WaveData(EnemyType.Normal, EnemyWaveType.None, EnemyWaveWeaknessType.Red, 1, getEnemyHP(1)));
            list.Add(new WaveData(EnemyType.Normal, EnemyWaveType.MiniBoss, EnemyWaveWeaknessType.Red, 7, getEnemyHP(1)));
            list.Add(new WaveData(EnemyType.Normal, EnemyWaveType.None, EnemyWaveWeaknessType.Red, 1, getEnemyHP(1)));
            list.Add(new WaveData(EnemyType.Normal, EnemyWaveType.None, EnemyWaveWeaknessType.Red, 1, getEnemyHP(1)));
            list.Add(new WaveData(EnemyType.Normal, EnemyWaveType.MiniBoss, EnemyWaveWeaknessType.Red, 8, getEnemyHP(1)));
            list.Add(new WaveData(EnemyType.Normal, EnemyWaveType.None, EnemyWaveWeaknessType.Red, 1, getEnemyHP(1)));
            list.Add(new WaveData(EnemyType.Normal, EnemyWaveType.None, EnemyWaveWeaknessType.Red, 1, getEnemyHP(1)));
            list.Add(new WaveData(EnemyType.Normal, EnemyWaveType.MiniBoss, EnemyWaveWeaknessType.Red, 9, getEnemyHP(1)));
            list.Add(new WaveData(EnemyType.Normal, EnemyWaveType.None, EnemyWaveWeaknessType.Red, 1, getEnemyHP(1)));
            list.Add(new WaveData(EnemyType.Normal, EnemyWaveType.None, EnemyWaveWeaknessType.Red, 1, getEnemyHP(1)));
            list.Add(new WaveData(EnemyType.Normal, EnemyWaveType.MiniBoss, EnemyWaveWeaknessType.Red, 10, getEnemyHP(1)));
            list.Add(new WaveData(EnemyType.Normal, EnemyWaveType.None, EnemyWaveWeaknessType.Red, 1, getEnemyHP(1)));
            list.Add(new WaveData(EnemyType.Normal, EnemyWaveType.None, EnemyWaveWeaknessType.Red, 1, getEnemyHP(1)));
            list.Add(new WaveData(EnemyType.Normal, EnemyWaveType.MiniBoss, EnemyWaveWeaknessType.Red, 11, getEnemyHP(1)));
            list.Add(new WaveData(EnemyType.Normal, EnemyWaveType.None, EnemyWaveWeaknessType.Red, 1, getEnemyHP(1)));
            list.Add(new WaveData(EnemyType.Normal, EnemyWaveType.None, EnemyWaveWeaknessType.Red, 1, getEnemyHP(1)));
            list.Add(new WaveData(EnemyType.Normal, EnemyWaveType.MiniBoss, EnemyWaveWeaknessType.Red, 12, getEnemyHP(1)));
            list.Add(new WaveData(EnemyType.Normal, EnemyWaveType.None, EnemyWaveWeaknessType.Red, 1, getEnemyHP(1)));
            list.Add(new WaveData(EnemyType.Normal, EnemyWaveType.None, EnemyWaveWeaknessType.Red, 1, getEnemyHP(1)));
            list.Add(new WaveData(EnemyType.Normal, EnemyWaveType.MiniBoss, EnemyWaveWeaknessType.Red, 13, getEnemyHP(1)));
            list.Add(new WaveData(EnemyType.Normal, EnemyWaveType.None, EnemyWaveWeaknessType.Red, 1, getEnemyHP(1)));
            list.Add(new WaveData(EnemyType.Normal, EnemyWaveType.None, EnemyWaveWeaknessType.Red, 1, getEnemyHP(1)));
            list.Add(new WaveData(EnemyType.Normal, EnemyWaveType.MiniBoss, EnemyWaveWeaknessType.Red, 14, getEnemyHP(1)));
            list.Add(new WaveData(EnemyType.Normal, EnemyWaveType.None, EnemyWaveWeaknessType.Red, 1, getEnemyHP(1)));
            list.Add(new WaveData(EnemyType.Normal, EnemyWaveType.None, EnemyWaveWeaknessType.Red, 1, getEnemyHP(1)));
            list.Add(new WaveData(EnemyType.Normal, EnemyWaveType.MiniBoss, EnemyWaveWeaknessType.Red, 15, getEnemyHP(1)));
            list.Add(new WaveData(EnemyType.Normal, EnemyWaveType.None, EnemyWaveWeaknessType.Red, 1, getEnemyHP(1)));
            list.Add(new WaveData(EnemyType.Normal, EnemyWaveType.None, EnemyWaveWeaknessType.Red, 1, getEnemyHP(1)));
            list.Add(new WaveData(EnemyType.Normal, EnemyWaveType.MiniBoss, EnemyWaveWeaknessType.Red, 16, getEnemyHP(1)));
            list.Add(new WaveData(EnemyType.Normal, EnemyWaveType.None, EnemyWaveWeaknessType.Red, 1, getEnemyHP(1)));
            list.Add(new WaveData(EnemyType.Normal, EnemyWaveType.None, EnemyWaveWeaknessType.Red, 1, getEnemyHP(1)));
            list.Add(new WaveData(EnemyType.Normal, EnemyWaveType.MiniBoss, EnemyWaveWeaknessType.Red, 17, getEnemyHP(1)));
            list.Add(new WaveData(EnemyType.Normal, EnemyWaveType.None, EnemyWaveWeaknessType.Red, 1, getEnemyHP(1)));
            list.Add(new WaveData(EnemyType.Normal, EnemyWaveType.None, EnemyWaveWeaknessType.Red, 1, getEnemyHP(1)));
            list.Add(new WaveData(EnemyType.Normal, EnemyWaveType.MiniBoss, EnemyWaveWeaknessType.Red, 18, getEnemyHP(1)));
            list.Add(new WaveData(EnemyType.Normal, EnemyWaveType.None, EnemyWaveWeaknessType.Red, 1, getEnemyHP(1)));
            list.Add(new WaveData(EnemyType.Normal, EnemyWaveType.None, EnemyWaveWeaknessType.Red, 1, getEnemyHP(1)));
            // This is the last MiniBoss step, with 19. The two None entries below it complete the
            // final triplet before the closing Boss entry.
            list.Add(new WaveData(EnemyType.Normal, EnemyWaveType.MiniBoss, EnemyWaveWeaknessType.Red, 19, getEnemyHP(1)));
            list.Add(new WaveData(EnemyType.Normal, EnemyWaveType.None, EnemyWaveWeaknessType.Red, 1, getEnemyHP(1)));
            list.Add(new WaveData(EnemyType.Normal, EnemyWaveType.None, EnemyWaveWeaknessType.Red, 1, getEnemyHP(1)));
            // Boss
            list.Add(new WaveData(EnemyType.Normal, EnemyWaveType.Boss, EnemyWaveWeaknessType.Red, 1, getEnemyHP(1)));
            // List<T> keeps insertion order, so index 0 holds the opening MiniBoss and index 60
            // holds the Boss.
            return list;
        }

        /// <summary>
        /// Returns a one-entry list: a DeadDivide entry in Block formation with a Random weakness,
        /// a fourth argument of 1 and level 1 HP of 10. Taking 1 as the entry's num, getEnemyCount
        /// at level 1 gives Math.Round(0.5). Because ties round to the even integer, that is 0.
        /// </summary>
        private static List<WaveData> GetSplitters()
        {
            List<WaveData> list = new List<WaveData>();
            list.Add(new WaveData(EnemyType.DeadDivide, EnemyWaveType.Block, EnemyWaveWeaknessType.Random, 1, getEnemyHP(1)));
            return list;
        }

        /// <summary>
        /// Returns a one-entry list: a Normal entry with the None formation, a Red weakness, a
        /// fourth argument of 10 and level 1 HP. Taking 10 as its num, getEnemyCount at level 1
        /// gives 10 × 0.5 = 5.
        /// </summary>
        private static List<WaveData> GetTest()
        {
            List<WaveData> list = new List<WaveData>();
            list.Add(new WaveData(EnemyType.Normal, EnemyWaveType.None, EnemyWaveWeaknessType.Red, 10, getEnemyHP(1)));
            return list;
        }

        /// <summary>
        /// Stage 1 uses only Normal enemies at getEnemyHP(1) = 10. It walks four single colours in
        /// the order Red, Blue, Green, Yellow. Each colour gets a VLine entry of 4 and then one of
        /// 8, and a None entry of 0 comes before each colour group. A run of eight Block entries of
        /// 8 then cycles through the same colours twice. Two Yellow None entries of 8 follow, and a
        /// Random-weakness Boss of 1 ends the stage.
        /// </summary>
        private static List<WaveData> GetLevel1Data()
        {
            List<WaveData> list = new List<WaveData>();
            // This None/Red entry carries 0. Four more like it come before the later colour groups
            // and before the Block run. They add nothing to a sum of fourth arguments, but each
            // still takes a slot in the list order.
            list.Add(new WaveData(EnemyType.Normal, EnemyWaveType.None, EnemyWaveWeaknessType.Red, 0, getEnemyHP(1)));
            // Each colour's VLine pair goes from 4 to 8, so every colour group adds 12 to the
            // stage's total. The four groups give 48.
            list.Add(new WaveData(EnemyType.Normal, EnemyWaveType.VLine, EnemyWaveWeaknessType.Red, 4, getEnemyHP(1)));
            list.Add(new WaveData(EnemyType.Normal, EnemyWaveType.VLine, EnemyWaveWeaknessType.Red, 8, getEnemyHP(1)));
            list.Add(new WaveData(EnemyType.Normal, EnemyWaveType.None, EnemyWaveWeaknessType.Red, 0, getEnemyHP(1)));
            list.Add(new WaveData(EnemyType.Normal, EnemyWaveType.VLine, EnemyWaveWeaknessType.Blue, 4, getEnemyHP(1)));
            list.Add(new WaveData(EnemyType.Normal, EnemyWaveType.VLine, EnemyWaveWeaknessType.Blue, 8, getEnemyHP(1)));
            list.Add(new WaveData(EnemyType.Normal, EnemyWaveType.None, EnemyWaveWeaknessType.Red, 0, getEnemyHP(1)));
            list.Add(new WaveData(EnemyType.Normal, EnemyWaveType.VLine, EnemyWaveWeaknessType.Green, 4, getEnemyHP(1)));
            list.Add(new WaveData(EnemyType.Normal, EnemyWaveType.VLine, EnemyWaveWeaknessType.Green, 8, getEnemyHP(1)));
            list.Add(new WaveData(EnemyType.Normal, EnemyWaveType.None, EnemyWaveWeaknessType.Red, 0, getEnemyHP(1)));
            list.Add(new WaveData(EnemyType.Normal, EnemyWaveType.VLine, EnemyWaveWeaknessType.Yellow, 4, getEnemyHP(1)));
            list.Add(new WaveData(EnemyType.Normal, EnemyWaveType.VLine, EnemyWaveWeaknessType.Yellow, 8, getEnemyHP(1)));
            list.Add(new WaveData(EnemyType.Normal, EnemyWaveType.None, EnemyWaveWeaknessType.Red, 0, getEnemyHP(1)));
            // These Block entries of 8 follow the order Red, Blue, Green, Yellow twice: eight
            // entries totalling 64.
            list.Add(new WaveData(EnemyType.Normal, EnemyWaveType.Block, EnemyWaveWeaknessType.Red, 8, getEnemyHP(1)));
            list.Add(new WaveData(EnemyType.Normal, EnemyWaveType.Block, EnemyWaveWeaknessType.Blue, 8, getEnemyHP(1)));
            list.Add(new WaveData(EnemyType.Normal, EnemyWaveType.Block, EnemyWaveWeaknessType.Green, 8, getEnemyHP(1)));
            list.Add(new WaveData(EnemyType.Normal, EnemyWaveType.Block, EnemyWaveWeaknessType.Yellow, 8, getEnemyHP(1)));
            list.Add(new WaveData(EnemyType.Normal, EnemyWaveType.Block, EnemyWaveWeaknessType.Red, 8, getEnemyHP(1)));
            list.Add(new WaveData(EnemyType.Normal, EnemyWaveType.Block, EnemyWaveWeaknessType.Blue, 8, getEnemyHP(1)));
            list.Add(new WaveData(EnemyType.Normal, EnemyWaveType.Block, EnemyWaveWeaknessType.Green, 8, getEnemyHP(1)));
            list.Add(new WaveData(EnemyType.Normal, EnemyWaveType.Block, EnemyWaveWeaknessType.Yellow, 8, getEnemyHP(1)));
            // Two Yellow entries with no formation type, 8 each, sit between the Block run and the
            // Boss and add 16.
            list.Add(new WaveData(EnemyType.Normal, EnemyWaveType.None, EnemyWaveWeaknessType.Yellow, 8, getEnemyHP(1)));
            list.Add(new WaveData(EnemyType.Normal, EnemyWaveType.None, EnemyWaveWeaknessType.Yellow, 8, getEnemyHP(1)));
            list.Add(new WaveData(EnemyType.Normal, EnemyWaveType.Boss, EnemyWaveWeaknessType.Random, 1, getEnemyHP(1)));
            // The fourth arguments total 48 + 0 + 64 + 16 + 1 = 129. With those as the entries'
            // num values, getEnemyCount(1, list) computes 129 × 0.5 = 64.5. Math.Round turns that
            // into 64, because ties go to the even integer.
            return list;
        }

        /// <summary>
        /// Stage 2 adds Shooter enemies and alternates Normal and Shooter entries from the first
        /// line to the Boss. The Normal VLine entries step through the two-colour weaknesses
        /// RedBlue, BlueGreen and GreenYellow. The Shooter entries keep the single colours Red,
        /// Blue, Green and Yellow. Every entry holds getEnemyHP(2) = 20.
        /// </summary>
        private static List<WaveData> GetLevel2Data()
        {
            List<WaveData> list = new List<WaveData>();
            // The stage opens with two small Random-formation entries, of 1 and then 2, before the
            // VLine sequence starts.
            list.Add(new WaveData(EnemyType.Normal, EnemyWaveType.Random, EnemyWaveWeaknessType.Red, 1, getEnemyHP(2)));
            list.Add(new WaveData(EnemyType.Shooter, EnemyWaveType.Random, EnemyWaveWeaknessType.Red, 2, getEnemyHP(2)));
            list.Add(new WaveData(EnemyType.Normal, EnemyWaveType.VLine, EnemyWaveWeaknessType.Red, 4, getEnemyHP(2)));
            list.Add(new WaveData(EnemyType.Shooter, EnemyWaveType.VLine, EnemyWaveWeaknessType.Red, 8, getEnemyHP(2)));
            list.Add(new WaveData(EnemyType.Normal, EnemyWaveType.VLine, EnemyWaveWeaknessType.RedBlue, 4, getEnemyHP(2)));
            list.Add(new WaveData(EnemyType.Shooter, EnemyWaveType.VLine, EnemyWaveWeaknessType.Blue, 8, getEnemyHP(2)));
            list.Add(new WaveData(EnemyType.Normal, EnemyWaveType.VLine, EnemyWaveWeaknessType.BlueGreen, 8, getEnemyHP(2)));
            list.Add(new WaveData(EnemyType.Shooter, EnemyWaveType.VLine, EnemyWaveWeaknessType.Green, 8, getEnemyHP(2)));
            list.Add(new WaveData(EnemyType.Normal, EnemyWaveType.VLine, EnemyWaveWeaknessType.GreenYellow, 8, getEnemyHP(2)));
            list.Add(new WaveData(EnemyType.Shooter, EnemyWaveType.VLine, EnemyWaveWeaknessType.Yellow, 8, getEnemyHP(2)));
            // As in stage 1, the closing Boss entry is Normal; from stage 3 on, the closing entry
            // uses other enemy types. The fourth arguments here total 1+2+4+8+4+8+8+8+8+8+1 = 60.
            // On the same basis as stage 1, getEnemyCount(2, list) returns 60 × 0.5 = 30.
            list.Add(new WaveData(EnemyType.Normal, EnemyWaveType.Boss, EnemyWaveWeaknessType.Random, 1, getEnemyHP(2)));
            return list;
        }

        /// <summary>
        /// Stage 3 adds Seeker and Kamakazi enemies alongside Shooter, each at getEnemyHP(3) = 40.
        /// After two Random entries of 4, it follows stage 2's weakness walk through eight VLine
        /// entries. A Red Seeker Block of 16 and a Random-weakness Kamakazi VLine of 8 come next,
        /// then a Seeker Boss.
        /// </summary>
        private static List<WaveData> GetLevel3Data()
        {
            List<WaveData> list = new List<WaveData>();
            list.Add(new WaveData(EnemyType.Seeker, EnemyWaveType.Random, EnemyWaveWeaknessType.Red, 4, getEnemyHP(3)));
            list.Add(new WaveData(EnemyType.Shooter, EnemyWaveType.Random, EnemyWaveWeaknessType.Red, 4, getEnemyHP(3)));
            list.Add(new WaveData(EnemyType.Kamakazi, EnemyWaveType.VLine, EnemyWaveWeaknessType.Red, 4, getEnemyHP(3)));
            list.Add(new WaveData(EnemyType.Seeker, EnemyWaveType.VLine, EnemyWaveWeaknessType.Red, 8, getEnemyHP(3)));
            list.Add(new WaveData(EnemyType.Shooter, EnemyWaveType.VLine, EnemyWaveWeaknessType.RedBlue, 4, getEnemyHP(3)));
            list.Add(new WaveData(EnemyType.Seeker, EnemyWaveType.VLine, EnemyWaveWeaknessType.Blue, 8, getEnemyHP(3)));
            list.Add(new WaveData(EnemyType.Seeker, EnemyWaveType.VLine, EnemyWaveWeaknessType.BlueGreen, 8, getEnemyHP(3)));
            list.Add(new WaveData(EnemyType.Kamakazi, EnemyWaveType.VLine, EnemyWaveWeaknessType.Green, 8, getEnemyHP(3)));
            list.Add(new WaveData(EnemyType.Shooter, EnemyWaveType.VLine, EnemyWaveWeaknessType.GreenYellow, 8, getEnemyHP(3)));
            list.Add(new WaveData(EnemyType.Kamakazi, EnemyWaveType.VLine, EnemyWaveWeaknessType.Yellow, 8, getEnemyHP(3)));
            // With 16, this Block is the largest entry so far. It makes up 16 of the stage's total
            // of 89.
            list.Add(new WaveData(EnemyType.Seeker, EnemyWaveType.Block, EnemyWaveWeaknessType.Red, 16, getEnemyHP(3)));
            list.Add(new WaveData(EnemyType.Kamakazi, EnemyWaveType.VLine, EnemyWaveWeaknessType.Random, 8, getEnemyHP(3)));
            // Seeker is the closing Boss type in stages 3 to 14 and again in 17 to 20. The fourth
            // arguments total 89, so getEnemyCount(3, list) computes 44.5 and rounds to the even
            // 44. getKillCountMultiplier(3, 44) would then give 300 / 44 ≈ 6.82, which rounds to
            // 7.
            list.Add(new WaveData(EnemyType.Seeker, EnemyWaveType.Boss, EnemyWaveWeaknessType.Random, 1, getEnemyHP(3)));
            return list;
        }

        /// <summary>
        /// Stage 4 adds SinCurve enemies and the X formation, at getEnemyHP(4) = 60. Its first
        /// eleven entries match stage 3's in formation, value and weakness; only the enemy types
        /// differ. Here the Block of 16 is Kamakazi, and SinCurve takes several of Seeker's VLine
        /// slots.
        /// </summary>
        private static List<WaveData> GetLevel4Data()
        {
            List<WaveData> list = new List<WaveData>();
            // SinCurve opens the stage in the Random slot that Seeker held in stage 3.
            list.Add(new WaveData(EnemyType.SinCurve, EnemyWaveType.Random, EnemyWaveWeaknessType.Red, 4, getEnemyHP(4)));
            list.Add(new WaveData(EnemyType.Shooter, EnemyWaveType.Random, EnemyWaveWeaknessType.Red, 4, getEnemyHP(4)));
            list.Add(new WaveData(EnemyType.Kamakazi, EnemyWaveType.VLine, EnemyWaveWeaknessType.Red, 4, getEnemyHP(4)));
            list.Add(new WaveData(EnemyType.Seeker, EnemyWaveType.VLine, EnemyWaveWeaknessType.Red, 8, getEnemyHP(4)));
            list.Add(new WaveData(EnemyType.Shooter, EnemyWaveType.VLine, EnemyWaveWeaknessType.RedBlue, 4, getEnemyHP(4)));
            list.Add(new WaveData(EnemyType.SinCurve, EnemyWaveType.VLine, EnemyWaveWeaknessType.Blue, 8, getEnemyHP(4)));
            list.Add(new WaveData(EnemyType.Seeker, EnemyWaveType.VLine, EnemyWaveWeaknessType.BlueGreen, 8, getEnemyHP(4)));
            list.Add(new WaveData(EnemyType.SinCurve, EnemyWaveType.VLine, EnemyWaveWeaknessType.Green, 8, getEnemyHP(4)));
            list.Add(new WaveData(EnemyType.Shooter, EnemyWaveType.VLine, EnemyWaveWeaknessType.GreenYellow, 8, getEnemyHP(4)));
            list.Add(new WaveData(EnemyType.SinCurve, EnemyWaveType.VLine, EnemyWaveWeaknessType.Yellow, 8, getEnemyHP(4)));
            list.Add(new WaveData(EnemyType.Kamakazi, EnemyWaveType.Block, EnemyWaveWeaknessType.Red, 16, getEnemyHP(4)));
            // This X entry of 16 with a Random weakness replaces stage 3's VLine of 8. That raises
            // the total to 97, which getEnemyCount(4, list) turns into 48.5 and then, rounding
            // half to even, 48.
            list.Add(new WaveData(EnemyType.SinCurve, EnemyWaveType.X, EnemyWaveWeaknessType.Random, 16, getEnemyHP(4)));
            list.Add(new WaveData(EnemyType.Seeker, EnemyWaveType.Boss, EnemyWaveWeaknessType.Random, 1, getEnemyHP(4)));
            return list;
        }

        /// <summary>
        /// Stage 5 adds SpinShooter at getEnemyHP(5) = 80 and keeps the weakness sequence of stages
        /// 3 and 4. Its four SpinShooter VLine entries are 4 each, one per single colour. With
        /// those, the total is 85, below stage 4's 97.
        /// </summary>
        private static List<WaveData> GetLevel5Data()
        {
            List<WaveData> list = new List<WaveData>();
            list.Add(new WaveData(EnemyType.Seeker, EnemyWaveType.Random, EnemyWaveWeaknessType.Red, 4, getEnemyHP(5)));
            list.Add(new WaveData(EnemyType.Shooter, EnemyWaveType.Random, EnemyWaveWeaknessType.Red, 4, getEnemyHP(5)));
            // SpinShooter takes the Red VLine slot of 4 that Kamakazi held in stages 3 and 4.
            list.Add(new WaveData(EnemyType.SpinShooter, EnemyWaveType.VLine, EnemyWaveWeaknessType.Red, 4, getEnemyHP(5)));
            list.Add(new WaveData(EnemyType.Seeker, EnemyWaveType.VLine, EnemyWaveWeaknessType.Red, 8, getEnemyHP(5)));
            list.Add(new WaveData(EnemyType.Shooter, EnemyWaveType.VLine, EnemyWaveWeaknessType.RedBlue, 4, getEnemyHP(5)));
            list.Add(new WaveData(EnemyType.SpinShooter, EnemyWaveType.VLine, EnemyWaveWeaknessType.Blue, 4, getEnemyHP(5)));
            list.Add(new WaveData(EnemyType.Seeker, EnemyWaveType.VLine, EnemyWaveWeaknessType.BlueGreen, 8, getEnemyHP(5)));
            list.Add(new WaveData(EnemyType.SpinShooter, EnemyWaveType.VLine, EnemyWaveWeaknessType.Green, 4, getEnemyHP(5)));
            list.Add(new WaveData(EnemyType.Shooter, EnemyWaveType.VLine, EnemyWaveWeaknessType.GreenYellow, 8, getEnemyHP(5)));
            list.Add(new WaveData(EnemyType.SpinShooter, EnemyWaveType.VLine, EnemyWaveWeaknessType.Yellow, 4, getEnemyHP(5)));
            list.Add(new WaveData(EnemyType.Kamakazi, EnemyWaveType.Block, EnemyWaveWeaknessType.Red, 16, getEnemyHP(5)));
            list.Add(new WaveData(EnemyType.Shooter, EnemyWaveType.X, EnemyWaveWeaknessType.Random, 16, getEnemyHP(5)));
            // getEnemyCount(5, list) gives 85 × 0.5 = 42.5, which rounds to 42. Level 5 is the
            // last level that uses the 0.5 share.
            list.Add(new WaveData(EnemyType.Seeker, EnemyWaveType.Boss, EnemyWaveWeaknessType.Random, 1, getEnemyHP(5)));
            return list;
        }

        /// <summary>
        /// Stage 6 puts ColorSwitch enemies into several slots, at getEnemyHP(6) = 100. Its values
        /// match stage 5 one for one (4,4,4,8,4,4,8,4,8,4,16,16,1, total 85). The two stages differ
        /// in getEnemyCount only through the share: 85 × 0.75 = 63.75 rounds to 64 here, against 42
        /// for stage 5.
        /// </summary>
        private static List<WaveData> GetLevel6Data()
        {
            List<WaveData> list = new List<WaveData>();
            list.Add(new WaveData(EnemyType.Seeker, EnemyWaveType.Random, EnemyWaveWeaknessType.Red, 4, getEnemyHP(6)));
            list.Add(new WaveData(EnemyType.Shooter, EnemyWaveType.Random, EnemyWaveWeaknessType.Red, 4, getEnemyHP(6)));
            list.Add(new WaveData(EnemyType.SpinShooter, EnemyWaveType.VLine, EnemyWaveWeaknessType.Red, 4, getEnemyHP(6)));
            // ColorSwitch first appears here, in the Red VLine slot of 8 that Seeker held in stage
            // 5.
            list.Add(new WaveData(EnemyType.ColorSwitch, EnemyWaveType.VLine, EnemyWaveWeaknessType.Red, 8, getEnemyHP(6)));
            list.Add(new WaveData(EnemyType.ColorSwitch, EnemyWaveType.VLine, EnemyWaveWeaknessType.RedBlue, 4, getEnemyHP(6)));
            list.Add(new WaveData(EnemyType.SpinShooter, EnemyWaveType.VLine, EnemyWaveWeaknessType.Blue, 4, getEnemyHP(6)));
            list.Add(new WaveData(EnemyType.Seeker, EnemyWaveType.VLine, EnemyWaveWeaknessType.BlueGreen, 8, getEnemyHP(6)));
            list.Add(new WaveData(EnemyType.ColorSwitch, EnemyWaveType.VLine, EnemyWaveWeaknessType.Green, 4, getEnemyHP(6)));
            list.Add(new WaveData(EnemyType.Shooter, EnemyWaveType.VLine, EnemyWaveWeaknessType.GreenYellow, 8, getEnemyHP(6)));
            list.Add(new WaveData(EnemyType.ColorSwitch, EnemyWaveType.VLine, EnemyWaveWeaknessType.Yellow, 4, getEnemyHP(6)));
            list.Add(new WaveData(EnemyType.ColorSwitch, EnemyWaveType.Block, EnemyWaveWeaknessType.Red, 16, getEnemyHP(6)));
            list.Add(new WaveData(EnemyType.Shooter, EnemyWaveType.X, EnemyWaveWeaknessType.Random, 16, getEnemyHP(6)));
            list.Add(new WaveData(EnemyType.Seeker, EnemyWaveType.Boss, EnemyWaveWeaknessType.Random, 1, getEnemyHP(6)));
            return list;
        }

        /// <summary>
        /// Stage 7 adds Divide and DeadDivide enemies, all at getEnemyHP(7) = 120. It is grouped by
        /// weakness rather than by a colour walk: four RedBlue entries, four BlueGreen and four
        /// GreenYellow. Each group holds two X entries of 16 plus one Divide and one DeadDivide
        /// VLine or HLine.
        /// </summary>
        private static List<WaveData> GetLevel7Data()
        {
            List<WaveData> list = new List<WaveData>();
            list.Add(new WaveData(EnemyType.Seeker, EnemyWaveType.X, EnemyWaveWeaknessType.RedBlue, 16, getEnemyHP(7)));
            // This Divide entry uses HLine, the first HLine in the stage lists.
            list.Add(new WaveData(EnemyType.Divide, EnemyWaveType.HLine, EnemyWaveWeaknessType.RedBlue, 4, getEnemyHP(7)));
            list.Add(new WaveData(EnemyType.DeadDivide, EnemyWaveType.VLine, EnemyWaveWeaknessType.RedBlue, 4, getEnemyHP(7)));
            list.Add(new WaveData(EnemyType.Shooter, EnemyWaveType.X, EnemyWaveWeaknessType.RedBlue, 16, getEnemyHP(7)));
            list.Add(new WaveData(EnemyType.Shooter, EnemyWaveType.X, EnemyWaveWeaknessType.BlueGreen, 16, getEnemyHP(7)));
            // This Divide entry has 2; the Divide entries in the other two weakness groups have 4.
            list.Add(new WaveData(EnemyType.Divide, EnemyWaveType.VLine, EnemyWaveWeaknessType.BlueGreen, 2, getEnemyHP(7)));
            list.Add(new WaveData(EnemyType.DeadDivide, EnemyWaveType.VLine, EnemyWaveWeaknessType.BlueGreen, 4, getEnemyHP(7)));
            list.Add(new WaveData(EnemyType.Seeker, EnemyWaveType.X, EnemyWaveWeaknessType.BlueGreen, 16, getEnemyHP(7)));
            list.Add(new WaveData(EnemyType.Shooter, EnemyWaveType.X, EnemyWaveWeaknessType.GreenYellow, 16, getEnemyHP(7)));
            list.Add(new WaveData(EnemyType.Divide, EnemyWaveType.VLine, EnemyWaveWeaknessType.GreenYellow, 4, getEnemyHP(7)));
            list.Add(new WaveData(EnemyType.DeadDivide, EnemyWaveType.VLine, EnemyWaveWeaknessType.GreenYellow, 8, getEnemyHP(7)));
            list.Add(new WaveData(EnemyType.Seeker, EnemyWaveType.X, EnemyWaveWeaknessType.GreenYellow, 16, getEnemyHP(7)));
            // The fourth arguments total 123. At level 7's share of 0.75, getEnemyCount returns
            // Math.Round(92.25) = 92.
            list.Add(new WaveData(EnemyType.Seeker, EnemyWaveType.Boss, EnemyWaveWeaknessType.Random, 1, getEnemyHP(7)));
            return list;
        }

        /// <summary>
        /// Stage 8 puts ten entries in the Random formation, followed by one None entry and the
        /// Boss, all at getEnemyHP(8) = 140. SpinShooter, Kamakazi, Normal and Shooter rotate
        /// through two-colour weaknesses. The values total 77, so getEnemyCount(8, list) =
        /// Math.Round(57.75) = 58.
        /// </summary>
        private static List<WaveData> GetLevel8Data()
        {
            List<WaveData> list = new List<WaveData>();
            list.Add(new WaveData(EnemyType.SpinShooter, EnemyWaveType.Random, EnemyWaveWeaknessType.Red, 4, getEnemyHP(8)));
            // BlueYellow is used as a weakness for the first time here.
            list.Add(new WaveData(EnemyType.Kamakazi, EnemyWaveType.Random, EnemyWaveWeaknessType.BlueYellow, 8, getEnemyHP(8)));
            list.Add(new WaveData(EnemyType.Normal, EnemyWaveType.Random, EnemyWaveWeaknessType.GreenYellow, 8, getEnemyHP(8)));
            list.Add(new WaveData(EnemyType.SpinShooter, EnemyWaveType.Random, EnemyWaveWeaknessType.RedBlue, 4, getEnemyHP(8)));
            list.Add(new WaveData(EnemyType.Kamakazi, EnemyWaveType.Random, EnemyWaveWeaknessType.RedBlue, 8, getEnemyHP(8)));
            list.Add(new WaveData(EnemyType.Shooter, EnemyWaveType.Random, EnemyWaveWeaknessType.RedBlue, 8, getEnemyHP(8)));
            list.Add(new WaveData(EnemyType.SpinShooter, EnemyWaveType.Random, EnemyWaveWeaknessType.BlueGreen, 4, getEnemyHP(8)));
            list.Add(new WaveData(EnemyType.Kamakazi, EnemyWaveType.Random, EnemyWaveWeaknessType.BlueGreen, 8, getEnemyHP(8)));
            list.Add(new WaveData(EnemyType.Shooter, EnemyWaveType.Random, EnemyWaveWeaknessType.BlueGreen, 8, getEnemyHP(8)));
            list.Add(new WaveData(EnemyType.SpinShooter, EnemyWaveType.Random, EnemyWaveWeaknessType.GreenYellow, 8, getEnemyHP(8)));
            // This is the only entry before the Boss that is not in the Random formation: eight
            // Normal enemies with a Random weakness.
            list.Add(new WaveData(EnemyType.Normal, EnemyWaveType.None, EnemyWaveWeaknessType.Random, 8, getEnemyHP(8)));
            list.Add(new WaveData(EnemyType.Seeker, EnemyWaveType.Boss, EnemyWaveWeaknessType.Random, 1, getEnemyHP(8)));
            return list;
        }

        /// <summary>
        /// Stage 9 is built from four groups, each ended by one Shooter entry of 1 with no
        /// formation and a Random weakness. The first two groups hold Random entries of 32, 32 and
        /// 16 plus a SpinShooter HLine of 4. The last two groups drop to 16s and an 8. All entries
        /// use getEnemyHP(9) = 160, the first level in the 160 band.
        /// </summary>
        private static List<WaveData> GetLevel9Data()
        {
            List<WaveData> list = new List<WaveData>();
            // 32 is the largest fourth argument in any stage. Two such entries open the first
            // group, and two more open the second.
            list.Add(new WaveData(EnemyType.Normal, EnemyWaveType.Random, EnemyWaveWeaknessType.Red, 32, getEnemyHP(9)));
            list.Add(new WaveData(EnemyType.Seeker, EnemyWaveType.Random, EnemyWaveWeaknessType.Blue, 32, getEnemyHP(9)));
            list.Add(new WaveData(EnemyType.Shooter, EnemyWaveType.Random, EnemyWaveWeaknessType.GreenYellow, 16, getEnemyHP(9)));
            // A SpinShooter HLine of 4 with a Random weakness takes the same position in each of
            // the first three groups.
            list.Add(new WaveData(EnemyType.SpinShooter, EnemyWaveType.HLine, EnemyWaveWeaknessType.Random, 4, getEnemyHP(9)));
            // This Shooter entry of 1 marks the end of a group. The same entry ends each of the
            // four groups.
            list.Add(new WaveData(EnemyType.Shooter, EnemyWaveType.None, EnemyWaveWeaknessType.Random, 1, getEnemyHP(9)));
            list.Add(new WaveData(EnemyType.Normal, EnemyWaveType.Random, EnemyWaveWeaknessType.Green, 32, getEnemyHP(9)));
            list.Add(new WaveData(EnemyType.Seeker, EnemyWaveType.Random, EnemyWaveWeaknessType.Yellow, 32, getEnemyHP(9)));
            list.Add(new WaveData(EnemyType.Shooter, EnemyWaveType.Random, EnemyWaveWeaknessType.BlueYellow, 16, getEnemyHP(9)));
            list.Add(new WaveData(EnemyType.SpinShooter, EnemyWaveType.HLine, EnemyWaveWeaknessType.Random, 4, getEnemyHP(9)));
            list.Add(new WaveData(EnemyType.Shooter, EnemyWaveType.None, EnemyWaveWeaknessType.Random, 1, getEnemyHP(9)));
            list.Add(new WaveData(EnemyType.Normal, EnemyWaveType.Random, EnemyWaveWeaknessType.RedBlue, 16, getEnemyHP(9)));
            list.Add(new WaveData(EnemyType.Seeker, EnemyWaveType.Random, EnemyWaveWeaknessType.BlueGreen, 16, getEnemyHP(9)));
            list.Add(new WaveData(EnemyType.Shooter, EnemyWaveType.Random, EnemyWaveWeaknessType.GreenYellow, 16, getEnemyHP(9)));
            list.Add(new WaveData(EnemyType.SpinShooter, EnemyWaveType.HLine, EnemyWaveWeaknessType.Random, 4, getEnemyHP(9)));
            list.Add(new WaveData(EnemyType.Shooter, EnemyWaveType.None, EnemyWaveWeaknessType.Random, 1, getEnemyHP(9)));
            // RedYellow is used as a weakness for the first time here.
            list.Add(new WaveData(EnemyType.Normal, EnemyWaveType.Random, EnemyWaveWeaknessType.RedYellow, 16, getEnemyHP(9)));
            list.Add(new WaveData(EnemyType.Seeker, EnemyWaveType.Random, EnemyWaveWeaknessType.BlueYellow, 16, getEnemyHP(9)));
            list.Add(new WaveData(EnemyType.Shooter, EnemyWaveType.Random, EnemyWaveWeaknessType.Random, 8, getEnemyHP(9)));
            list.Add(new WaveData(EnemyType.Shooter, EnemyWaveType.None, EnemyWaveWeaknessType.Random, 1, getEnemyHP(9)));
            // Including the separators, the groups total 85, 85, 53 and 41; with the Boss's 1 that
            // makes 265. getEnemyCount(9, list) returns Math.Round(198.75) = 199, the highest
            // result among stages 1 to 10.
            list.Add(new WaveData(EnemyType.Seeker, EnemyWaveType.Boss, EnemyWaveWeaknessType.Random, 1, getEnemyHP(9)));
            return list;
        }

        /// <summary>
        /// Stage 10 repeats a four-entry cycle: a SpinShooter X entry, a single SpinShooter with no
        /// formation, a Shooter Block of 16, and a Kamakazi S formation of 8. The first X entry is
        /// 4 and the later ones are 8. The Block weaknesses step through RedBlue, BlueGreen,
        /// GreenYellow and RedYellow. The fourth cycle has no S entry, and an extra single
        /// SpinShooter comes before the Boss. All entries use getEnemyHP(10) = 160.
        /// </summary>
        private static List<WaveData> GetLevel10Data()
        {
            List<WaveData> list = new List<WaveData>();
            list.Add(new WaveData(EnemyType.SpinShooter,   EnemyWaveType.X,     EnemyWaveWeaknessType.Red,      4, getEnemyHP(10)));
            list.Add(new WaveData(EnemyType.SpinShooter,   EnemyWaveType.None,  EnemyWaveWeaknessType.Red,      1, getEnemyHP(10)));
            list.Add(new WaveData(EnemyType.Shooter,       EnemyWaveType.Block, EnemyWaveWeaknessType.RedBlue,  16, getEnemyHP(10)));
            // This is the first use of the S formation. All three S entries in this stage carry a
            // Random weakness.
            list.Add(new WaveData(EnemyType.Kamakazi,      EnemyWaveType.S,     EnemyWaveWeaknessType.Random,   8, getEnemyHP(10)));
            list.Add(new WaveData(EnemyType.SpinShooter,   EnemyWaveType.X,     EnemyWaveWeaknessType.Blue,     8, getEnemyHP(10)));
            list.Add(new WaveData(EnemyType.SpinShooter,   EnemyWaveType.None,  EnemyWaveWeaknessType.Red,      1, getEnemyHP(10)));
            list.Add(new WaveData(EnemyType.Shooter,       EnemyWaveType.Block, EnemyWaveWeaknessType.BlueGreen,16, getEnemyHP(10)));
            list.Add(new WaveData(EnemyType.Kamakazi,      EnemyWaveType.S,     EnemyWaveWeaknessType.Random,   8, getEnemyHP(10)));
            list.Add(new WaveData(EnemyType.SpinShooter,   EnemyWaveType.X,     EnemyWaveWeaknessType.Green,    8, getEnemyHP(10)));
            list.Add(new WaveData(EnemyType.SpinShooter,   EnemyWaveType.None,  EnemyWaveWeaknessType.Red,      1, getEnemyHP(10)));
            list.Add(new WaveData(EnemyType.Shooter,       EnemyWaveType.Block, EnemyWaveWeaknessType.GreenYellow,16, getEnemyHP(10)));
            list.Add(new WaveData(EnemyType.Kamakazi,      EnemyWaveType.S,     EnemyWaveWeaknessType.Random,   8, getEnemyHP(10)));
            list.Add(new WaveData(EnemyType.SpinShooter,   EnemyWaveType.X,     EnemyWaveWeaknessType.Yellow,   8, getEnemyHP(10)));
            list.Add(new WaveData(EnemyType.SpinShooter,   EnemyWaveType.None,  EnemyWaveWeaknessType.Red,      1, getEnemyHP(10)));
            list.Add(new WaveData(EnemyType.Shooter,       EnemyWaveType.Block, EnemyWaveWeaknessType.RedYellow, 16, getEnemyHP(10)));           
            list.Add(new WaveData(EnemyType.SpinShooter,   EnemyWaveType.None,  EnemyWaveWeaknessType.Red,      1, getEnemyHP(10)));
            // The values total 122. getEnemyCount(10, list) computes 91.5 and rounds to the even
            // 92. Level 10 is the last level whose getKillCountMultiplier base is level × 100, so
            // 1000 / 92 ≈ 10.87 rounds to 11.
            list.Add(new WaveData(EnemyType.Seeker,        EnemyWaveType.Boss,  EnemyWaveWeaknessType.Random,   1, getEnemyHP(10)));
            return list;
        }

        /// <summary>
        /// Stage 11 mixes seven enemy types and is the first stage with MiniBoss entries, five of
        /// them placed in the middle of the list. The HP arguments alternate between getEnemyHP(11)
        /// and getEnemyHP(10). Both return 160, so every entry holds the same HP. The values total
        /// 113, and at level 11's share of 0.85 getEnemyCount returns Math.Round(96.05) = 96.
        /// </summary>
        private static List<WaveData> GetLevel11Data()
        {
            List<WaveData> list = new List<WaveData>();
            list.Add(new WaveData(EnemyType.SpinShooter,      EnemyWaveType.X,          EnemyWaveWeaknessType.BlueGreen,  4, getEnemyHP(11)));
            list.Add(new WaveData(EnemyType.Divide,           EnemyWaveType.X,          EnemyWaveWeaknessType.Yellow,     7, getEnemyHP(11)));
            // RedGreen is used as a weakness for the first time here.
            list.Add(new WaveData(EnemyType.DeadDivide,       EnemyWaveType.VLine,      EnemyWaveWeaknessType.RedGreen,   4, getEnemyHP(11)));
            // This Divide MiniBoss of 6 is the first MiniBoss of the stage. Four Normal MiniBoss
            // entries follow, separated by None entries of 1 and a Block of 16.
            list.Add(new WaveData(EnemyType.Divide,           EnemyWaveType.MiniBoss,   EnemyWaveWeaknessType.Yellow,     6, getEnemyHP(11)));
            list.Add(new WaveData(EnemyType.DeadDivide,       EnemyWaveType.VLine,      EnemyWaveWeaknessType.BlueYellow, 4, getEnemyHP(11)));
            list.Add(new WaveData(EnemyType.Normal,           EnemyWaveType.MiniBoss,   EnemyWaveWeaknessType.Red,        8, getEnemyHP(11)));
            // getEnemyHP(10) returns 160, the same as getEnemyHP(11), so this entry's HP matches
            // its neighbours. Giving either level its own value in getEnemyHP would make them
            // differ.
            list.Add(new WaveData(EnemyType.Normal,           EnemyWaveType.None,       EnemyWaveWeaknessType.Red,        1, getEnemyHP(10)));
            list.Add(new WaveData(EnemyType.Normal,           EnemyWaveType.MiniBoss,   EnemyWaveWeaknessType.RedBlue,    1, getEnemyHP(11)));
            list.Add(new WaveData(EnemyType.Normal,           EnemyWaveType.Block,      EnemyWaveWeaknessType.Red,       16, getEnemyHP(10)));
            list.Add(new WaveData(EnemyType.Normal,           EnemyWaveType.MiniBoss,   EnemyWaveWeaknessType.Blue,       1, getEnemyHP(11)));
            list.Add(new WaveData(EnemyType.Normal,           EnemyWaveType.None,       EnemyWaveWeaknessType.Red,        1, getEnemyHP(10)));
            list.Add(new WaveData(EnemyType.Normal,           EnemyWaveType.MiniBoss,   EnemyWaveWeaknessType.Blue,       2, getEnemyHP(11)));
            list.Add(new WaveData(EnemyType.Normal,           EnemyWaveType.X,          EnemyWaveWeaknessType.Green,     16, getEnemyHP(11)));
            list.Add(new WaveData(EnemyType.DeadDivide,       EnemyWaveType.X,          EnemyWaveWeaknessType.Yellow,     4, getEnemyHP(11)));
            list.Add(new WaveData(EnemyType.ColorSwitch,      EnemyWaveType.HLine,      EnemyWaveWeaknessType.Yellow,     8, getEnemyHP(11)));
            list.Add(new WaveData(EnemyType.Divide,           EnemyWaveType.S,          EnemyWaveWeaknessType.Blue,       4, getEnemyHP(11)));
            list.Add(new WaveData(EnemyType.SpinShooter,      EnemyWaveType.Random,     EnemyWaveWeaknessType.BlueGreen,  8, getEnemyHP(11)));
            list.Add(new WaveData(EnemyType.Seeker,           EnemyWaveType.Block,      EnemyWaveWeaknessType.Yellow,     8, getEnemyHP(11)));
            list.Add(new WaveData(EnemyType.SinCurve,         EnemyWaveType.Random,     EnemyWaveWeaknessType.RedYellow,  8, getEnemyHP(11)));
            list.Add(new WaveData(EnemyType.Normal,           EnemyWaveType.None,       EnemyWaveWeaknessType.Red,        1, getEnemyHP(10)));
            // Both closing entries pass getEnemyHP(10) = 160. getKillCountMultiplier(11, 96) uses
            // the base (11 − 9) × 1000 = 2000, and 2000 / 96 ≈ 20.83 rounds to 21.
            list.Add(new WaveData(EnemyType.Seeker,           EnemyWaveType.Boss,       EnemyWaveWeaknessType.Random,     1, getEnemyHP(10)));
            return list;
        }

        /// <summary>
        /// Stage 12 adds Shield enemies at getEnemyHP(12) = 160 and places three MiniBoss entries
        /// (Shield, Shooter, Shield) through the middle. The values total 115, so getEnemyCount(12,
        /// list) returns Math.Round(97.75) = 98.
        /// </summary>
        private static List<WaveData> GetLevel12Data()
        {
            List<WaveData> list = new List<WaveData>();
            list.Add(new WaveData(EnemyType.Shield,         EnemyWaveType.VLine,          EnemyWaveWeaknessType.BlueGreen, 4, getEnemyHP(12)));
            list.Add(new WaveData(EnemyType.SpinShooter,    EnemyWaveType.HLine,          EnemyWaveWeaknessType.BlueYellow, 4, getEnemyHP(12)));
            list.Add(new WaveData(EnemyType.Shooter,        EnemyWaveType.X,              EnemyWaveWeaknessType.Random, 4, getEnemyHP(12)));
            list.Add(new WaveData(EnemyType.ColorSwitch,    EnemyWaveType.HLine,          EnemyWaveWeaknessType.Yellow, 4, getEnemyHP(12)));
            list.Add(new WaveData(EnemyType.Divide,         EnemyWaveType.VLine,          EnemyWaveWeaknessType.Random, 4, getEnemyHP(12)));
            list.Add(new WaveData(EnemyType.Shooter,        EnemyWaveType.Block,          EnemyWaveWeaknessType.Blue, 4, getEnemyHP(12)));
            list.Add(new WaveData(EnemyType.Divide,         EnemyWaveType.None,           EnemyWaveWeaknessType.Random, 12, getEnemyHP(12)));
            list.Add(new WaveData(EnemyType.Shield,         EnemyWaveType.MiniBoss,       EnemyWaveWeaknessType.RedGreen, 9, getEnemyHP(12)));
            list.Add(new WaveData(EnemyType.Kamakazi,       EnemyWaveType.S,              EnemyWaveWeaknessType.Red, 12, getEnemyHP(12)));
            list.Add(new WaveData(EnemyType.Shooter,        EnemyWaveType.MiniBoss,       EnemyWaveWeaknessType.RedBlue, 8, getEnemyHP(12)));
            list.Add(new WaveData(EnemyType.Shield,         EnemyWaveType.Random,         EnemyWaveWeaknessType.BlueYellow, 4, getEnemyHP(12)));
            list.Add(new WaveData(EnemyType.Normal,         EnemyWaveType.VLine,          EnemyWaveWeaknessType.BlueYellow, 8, getEnemyHP(12)));
            list.Add(new WaveData(EnemyType.Shooter,        EnemyWaveType.S,              EnemyWaveWeaknessType.GreenYellow, 12, getEnemyHP(12)));
            list.Add(new WaveData(EnemyType.Shield,         EnemyWaveType.MiniBoss,       EnemyWaveWeaknessType.RedYellow, 8, getEnemyHP(12)));
            list.Add(new WaveData(EnemyType.Seeker,         EnemyWaveType.VLine,          EnemyWaveWeaknessType.RedBlue, 4, getEnemyHP(12)));
            list.Add(new WaveData(EnemyType.SinCurve,       EnemyWaveType.Block,          EnemyWaveWeaknessType.Blue, 12, getEnemyHP(12)));
            // The last two entries pass getEnemyHP(10), which is 160, equal to getEnemyHP(12).
            list.Add(new WaveData(EnemyType.Normal,         EnemyWaveType.None,           EnemyWaveWeaknessType.Red, 1, getEnemyHP(10)));
            list.Add(new WaveData(EnemyType.Seeker,         EnemyWaveType.Boss,           EnemyWaveWeaknessType.Random, 1, getEnemyHP(10)));
            return list;
        }

        /// <summary>
        /// Stage 13 holds 22 entries at getEnemyHP(13) = 160; the Boss passes getEnemyHP(10), also
        /// 160. A Normal entry of 8 with no formation and a Blue weakness appears at the fifth,
        /// eleventh and next-to-last positions. The values total 191, so getEnemyCount(13, list) =
        /// Math.Round(162.35) = 162. The kill-count base is 4000, and 4000 / 162 ≈ 24.7 rounds to
        /// 25.
        /// </summary>
        private static List<WaveData> GetLevel13Data()
        {
            List<WaveData> list = new List<WaveData>();
            list.Add(new WaveData(EnemyType.SinCurve,           EnemyWaveType.X,          EnemyWaveWeaknessType.Yellow, 16, getEnemyHP(13)));
            list.Add(new WaveData(EnemyType.Shield,             EnemyWaveType.HLine,      EnemyWaveWeaknessType.Yellow, 12, getEnemyHP(13)));
            list.Add(new WaveData(EnemyType.Normal,             EnemyWaveType.Block,      EnemyWaveWeaknessType.Blue, 10, getEnemyHP(13)));
            list.Add(new WaveData(EnemyType.Divide,             EnemyWaveType.S,          EnemyWaveWeaknessType.Green, 14, getEnemyHP(13)));
            list.Add(new WaveData(EnemyType.Normal,             EnemyWaveType.None,       EnemyWaveWeaknessType.Blue, 8, getEnemyHP(13)));
            list.Add(new WaveData(EnemyType.Kamakazi,           EnemyWaveType.X,          EnemyWaveWeaknessType.Red, 14, getEnemyHP(13)));
            list.Add(new WaveData(EnemyType.ColorSwitch,        EnemyWaveType.VLine,      EnemyWaveWeaknessType.BlueYellow, 8, getEnemyHP(13)));
            list.Add(new WaveData(EnemyType.Kamakazi,           EnemyWaveType.MiniBoss,   EnemyWaveWeaknessType.GreenYellow, 1, getEnemyHP(13)));
            list.Add(new WaveData(EnemyType.ColorSwitch,        EnemyWaveType.Random,     EnemyWaveWeaknessType.RedBlue, 2, getEnemyHP(13)));
            list.Add(new WaveData(EnemyType.Divide,             EnemyWaveType.HLine,      EnemyWaveWeaknessType.Green, 4, getEnemyHP(13)));
            list.Add(new WaveData(EnemyType.Normal,             EnemyWaveType.None,       EnemyWaveWeaknessType.Blue, 8, getEnemyHP(13)));
            list.Add(new WaveData(EnemyType.Normal,             EnemyWaveType.S,          EnemyWaveWeaknessType.BlueGreen, 16, getEnemyHP(13)));
            list.Add(new WaveData(EnemyType.Divide,             EnemyWaveType.VLine,      EnemyWaveWeaknessType.Green, 10, getEnemyHP(13)));
            list.Add(new WaveData(EnemyType.Normal,             EnemyWaveType.Random,     EnemyWaveWeaknessType.BlueYellow, 10, getEnemyHP(13)));
            list.Add(new WaveData(EnemyType.DeadDivide,         EnemyWaveType.MiniBoss,   EnemyWaveWeaknessType.Green, 1, getEnemyHP(13)));
            list.Add(new WaveData(EnemyType.SinCurve,           EnemyWaveType.X,          EnemyWaveWeaknessType.Random, 8, getEnemyHP(13)));
            list.Add(new WaveData(EnemyType.SinCurve,           EnemyWaveType.MiniBoss,   EnemyWaveWeaknessType.Green, 2, getEnemyHP(13)));
            list.Add(new WaveData(EnemyType.SpinShooter,        EnemyWaveType.VLine,      EnemyWaveWeaknessType.RedGreen, 8, getEnemyHP(13)));
            list.Add(new WaveData(EnemyType.Seeker,             EnemyWaveType.Random,     EnemyWaveWeaknessType.Red, 16, getEnemyHP(13)));
            // The Shield MiniBoss of 14 is the largest MiniBoss in this stage. The three earlier
            // MiniBoss entries are 1, 1 and 2.
            list.Add(new WaveData(EnemyType.Shield,             EnemyWaveType.MiniBoss,   EnemyWaveWeaknessType.RedBlue, 14, getEnemyHP(13)));
            list.Add(new WaveData(EnemyType.Normal,             EnemyWaveType.None,       EnemyWaveWeaknessType.Blue, 8, getEnemyHP(13)));
            list.Add(new WaveData(EnemyType.Seeker,             EnemyWaveType.Boss,       EnemyWaveWeaknessType.Random, 1, getEnemyHP(10)));
            return list;
        }

        /// <summary>
        /// Stage 14 is the first stage with Boss entries in the middle of the list. There are five,
        /// of values 6, 8, 4, 2 and 10 and of several enemy types, before the closing Seeker Boss
        /// of 1. All entries use getEnemyHP(14) = 160, except the closing one, which passes
        /// getEnemyHP(10), also 160.
        /// </summary>
        private static List<WaveData> GetLevel14Data()
        {
            List<WaveData> list = new List<WaveData>();

            list.Add(new WaveData(EnemyType.DeadDivide,         EnemyWaveType.None,     EnemyWaveWeaknessType.Red, 10, getEnemyHP(14)));
            list.Add(new WaveData(EnemyType.Kamakazi,           EnemyWaveType.Block,    EnemyWaveWeaknessType.Random, 8, getEnemyHP(14)));
            list.Add(new WaveData(EnemyType.SpinShooter,        EnemyWaveType.S,        EnemyWaveWeaknessType.GreenYellow, 12, getEnemyHP(14)));
            // From here on, the Boss wave type is not limited to a stage's last line. Stages 15,
            // 16, 18 and 20 also hold Boss entries before their final one.
            list.Add(new WaveData(EnemyType.SinCurve,           EnemyWaveType.Boss,     EnemyWaveWeaknessType.Random, 6, getEnemyHP(14)));
            list.Add(new WaveData(EnemyType.Divide,             EnemyWaveType.Boss,     EnemyWaveWeaknessType.Green, 8, getEnemyHP(14)));
            list.Add(new WaveData(EnemyType.Normal,             EnemyWaveType.Block,    EnemyWaveWeaknessType.BlueGreen, 16, getEnemyHP(14)));
            list.Add(new WaveData(EnemyType.SinCurve,           EnemyWaveType.S,        EnemyWaveWeaknessType.Yellow, 6, getEnemyHP(14)));
            list.Add(new WaveData(EnemyType.SpinShooter,        EnemyWaveType.Block,    EnemyWaveWeaknessType.Yellow, 10, getEnemyHP(14)));
            list.Add(new WaveData(EnemyType.Divide,             EnemyWaveType.X,        EnemyWaveWeaknessType.Green, 2, getEnemyHP(14)));
            list.Add(new WaveData(EnemyType.Shield,             EnemyWaveType.None,     EnemyWaveWeaknessType.Random, 4, getEnemyHP(14)));
            list.Add(new WaveData(EnemyType.Divide,             EnemyWaveType.X,        EnemyWaveWeaknessType.GreenYellow, 10, getEnemyHP(14)));
            list.Add(new WaveData(EnemyType.ColorSwitch,        EnemyWaveType.Boss,     EnemyWaveWeaknessType.BlueYellow, 4, getEnemyHP(14)));
            list.Add(new WaveData(EnemyType.Divide,             EnemyWaveType.Boss,     EnemyWaveWeaknessType.BlueGreen, 2, getEnemyHP(14)));
            list.Add(new WaveData(EnemyType.SpinShooter,        EnemyWaveType.MiniBoss, EnemyWaveWeaknessType.RedBlue, 2, getEnemyHP(14)));
            list.Add(new WaveData(EnemyType.Seeker,             EnemyWaveType.Random,   EnemyWaveWeaknessType.Random, 16, getEnemyHP(14)));
            list.Add(new WaveData(EnemyType.SpinShooter,        EnemyWaveType.X,        EnemyWaveWeaknessType.Blue, 12, getEnemyHP(14)));
            list.Add(new WaveData(EnemyType.Seeker,             EnemyWaveType.HLine,    EnemyWaveWeaknessType.Random, 18, getEnemyHP(14)));
            list.Add(new WaveData(EnemyType.Divide,             EnemyWaveType.Boss,     EnemyWaveWeaknessType.RedGreen, 10, getEnemyHP(14)));
            list.Add(new WaveData(EnemyType.ColorSwitch,        EnemyWaveType.None,     EnemyWaveWeaknessType.BlueYellow, 10, getEnemyHP(14)));
            list.Add(new WaveData(EnemyType.DeadDivide,         EnemyWaveType.Random,   EnemyWaveWeaknessType.Random, 12, getEnemyHP(14)));
            // The values total 179, so getEnemyCount(14, list) = Math.Round(152.15) = 152.
            // getKillCountMultiplier(14, 152) = 5000 / 152 ≈ 32.9, which rounds to 33.
            list.Add(new WaveData(EnemyType.Seeker,             EnemyWaveType.Boss,     EnemyWaveWeaknessType.Random, 1, getEnemyHP(10)));
            return list;
        }

        /// <summary>
        /// Stage 15 opens with four Seeker entries and holds five MiniBoss entries and two Boss
        /// entries. The stage closes with a SpinShooter Boss rather than a Seeker. Every entry uses
        /// getEnemyHP(15) = 160.
        /// </summary>
        private static List<WaveData> GetLevel15Data()
        {
            List<WaveData> list = new List<WaveData>();

            list.Add(new WaveData(EnemyType.Seeker,             EnemyWaveType.Random,   EnemyWaveWeaknessType.Random,       14, getEnemyHP(15)));
            list.Add(new WaveData(EnemyType.Seeker,             EnemyWaveType.Block,    EnemyWaveWeaknessType.BlueGreen,    4, getEnemyHP(15)));
            // This Seeker MiniBoss of 12 sits between two BlueGreen Seeker Blocks of 4.
            list.Add(new WaveData(EnemyType.Seeker,             EnemyWaveType.MiniBoss, EnemyWaveWeaknessType.BlueGreen,    12, getEnemyHP(15)));
            list.Add(new WaveData(EnemyType.Seeker,             EnemyWaveType.Block,    EnemyWaveWeaknessType.BlueGreen,    4, getEnemyHP(15)));
            list.Add(new WaveData(EnemyType.Divide,             EnemyWaveType.MiniBoss, EnemyWaveWeaknessType.BlueGreen,    18, getEnemyHP(15)));
            list.Add(new WaveData(EnemyType.Normal,             EnemyWaveType.None,     EnemyWaveWeaknessType.BlueYellow,   14, getEnemyHP(15)));
            list.Add(new WaveData(EnemyType.Seeker,             EnemyWaveType.S,        EnemyWaveWeaknessType.BlueYellow,   18, getEnemyHP(15)));
            list.Add(new WaveData(EnemyType.ColorSwitch,        EnemyWaveType.HLine,    EnemyWaveWeaknessType.Red,          14, getEnemyHP(15)));
            list.Add(new WaveData(EnemyType.DeadDivide,         EnemyWaveType.MiniBoss, EnemyWaveWeaknessType.RedBlue,      18, getEnemyHP(15)));
            list.Add(new WaveData(EnemyType.Shooter,            EnemyWaveType.X,        EnemyWaveWeaknessType.GreenYellow,  16, getEnemyHP(15)));
            list.Add(new WaveData(EnemyType.Shooter,            EnemyWaveType.HLine,    EnemyWaveWeaknessType.RedBlue,      18, getEnemyHP(15)));
            // This MiniBoss entry carries 0, so it adds nothing to a sum of fourth arguments, but
            // it keeps its place in the list order.
            list.Add(new WaveData(EnemyType.ColorSwitch,        EnemyWaveType.MiniBoss, EnemyWaveWeaknessType.Red,          0, getEnemyHP(15)));
            list.Add(new WaveData(EnemyType.Seeker,             EnemyWaveType.S,        EnemyWaveWeaknessType.RedBlue,      4, getEnemyHP(15)));
            list.Add(new WaveData(EnemyType.Kamakazi,           EnemyWaveType.Random,   EnemyWaveWeaknessType.RedBlue,      12, getEnemyHP(15)));
            list.Add(new WaveData(EnemyType.Shield,             EnemyWaveType.Boss,     EnemyWaveWeaknessType.Red,          4, getEnemyHP(15)));
            list.Add(new WaveData(EnemyType.Normal,             EnemyWaveType.Block,    EnemyWaveWeaknessType.BlueGreen,    6, getEnemyHP(15)));
            list.Add(new WaveData(EnemyType.Shield,             EnemyWaveType.MiniBoss, EnemyWaveWeaknessType.Green,        4, getEnemyHP(15)));
            list.Add(new WaveData(EnemyType.Kamakazi,           EnemyWaveType.Block,    EnemyWaveWeaknessType.GreenYellow,  10, getEnemyHP(15)));
            list.Add(new WaveData(EnemyType.Seeker,             EnemyWaveType.None,     EnemyWaveWeaknessType.BlueGreen,    4, getEnemyHP(15)));
            // The closing Boss also carries 0, so the total of 194 comes entirely from the earlier
            // entries. getEnemyCount(15, list) returns Math.Round(164.9) = 165.
            // getKillCountMultiplier(15, 165) = 6000 / 165 ≈ 36.4, which rounds to 36.
            list.Add(new WaveData(EnemyType.SpinShooter,        EnemyWaveType.Boss,     EnemyWaveWeaknessType.Random,       0, getEnemyHP(15)));
            return list;
        }

        /// <summary>
        /// Stage 16 relies heavily on Shooter entries, including identical None/Random entries of
        /// 18 at the fifth, fourteenth and twentieth positions. It also holds three MiniBoss and
        /// three mid-list Boss entries before closing with a Kamakazi Boss of 10. Every entry uses
        /// getEnemyHP(16) = 160.
        /// </summary>
        private static List<WaveData> GetLevel16Data()
        {
            List<WaveData> list = new List<WaveData>();

            list.Add(new WaveData(EnemyType.Normal,             EnemyWaveType.MiniBoss,     EnemyWaveWeaknessType.RedGreen,     8, getEnemyHP(16)));
            list.Add(new WaveData(EnemyType.Shooter,            EnemyWaveType.Random,       EnemyWaveWeaknessType.BlueGreen,    4, getEnemyHP(16)));
            list.Add(new WaveData(EnemyType.Kamakazi,           EnemyWaveType.MiniBoss,     EnemyWaveWeaknessType.Yellow,       10, getEnemyHP(16)));
            list.Add(new WaveData(EnemyType.Shooter,            EnemyWaveType.Random,       EnemyWaveWeaknessType.BlueGreen,    4, getEnemyHP(16)));
            list.Add(new WaveData(EnemyType.Shooter,            EnemyWaveType.None,         EnemyWaveWeaknessType.Random,       18, getEnemyHP(16)));
            list.Add(new WaveData(EnemyType.Shooter,            EnemyWaveType.HLine,        EnemyWaveWeaknessType.BlueGreen,    12, getEnemyHP(16)));
            list.Add(new WaveData(EnemyType.Shooter,            EnemyWaveType.X,            EnemyWaveWeaknessType.RedBlue,      18, getEnemyHP(16)));
            list.Add(new WaveData(EnemyType.DeadDivide,         EnemyWaveType.Boss,         EnemyWaveWeaknessType.Blue,         2, getEnemyHP(16)));
            list.Add(new WaveData(EnemyType.ColorSwitch,        EnemyWaveType.Block,        EnemyWaveWeaknessType.Blue,         8, getEnemyHP(16)));
            list.Add(new WaveData(EnemyType.SpinShooter,        EnemyWaveType.S,            EnemyWaveWeaknessType.RedBlue,      14, getEnemyHP(16)));
            list.Add(new WaveData(EnemyType.Kamakazi,           EnemyWaveType.Boss,         EnemyWaveWeaknessType.Blue,         12, getEnemyHP(16)));
            list.Add(new WaveData(EnemyType.ColorSwitch,        EnemyWaveType.Random,       EnemyWaveWeaknessType.Green,        14, getEnemyHP(16)));
            list.Add(new WaveData(EnemyType.SpinShooter,        EnemyWaveType.Boss,         EnemyWaveWeaknessType.BlueGreen,    6, getEnemyHP(16)));
            list.Add(new WaveData(EnemyType.Shooter,            EnemyWaveType.None,         EnemyWaveWeaknessType.Random,       18, getEnemyHP(16)));
            list.Add(new WaveData(EnemyType.Seeker,             EnemyWaveType.VLine,        EnemyWaveWeaknessType.BlueYellow,   2, getEnemyHP(16)));
            list.Add(new WaveData(EnemyType.SpinShooter,        EnemyWaveType.X,            EnemyWaveWeaknessType.Blue,         12, getEnemyHP(16)));
            list.Add(new WaveData(EnemyType.DeadDivide,         EnemyWaveType.MiniBoss,     EnemyWaveWeaknessType.Green,        16, getEnemyHP(16)));
            list.Add(new WaveData(EnemyType.Normal,             EnemyWaveType.Random,       EnemyWaveWeaknessType.Yellow,       10, getEnemyHP(16)));
            // This S-formation Shooter entry of 0 adds nothing to the stage's total of 216.
            list.Add(new WaveData(EnemyType.Shooter,            EnemyWaveType.S,            EnemyWaveWeaknessType.RedGreen,     0, getEnemyHP(16)));
            list.Add(new WaveData(EnemyType.Shooter,            EnemyWaveType.None,         EnemyWaveWeaknessType.Random,       18, getEnemyHP(16)));
            // Level 16 is the first level with the 0.9 share: 216 × 0.9 = 194.4 rounds to 194.
            // getKillCountMultiplier(16, 194) = 7000 / 194 ≈ 36.1, which rounds to 36.
            list.Add(new WaveData(EnemyType.Kamakazi,           EnemyWaveType.Boss,         EnemyWaveWeaknessType.Random,       10, getEnemyHP(16)));
            return list;
        }

        /// <summary>
        /// Stage 17 spreads nineteen entries over every formation type seen in these lists, at
        /// getEnemyHP(17) = 160. Its two MiniBoss entries are a Normal and a Seeker, 4 each. The
        /// closing Seeker Boss carries 17, the stage number.
        /// </summary>
        private static List<WaveData> GetLevel17Data()
        {
            List<WaveData> list = new List<WaveData>();
            list.Add(new WaveData(EnemyType.Seeker,         EnemyWaveType.Random,   EnemyWaveWeaknessType.BlueYellow,   8, getEnemyHP(17)));
            list.Add(new WaveData(EnemyType.SinCurve,       EnemyWaveType.Random,   EnemyWaveWeaknessType.RedYellow,    8, getEnemyHP(17)));
            list.Add(new WaveData(EnemyType.Divide,         EnemyWaveType.Random,   EnemyWaveWeaknessType.Blue,         10, getEnemyHP(17)));
            list.Add(new WaveData(EnemyType.Seeker,         EnemyWaveType.None,     EnemyWaveWeaknessType.GreenYellow,  8, getEnemyHP(17)));
            list.Add(new WaveData(EnemyType.Shooter,        EnemyWaveType.Random,   EnemyWaveWeaknessType.RedYellow,    18, getEnemyHP(17)));
            list.Add(new WaveData(EnemyType.Kamakazi,       EnemyWaveType.HLine,    EnemyWaveWeaknessType.GreenYellow,  10, getEnemyHP(17)));
            list.Add(new WaveData(EnemyType.Normal,         EnemyWaveType.None,     EnemyWaveWeaknessType.BlueYellow,   2, getEnemyHP(17)));
            list.Add(new WaveData(EnemyType.Normal,         EnemyWaveType.VLine,    EnemyWaveWeaknessType.GreenYellow,  2, getEnemyHP(17)));
            list.Add(new WaveData(EnemyType.DeadDivide,     EnemyWaveType.X,        EnemyWaveWeaknessType.RedGreen,     18, getEnemyHP(17)));
            list.Add(new WaveData(EnemyType.Shooter,        EnemyWaveType.None,     EnemyWaveWeaknessType.RedGreen,     4, getEnemyHP(17)));
            list.Add(new WaveData(EnemyType.Shield,         EnemyWaveType.Block,    EnemyWaveWeaknessType.Blue,         12, getEnemyHP(17)));
            list.Add(new WaveData(EnemyType.Normal,         EnemyWaveType.VLine,    EnemyWaveWeaknessType.RedGreen,     18, getEnemyHP(17)));
            list.Add(new WaveData(EnemyType.Normal,         EnemyWaveType.MiniBoss, EnemyWaveWeaknessType.Green,        4, getEnemyHP(17)));
            list.Add(new WaveData(EnemyType.SinCurve,       EnemyWaveType.S,        EnemyWaveWeaknessType.Random,       8, getEnemyHP(17)));
            list.Add(new WaveData(EnemyType.SpinShooter,    EnemyWaveType.None,     EnemyWaveWeaknessType.RedBlue,      2, getEnemyHP(17)));
            list.Add(new WaveData(EnemyType.Seeker,         EnemyWaveType.MiniBoss, EnemyWaveWeaknessType.Blue,         4, getEnemyHP(17)));
            list.Add(new WaveData(EnemyType.Divide,         EnemyWaveType.HLine,    EnemyWaveWeaknessType.Red,          16, getEnemyHP(17)));
            list.Add(new WaveData(EnemyType.SpinShooter,    EnemyWaveType.None,     EnemyWaveWeaknessType.BlueYellow,   16, getEnemyHP(17)));
            // The values total 185. At 0.9 that is about 166.5, which rounds to 166.
            // getKillCountMultiplier(17, 166) = 8000 / 166 ≈ 48.2, which rounds to 48.
            list.Add(new WaveData(EnemyType.Seeker,         EnemyWaveType.Boss,     EnemyWaveWeaknessType.Random,       17, getEnemyHP(17)));
            return list;
        }

        /// <summary>
        /// Stage 18 places two Boss entries mid-list and one DeadDivide MiniBoss of 1, and uses the
        /// Block formation six times. The two Boss entries are a ColorSwitch of 16 and a Seeker of
        /// 10. Every entry takes getEnemyHP(18) = 160, the last level in the 160 band. The closing
        /// Seeker Boss carries 18, and the fourth arguments total 195.
        /// </summary>
        private static List<WaveData> GetLevel18Data()
        {
            List<WaveData> list = new List<WaveData>();
            list.Add(new WaveData(EnemyType.SinCurve,       EnemyWaveType.X,   EnemyWaveWeaknessType.Random,      10, getEnemyHP(18)));
            list.Add(new WaveData(EnemyType.DeadDivide,     EnemyWaveType.S,   EnemyWaveWeaknessType.BlueGreen,   8, getEnemyHP(18)));
            // This ColorSwitch Boss of 16 is the third line and the larger of the stage's two
            // mid-list Boss entries.
            list.Add(new WaveData(EnemyType.ColorSwitch,    EnemyWaveType.Boss,   EnemyWaveWeaknessType.BlueYellow,   16, getEnemyHP(18)));
            list.Add(new WaveData(EnemyType.Shield,         EnemyWaveType.Block,     EnemyWaveWeaknessType.GreenYellow,   14, getEnemyHP(18)));
            list.Add(new WaveData(EnemyType.Normal,         EnemyWaveType.Block,   EnemyWaveWeaknessType.Random,      10, getEnemyHP(18)));
            list.Add(new WaveData(EnemyType.Seeker,         EnemyWaveType.VLine, EnemyWaveWeaknessType.BlueGreen,   6, getEnemyHP(18)));
            list.Add(new WaveData(EnemyType.Kamakazi,       EnemyWaveType.Block,   EnemyWaveWeaknessType.Green,      16, getEnemyHP(18)));
            list.Add(new WaveData(EnemyType.Seeker,         EnemyWaveType.X,     EnemyWaveWeaknessType.Red,          18, getEnemyHP(18)));
            list.Add(new WaveData(EnemyType.Seeker,         EnemyWaveType.Boss,   EnemyWaveWeaknessType.Yellow,    10, getEnemyHP(18)));
            list.Add(new WaveData(EnemyType.SinCurve,       EnemyWaveType.X,     EnemyWaveWeaknessType.BlueGreen,   18, getEnemyHP(18)));
            list.Add(new WaveData(EnemyType.Kamakazi,       EnemyWaveType.None,   EnemyWaveWeaknessType.Red,    16, getEnemyHP(18)));
            list.Add(new WaveData(EnemyType.ColorSwitch,    EnemyWaveType.X,     EnemyWaveWeaknessType.BlueYellow,   4, getEnemyHP(18)));
            list.Add(new WaveData(EnemyType.DeadDivide,     EnemyWaveType.Block, EnemyWaveWeaknessType.RedGreen,   2, getEnemyHP(18)));
            list.Add(new WaveData(EnemyType.Shield,         EnemyWaveType.Block, EnemyWaveWeaknessType.Red,   4, getEnemyHP(18)));
            list.Add(new WaveData(EnemyType.Kamakazi,       EnemyWaveType.Block,     EnemyWaveWeaknessType.Blue,       10, getEnemyHP(18)));
            list.Add(new WaveData(EnemyType.DeadDivide,     EnemyWaveType.MiniBoss,   EnemyWaveWeaknessType.RedGreen,      1, getEnemyHP(18)));
            list.Add(new WaveData(EnemyType.Seeker,         EnemyWaveType.HLine,     EnemyWaveWeaknessType.Green,      10, getEnemyHP(18)));
            list.Add(new WaveData(EnemyType.ColorSwitch,    EnemyWaveType.None,   EnemyWaveWeaknessType.Blue,    4, getEnemyHP(18)));
            list.Add(new WaveData(EnemyType.Seeker,         EnemyWaveType.Boss,     EnemyWaveWeaknessType.Random,       18, getEnemyHP(18)));
            return list;
        }

        /// <summary>
        /// Stage 19 raises HP to getEnemyHP(19) = 200 and closes with a Seeker Boss of 19. It has
        /// no MiniBoss entries and no Boss entry before the last one. Kamakazi and Shooter entries
        /// recur in the Random, S and None formations. The values total 217, so getEnemyCount(19,
        /// list) gives Math.Round(195.3) = 195.
        /// </summary>
        private static List<WaveData> GetLevel19Data()
        {
            List<WaveData> list = new List<WaveData>();
            list.Add(new WaveData(EnemyType.Shooter,       EnemyWaveType.X,      EnemyWaveWeaknessType.Random, 10, getEnemyHP(19)));
            list.Add(new WaveData(EnemyType.Divide,        EnemyWaveType.Random, EnemyWaveWeaknessType.BlueYellow, 6, getEnemyHP(19)));
            list.Add(new WaveData(EnemyType.ColorSwitch,   EnemyWaveType.VLine, EnemyWaveWeaknessType.Blue, 6, getEnemyHP(19)));
            list.Add(new WaveData(EnemyType.Normal,        EnemyWaveType.Block, EnemyWaveWeaknessType.GreenYellow, 2, getEnemyHP(19)));
            list.Add(new WaveData(EnemyType.Shield,        EnemyWaveType.S,   EnemyWaveWeaknessType.RedBlue, 6, getEnemyHP(19)));
            list.Add(new WaveData(EnemyType.Kamakazi,      EnemyWaveType.Random, EnemyWaveWeaknessType.Yellow, 18, getEnemyHP(19)));
            list.Add(new WaveData(EnemyType.Kamakazi,      EnemyWaveType.Random, EnemyWaveWeaknessType.GreenYellow, 8, getEnemyHP(19)));
            list.Add(new WaveData(EnemyType.Shield, EnemyWaveType.HLine, EnemyWaveWeaknessType.Random, 8, getEnemyHP(19)));
            list.Add(new WaveData(EnemyType.SpinShooter, EnemyWaveType.HLine, EnemyWaveWeaknessType.Green, 4, getEnemyHP(19)));
            list.Add(new WaveData(EnemyType.Seeker,        EnemyWaveType.Block, EnemyWaveWeaknessType.RedYellow, 4, getEnemyHP(19)));
            list.Add(new WaveData(EnemyType.SinCurve,      EnemyWaveType.X, EnemyWaveWeaknessType.BlueGreen, 16, getEnemyHP(19)));
            list.Add(new WaveData(EnemyType.Seeker,        EnemyWaveType.HLine , EnemyWaveWeaknessType.Blue, 4, getEnemyHP(19)));
            list.Add(new WaveData(EnemyType.Normal,          EnemyWaveType.S , EnemyWaveWeaknessType.BlueGreen, 14, getEnemyHP(19)));
            list.Add(new WaveData(EnemyType.Divide,          EnemyWaveType.S, EnemyWaveWeaknessType.RedYellow, 18, getEnemyHP(19)));
            list.Add(new WaveData(EnemyType.Shooter, EnemyWaveType.Random, EnemyWaveWeaknessType.Red, 10, getEnemyHP(19)));
            list.Add(new WaveData(EnemyType.Shooter, EnemyWaveType.S, EnemyWaveWeaknessType.RedGreen, 12, getEnemyHP(19)));
            list.Add(new WaveData(EnemyType.Kamakazi, EnemyWaveType.None, EnemyWaveWeaknessType.Green, 14, getEnemyHP(19)));
            list.Add(new WaveData(EnemyType.Seeker, EnemyWaveType.S, EnemyWaveWeaknessType.BlueYellow, 4, getEnemyHP(19)));
            list.Add(new WaveData(EnemyType.Shooter, EnemyWaveType.Random, EnemyWaveWeaknessType.GreenYellow, 18, getEnemyHP(19)));
            list.Add(new WaveData(EnemyType.SinCurve, EnemyWaveType.X, EnemyWaveWeaknessType.RedGreen, 2, getEnemyHP(19)));
            list.Add(new WaveData(EnemyType.Kamakazi, EnemyWaveType.None, EnemyWaveWeaknessType.Green, 14, getEnemyHP(19)));
            // getKillCountMultiplier(19, 195) uses the base (19 − 9) × 1000 = 10000, and 10000 /
            // 195 ≈ 51.3 rounds to 51.
            list.Add(new WaveData(EnemyType.Seeker, EnemyWaveType.Boss, EnemyWaveWeaknessType.Random, 19, getEnemyHP(19)));
            return list;
        }

        /// <summary>
        /// Stage 20 is the longest stage list: 41 entries in runs of 26, 9 and 6, all at
        /// getEnemyHP(20) = 200. It holds MiniBoss entries of 18, 0 and 8, and a mid-list SinCurve
        /// Boss of 14 that opens the second run. The closing Seeker Boss carries 20.
        /// </summary>
        private static List<WaveData> GetLevel20Data()
        {
            List<WaveData> list = new List<WaveData>();
            list.Add(new WaveData(EnemyType.SpinShooter, EnemyWaveType.X, EnemyWaveWeaknessType.RedYellow, 16, getEnemyHP(20)));
            list.Add(new WaveData(EnemyType.SpinShooter, EnemyWaveType.None, EnemyWaveWeaknessType.RedGreen, 6, getEnemyHP(20)));
            list.Add(new WaveData(EnemyType.Seeker, EnemyWaveType.None, EnemyWaveWeaknessType.Green, 2, getEnemyHP(20)));
            list.Add(new WaveData(EnemyType.SpinShooter, EnemyWaveType.Block, EnemyWaveWeaknessType.GreenYellow, 12, getEnemyHP(20)));
            list.Add(new WaveData(EnemyType.ColorSwitch, EnemyWaveType.Random, EnemyWaveWeaknessType.Red, 2, getEnemyHP(20)));
            list.Add(new WaveData(EnemyType.Shield, EnemyWaveType.Random, EnemyWaveWeaknessType.Random, 6, getEnemyHP(20)));
            list.Add(new WaveData(EnemyType.Divide, EnemyWaveType.Random, EnemyWaveWeaknessType.RedYellow, 8, getEnemyHP(20)));
            list.Add(new WaveData(EnemyType.SpinShooter, EnemyWaveType.Block, EnemyWaveWeaknessType.Yellow, 2, getEnemyHP(20)));
            list.Add(new WaveData(EnemyType.Divide, EnemyWaveType.X, EnemyWaveWeaknessType.Blue, 10, getEnemyHP(20)));
            list.Add(new WaveData(EnemyType.Shooter, EnemyWaveType.Random, EnemyWaveWeaknessType.RedGreen, 18, getEnemyHP(20)));
            list.Add(new WaveData(EnemyType.SinCurve, EnemyWaveType.HLine, EnemyWaveWeaknessType.BlueGreen, 6, getEnemyHP(20)));
            list.Add(new WaveData(EnemyType.Shooter, EnemyWaveType.VLine, EnemyWaveWeaknessType.Blue, 10, getEnemyHP(20)));
            list.Add(new WaveData(EnemyType.SpinShooter, EnemyWaveType.Random, EnemyWaveWeaknessType.RedYellow, 4, getEnemyHP(20)));
            list.Add(new WaveData(EnemyType.Shield, EnemyWaveType.HLine, EnemyWaveWeaknessType.Green, 2, getEnemyHP(20)));
            list.Add(new WaveData(EnemyType.SinCurve, EnemyWaveType.Random, EnemyWaveWeaknessType.Yellow, 8, getEnemyHP(20)));
            list.Add(new WaveData(EnemyType.Kamakazi, EnemyWaveType.None, EnemyWaveWeaknessType.Red, 14, getEnemyHP(20)));
            list.Add(new WaveData(EnemyType.DeadDivide, EnemyWaveType.Random, EnemyWaveWeaknessType.RedGreen, 12, getEnemyHP(20)));
            list.Add(new WaveData(EnemyType.SinCurve, EnemyWaveType.HLine, EnemyWaveWeaknessType.RedYellow, 14, getEnemyHP(20)));
            list.Add(new WaveData(EnemyType.DeadDivide, EnemyWaveType.Random, EnemyWaveWeaknessType.RedYellow, 10, getEnemyHP(20)));
            list.Add(new WaveData(EnemyType.Kamakazi, EnemyWaveType.Block, EnemyWaveWeaknessType.Green, 4, getEnemyHP(20)));
            list.Add(new WaveData(EnemyType.Normal, EnemyWaveType.None, EnemyWaveWeaknessType.Blue, 10, getEnemyHP(20)));
            list.Add(new WaveData(EnemyType.Normal, EnemyWaveType.HLine, EnemyWaveWeaknessType.Yellow, 10, getEnemyHP(20)));
            list.Add(new WaveData(EnemyType.Seeker, EnemyWaveType.MiniBoss, EnemyWaveWeaknessType.Red, 18, getEnemyHP(20)));
            list.Add(new WaveData(EnemyType.Shield, EnemyWaveType.VLine, EnemyWaveWeaknessType.RedGreen, 10, getEnemyHP(20)));
            // This MiniBoss entry of 0 counts for nothing in getEnemyCount's sum.
            list.Add(new WaveData(EnemyType.SpinShooter, EnemyWaveType.MiniBoss, EnemyWaveWeaknessType.RedYellow, 0, getEnemyHP(20)));
            list.Add(new WaveData(EnemyType.Shield, EnemyWaveType.X, EnemyWaveWeaknessType.Red, 18, getEnemyHP(20)));
            
            // This Boss entry opens the second run and is not the stage's last line. Thirteen more
            // entries come before the final Seeker Boss.
            list.Add(new WaveData(EnemyType.SinCurve, EnemyWaveType.Boss, EnemyWaveWeaknessType.Yellow, 14, getEnemyHP(20)));
            list.Add(new WaveData(EnemyType.DeadDivide, EnemyWaveType.Block, EnemyWaveWeaknessType.BlueGreen, 16, getEnemyHP(20)));
            list.Add(new WaveData(EnemyType.ColorSwitch, EnemyWaveType.None, EnemyWaveWeaknessType.Red, 6, getEnemyHP(20)));
            list.Add(new WaveData(EnemyType.ColorSwitch, EnemyWaveType.MiniBoss, EnemyWaveWeaknessType.BlueYellow, 8, getEnemyHP(20)));
            list.Add(new WaveData(EnemyType.Shield, EnemyWaveType.HLine, EnemyWaveWeaknessType.Yellow, 10, getEnemyHP(20)));
            list.Add(new WaveData(EnemyType.SpinShooter, EnemyWaveType.S, EnemyWaveWeaknessType.GreenYellow, 6, getEnemyHP(20)));
            list.Add(new WaveData(EnemyType.Divide, EnemyWaveType.None, EnemyWaveWeaknessType.Yellow, 10, getEnemyHP(20)));
            list.Add(new WaveData(EnemyType.Normal, EnemyWaveType.Random, EnemyWaveWeaknessType.RedBlue, 10, getEnemyHP(20)));
            list.Add(new WaveData(EnemyType.Normal, EnemyWaveType.Random, EnemyWaveWeaknessType.RedYellow, 4, getEnemyHP(20)));
            
            // The final run has five entries of 4 to 16 before the closing Boss of 20. Across the
            // stage the values total 398, so getEnemyCount(20, list) returns Math.Round(358.2) =
            // 358. getKillCountMultiplier(20, 358) = 100000 / 358 ≈ 279.3, which rounds to 279.
            list.Add(new WaveData(EnemyType.ColorSwitch, EnemyWaveType.X, EnemyWaveWeaknessType.RedYellow, 14, getEnemyHP(20)));
            list.Add(new WaveData(EnemyType.SpinShooter, EnemyWaveType.Random, EnemyWaveWeaknessType.Random, 16, getEnemyHP(20)));
            list.Add(new WaveData(EnemyType.Kamakazi, EnemyWaveType.Random, EnemyWaveWeaknessType.RedYellow, 4, getEnemyHP(20)));
            list.Add(new WaveData(EnemyType.Shooter, EnemyWaveType.X, EnemyWaveWeaknessType.BlueYellow, 16, getEnemyHP(20)));
            list.Add(new WaveData(EnemyType.Shooter, EnemyWaveType.None, EnemyWaveWeaknessType.Green, 12, getEnemyHP(20)));
            // The closing Boss num matches the stage number, 20.
            list.Add(new WaveData(EnemyType.Seeker, EnemyWaveType.Boss, EnemyWaveWeaknessType.Random, 20, getEnemyHP(20)));
            return list;
        }

        /// <summary>
        /// Returns the HP value for a level. The value starts at 10 and 20, climbs by 20 per level
        /// to 140 at level 8, holds at 160 for levels 9 to 18, and is 200 for levels 19 and 20. The
        /// builders call it as they create each WaveData, so changing a case here changes the HP in
        /// every list built afterwards.
        /// </summary>
        public static int getEnemyHP(int level)
        {
            switch (level)
            {
                case 1:
                    return 10;
                case 2:
                    return 20;
                case 3:
                    return 40;
                case 4:
                    return 60;
                case 5:
                    return 80;
                case 6:
                    return 100;
                case 7:
                    return 120;
                case 8:
                    return 140;
                // Levels 9 through 18 share one case, so an entry that passes any of them gets
                // 160.
                case 9:
                case 10:
                case 11:
                case 12:
                case 13:
                case 14:
                case 15:
                case 16:
                case 17:
                case 18:
                    return 160;
                // Only the last two levels reach 200.
                case 19:
                case 20:
                    return 200;
            }
            // A level without a case, such as 0, a negative number or 21, gets 60. That equals
            // level 4's value, not the 10 held by entries in the level 1 list that GetLevelData
            // falls back to.
            return 60;
        }

        /// <summary>
        /// Groups levels in pairs for its first four steps: 10 for levels 1 and 2, 20 for 3 and 4,
        /// 40 for 5 and 6, and 60 for 7 and 8. It then returns 80 for 9 through 18 and 100 for 19
        /// and 20. At level 5 it gives 40, twice the 20 of level 4.
        /// </summary>
        public static int getEnemyDmg(int level)
        {
            switch (level)
            {
                case 1:
                case 2:
                    return 10;
                case 3:
                case 4:
                    return 20;
                case 5:
                case 6:
                    return 40;
                case 7:
                case 8:
                    return 60;
                case 9:
                case 10:
                case 11:
                case 12:
                case 13:
                case 14:
                case 15:
                case 16:
                case 17:
                case 18:
                    return 80;
                case 19:
                case 20:
                    return 100;
            }
            // Levels outside 1 to 20 get 50, which lies between the 40 of levels 5 and 6 and the
            // 60 of levels 7 and 8.
            return 50;
        }

        /// <summary>
        /// Uses the same level pairing as getEnemyDmg with smaller values: 10, 20, 30 and 40, then
        /// 50 for levels 9 to 18 and 75 for 19 and 20. At level 8 the two tables give 60 and 40.
        /// </summary>
        public static int getEnemyBulletDmg(int level)
        {
            switch (level)
            {
                case 1:
                case 2:
                    return 10;
                case 3:
                case 4:
                    return 20;
                case 5:
                case 6:
                    return 30;
                case 7:
                case 8:
                    return 40;
                case 9:
                case 10:
                case 11:
                case 12:
                case 13:
                case 14:
                case 15:
                case 16:
                case 17:
                case 18:
                    return 50;
                case 19:
                case 20:
                    return 75;
            }
            // The fallback of 50 equals the value for levels 9 to 18, so a level outside 1 to 20
            // gets the same result as those middle levels.
            return 50;
        }

        /// <summary>
        /// Totals the num of every WaveData in waveList and returns that total scaled by a share
        /// that rises with level. The share is 0.5 up to level 5, 0.75 for 6 to 10, 0.85 for 11 to
        /// 15 and 0.9 from 16 to 20. The level only chooses the share, so the list may come from
        /// any stage.
        /// </summary>
        public static int getEnemyCount(int level, List<WaveData> waveList)
        {
            float percantegeOfEnemiesInLevel;
            int startCountNeeded;
            int enemyCount = 0;

            // An empty list yields 0 for any level. A null list throws NullReferenceException when
            // foreach requests its enumerator. Entries whose num is 0 add nothing.
            foreach (WaveData w in waveList)
            {
                enemyCount += w.num;
            }

            // Levels outside 1 to 20, including 0 and negatives, take the default share of 0.5,
            // the same as the first five levels.
            switch (level)
            {
                  case 1:
                  case 2:
                  case 3:
                  case 4:
                  case 5:
                      percantegeOfEnemiesInLevel = 0.5f;
                      startCountNeeded = level * 100;
                      break;
                  case 6:
                  case 7:
                  case 8:
                  case 9:
                  case 10:
                      percantegeOfEnemiesInLevel = 0.75f;
                      startCountNeeded = level * 100;
                      break;
                  case 11:
                  case 12:
                  case 13:
                  case 14:
                  case 15:
                      percantegeOfEnemiesInLevel = 0.85f;
                      startCountNeeded = level * 1000;
                      break;
                  case 16:
                  case 17:
                  case 18:
                  case 19:
                      percantegeOfEnemiesInLevel = 0.90f;
                      startCountNeeded = level * 1000;
                      break;
                  case 20:
                      percantegeOfEnemiesInLevel = 0.90f;
                      startCountNeeded = 10000;
                      break;
                  default:
                      percantegeOfEnemiesInLevel = 0.5f;
                      startCountNeeded = level * 100;
                      break;
            }

            // The product is a float, which Math.Round receives as a double and rounds half to
            // even by default. Exact halves therefore go to the even integer: 64.5 becomes 64, and
            // 91.5 becomes 92. Shares of 0.85 and 0.9 are not exact in binary floating point, so a
            // product that is a half in decimal can land just above or below .5.
            enemyCount = (int)Math.Round(enemyCount * percantegeOfEnemiesInLevel);
            return enemyCount;
        }

        /// <summary>
        /// Divides a base that depends on the level by killCountNeeded and rounds the quotient to
        /// the nearest integer. The base is level × 100 up to level 10, (level − 9) × 1000 for 11
        /// to 19, and a flat 100000 at level 20. It therefore jumps from 1000 at level 10 to 2000
        /// at level 11. Example: level 6 with killCountNeeded 64 gives 600 / 64 = 9.375, which
        /// rounds to 9.
        /// </summary>
        public static int getKillCountMultiplier(int level, int killCountNeeded)
        {
            int startCountNeeded;

            switch (level)
            {
                // Levels 1 to 5 and 6 to 10 sit in separate cases but compute the same base, level
                // × 100: 500 at level 5 and 600 at level 6.
                case 1:
                case 2:
                case 3:
                case 4:
                case 5:
                    startCountNeeded = level * 100;
                    break;
                case 6:
                case 7:
                case 8:
                case 9:
                case 10:
                    startCountNeeded = level * 100;
                    break;
                case 11:
                case 12:
                case 13:
                case 14:
                case 15:
                    // Subtracting 9 starts this band's scale just above level 10's base: level 11
                    // gives 2000 and level 15 gives 6000.
                    startCountNeeded = (level-9) * 1000;
                    break;
                case 16:
                case 17:
                case 18:
                case 19:
                    // This band uses the same formula as the previous one, continuing from 7000 at
                    // level 16 to 10000 at level 19.
                    startCountNeeded = (level - 9) * 1000;
                    break;
                case 20:
                    // Level 20's base is ten times level 19's 10000, so the same killCountNeeded
                    // gives a result ten times as large.
                    startCountNeeded = 100000;
                    break;
                default:
                    // Levels outside 1 to 20 use level × 100. Level 0 gives a base of 0 and a
                    // result of 0 for any positive killCountNeeded, and negative levels give
                    // negative results.
                    startCountNeeded = level * 100;
                    break;
            }
            
            // The cast to float makes the division fractional instead of integer division: 300 /
            // 44 would truncate to 6, while 300f / 44 ≈ 6.82 rounds to 7. killCountNeeded must be
            // nonzero. With 0 the quotient is infinite, or NaN when the base is also 0, and C#
            // defines no int value for that conversion.
            return (int)Math.Round(startCountNeeded/(float)killCountNeeded);
        }

        /// <summary>
        /// Returns a fixed count per level band and takes no wave list, so unlike getEnemyCount its
        /// result does not depend on a stage's entries. It returns 25 for levels 1 to 3, 50 for 4
        /// to 10, and 100 for every other level, including 11 to 20, 0 and negatives.
        /// </summary>
        public static int getEnemyCount2(int level)
        {
            switch (level)
            {
                case 1:
                case 2:
                case 3:
                    return 25;
                case 4:
                case 5:
                case 6:
                case 7:
                case 8:
                case 9:
                case 10:
                    return 50;
            }
            return 100;
        }

        /// <summary>
        /// Maps levels to a value in steps of 10: 35 for levels 1 to 3, 45 for 4 to 6, 55 for 7 to
        /// 9 and 65 for 10. Every other level, 11 to 20 included, falls through to 75.
        /// </summary>
        public static int getEnemyValue(int level)
        {
            switch (level)
            {
                case 1:
                case 2:
                case 3:
                    return 35;
                case 4:
                case 5:
                case 6:
                    return 45;
                case 7:
                case 8:
                case 9:
                    return 55;
                case 10:
                    return 65;
            }
            return 75;
        }

        /// <summary>
        /// Returns a per-level value that grows from 250 at level 1 to 5000 at level 10, then is
        /// 10000 for level 19 and 99999 for level 20. Levels 11 to 18 have no case and fall through
        /// to 5000, the same as level 10. So do 0, negatives and 21 or more.
        /// </summary>
        public static int getBossValue(int level)
        {
            switch (level)
            {
                // Levels 1 to 4 step by 250, levels 5 to 8 by 500 above level 4's 1000, and levels
                // 9 and 10 by 1000.
                case 1: 
                    return 250;
                case 2:
                    return 500;
                case 3:
                    return 750;
                case 4:
                    return 1000;
                case 5:
                    return 1500;
                case 6:
                    return 2000;
                case 7:
                    return 2500;
                case 8:
                    return 3000;
                case 9:
                    return 4000;
                case 10:
                    return 5000;
                // Among levels 11 to 20, only 19 and 20 return more than 5000.
                case 19:
                    return 10000;
                case 20:
                    return 99999;
            }
            return 5000;
        }
    }
}
