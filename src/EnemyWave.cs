/*
 * Builds the enemies for one wave. A layout choice decides where each enemy spawns, and a weakness
 * setting decides each enemy's colour weakness. SpawnEnemyWave either unpacks a WaveData or takes
 * the values directly, then hands off to exactly one private layout builder. Every builder works
 * inside the GameConstants spawn bounds and gives each enemy the same hp and the damage from
 * Stage.getEnemyDmg for the level. Each builder also calls getWeaknessType once per enemy, so a
 * two-colour or random setting is rolled again for each enemy from the same Random; word waves are
 * passed straight to WordWave.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace BioShooter
{
    public class EnemyWave
    {
        /// <summary>
        /// Positions and weaknesses for word waves come entirely from WordWave.getWordEnemies; none
        /// of the layout builders below are used.
        /// </summary>
        public static List<Enemy> SpawnWordWave(Level lev, String word) {
            return WordWave.getWordEnemies(lev, word);
        }
        /// <summary>
        /// Spawn an enemy wave from a generic wavedata
        /// </summary>
        /// <param name="lev">The level that the enemies will appear in</param>
        /// <param name="data">The wave data object with all the info about the wave</param>
        /// <returns>Returns a list of the newly created enemies</returns>
        public static List<Enemy> SpawnEnemyWave(Level lev, WaveData data)
        {
            // The Random passed on is lev.game.r, so every position and weakness roll in this wave
            // advances that one generator instead of a fresh one.
            return SpawnEnemyWave(lev, data.enemyType, data.waveType, data.waveWeaknessType, data.num, data.HP, lev.game.r);
        }

        /// <summary>
        /// Spawn an enemy wave and return it.
        /// </summary>
        /// <param name="lev">The level that the enemies will appear in</param>
        /// <param name="enemyType">The type of enemy to use</param>
        /// <param name="waveType">How to position the enemies on the screen</param>
        /// <param name="num">How many enemies to create</param>
        /// <returns>Returns a list of the newly created enemies</returns>
        public static List<Enemy> SpawnEnemyWave(Level lev, EnemyType enemyType, EnemyWaveType waveType, EnemyWaveWeaknessType waveWeaknessType, int num, int hp, Random r)
        {
            List<Enemy> enemies = new List<Enemy>();

            // None returns an empty list and every other layout gets its own builder; the returned
            // count can differ from num depending on the builder (see Block and X).
            switch (waveType)
            {
                case EnemyWaveType.None:
                    enemies = new List<Enemy>();
                    break;
                case EnemyWaveType.Random:
                    enemies = GetRandomWave(lev, enemyType, waveWeaknessType, num, hp, r);
                    break;
                case EnemyWaveType.Block:
                    enemies = GetBlockWave(lev, enemyType, waveWeaknessType, num, hp, r);
                    break;
                case EnemyWaveType.HLine:
                    enemies = GetHLineWave(lev, enemyType, waveWeaknessType, num, hp, r);
                    break;
                case EnemyWaveType.S:
                    enemies = GetSWave(lev, enemyType, waveWeaknessType, num, hp, r);
                    break;
                case EnemyWaveType.VLine:
                    enemies = GetVLineWave(lev, enemyType, waveWeaknessType, num, hp, r);
                    break;
                case EnemyWaveType.X:
                    enemies = GetXWave(lev, enemyType, waveWeaknessType, num, hp, r);
                    break;

                // Any value not matched above, for example an int cast to EnemyWaveType outside
                // the named members, falls back to the random layout.
                default:
                    enemies = GetRandomWave(lev, enemyType, waveWeaknessType, num, hp, r);
                    break;
            }

            return enemies;
        }

        /// <summary>
        /// Gets a list of random enemies
        /// </summary>
        /// <returns>returns the list of random enemies</returns>
        private static List<Enemy> GetRandomWave(Level lev, EnemyType type, EnemyWaveWeaknessType waveWeaknessType, int num, int hp, Random r) {
            // Each enemy gets its own independent position. r.Next excludes its upper bound, so X
            // lies in [EnemySpawnMinX, EnemySpawnMaxX - 1], and likewise for Y. Nothing stops two
            // enemies from landing on the same spot.
            List<Enemy> wave = new List<Enemy>();
            for (int i = 0; i < num; i++) {
                wave.Add(new Enemy(
                    lev, 
                    new Vector2(r.Next(GameConstants.EnemySpawnMinX, GameConstants.EnemySpawnMaxX), r.Next(GameConstants.EnemySpawnMinY, GameConstants.EnemySpawnMaxY)), 
                    type, 
                    getWeaknessType(waveWeaknessType, r), 
                    hp,
                    Stage.getEnemyDmg(lev.levelIndex)));
            }
            return wave;
        }

        /// <summary>
        /// Gets a list of enemies that appear in large square blocks
        /// </summary>
        private static List<Enemy> GetBlockWave(Level lev, EnemyType type, EnemyWaveWeaknessType waveWeaknessType, int num, int hp, Random r) {
            List<Enemy> wave = new List<Enemy>();
            // The grid always has 5 rows and floor(num / 5) columns, at least 1, so the wave holds
            // rows * cols enemies rather than num. For example, num 12 gives 2 columns and 10
            // enemies, while num 3 or 0 gives 1 column and 5 enemies.
            int rows = 5;
            int cols = (int)Math.Floor((float)num / (float)rows);
            if (cols == 0)
                cols = 1;

            // Cells are 100 pixels apart, starting at the spawn area's top-left corner. The grid
            // is not clamped to EnemySpawnMaxX or EnemySpawnMaxY, so wide waves can extend past
            // them.
            Vector2 topLeft = new Vector2(GameConstants.EnemySpawnMinX, GameConstants.EnemySpawnMinY);

            for (int y = 0; y < rows; y++) 
            {
                // X goes back to the left edge at the start of each row while Y keeps
                // accumulating.
                topLeft.X = GameConstants.EnemySpawnMinX;
                for (int x = 0; x < cols; x++) {
                    // Vector2 is a struct, so each Enemy receives a copy of topLeft, and moving
                    // topLeft afterwards does not shift enemies already created.
                    wave.Add(new Enemy(lev, topLeft, type, getWeaknessType(waveWeaknessType, r), hp, Stage.getEnemyDmg(lev.levelIndex)));
                    topLeft.X += 100;
                }
                topLeft.Y += 100;
            }
            return wave;
        }

        private static List<Enemy> GetHLineWave(Level lev, EnemyType type, EnemyWaveWeaknessType waveWeaknessType, int num, int hp, Random r) {
            List<Enemy> wave = new List<Enemy>();
            // The guard keeps num at least 1 before it is used as a divisor; for zero or negative
            // num the wave is empty.
            if (num > 0)
            {
                int width = GameConstants.EnemySpawnMaxX - GameConstants.EnemySpawnMinX;
                // Spacing is integer division of the spawn width. With a width of 1000 and num 3
                // the step is 333, placing enemies at MinX, MinX + 333 and MinX + 666.
                int difference = width / num;

                // One random Y is drawn for the whole line, so all enemies share a row.
                Vector2 left = new Vector2(GameConstants.EnemySpawnMinX, r.Next(GameConstants.EnemySpawnMinY, GameConstants.EnemySpawnMaxY));

                for (int i = 0; i < num; i++)
                {
                    wave.Add(new Enemy(lev, left, type, getWeaknessType(waveWeaknessType, r), hp, Stage.getEnemyDmg(lev.levelIndex)));
                    left.X += difference;
                }
            }
            return wave;
        }

        private static List<Enemy> GetVLineWave(Level lev, EnemyType type, EnemyWaveWeaknessType waveWeaknessType, int num, int hp, Random r) {
            List<Enemy> wave = new List<Enemy>();
            if (num > 0)
            {
                int height = GameConstants.EnemySpawnMaxY - GameConstants.EnemySpawnMinY;
                // Same as the horizontal line turned on its side: an integer step of height / num
                // down from EnemySpawnMinY, with one random X shared by the whole column.
                int difference = height / num;

                Vector2 top = new Vector2(r.Next(GameConstants.EnemySpawnMinX, GameConstants.EnemySpawnMaxX), GameConstants.EnemySpawnMinY);

                for (int i = 0; i < num; i++)
                {
                    wave.Add(new Enemy(lev, top, type, getWeaknessType(waveWeaknessType, r), hp, Stage.getEnemyDmg(lev.levelIndex)));
                    top.Y += difference;
                }
            }
            return wave;
        }

        private static List<Enemy> GetSWave(Level lev, EnemyType type, EnemyWaveWeaknessType waveWeaknessType, int num, int hp, Random r) {
            List<Enemy> wave = new List<Enemy>();
            // Each enemy moves 50 pixels right, and its Y shifts by 50 * sin(input), with input
            // rising by pi/4 per enemy. Because the shifts accumulate, Y offsets from the start
            // run 0, 35.4, 85.4, 120.7, 120.7, 85.4, 35.4, 0 for the first eight enemies, tracing
            // one S every eight. The first enemy already sits at EnemySpawnMinX + 50 because the
            // step is applied before adding.
            float input = 0.0f;
            float output;
            int difference = 50;
            int diffHeight = 50;
            // Starting Y is half of EnemySpawnMaxY, not the middle of the MinY to MaxY range.
            Vector2 pos = new Vector2(GameConstants.EnemySpawnMinX, GameConstants.EnemySpawnMaxY / 2);

            for (int i = 0; i < num; i++)
            {
                output = (float)Math.Sin(input);
                pos = new Vector2(pos.X + difference, pos.Y + (output * diffHeight));
                wave.Add(new Enemy(lev, pos, type, getWeaknessType(waveWeaknessType, r), hp, Stage.getEnemyDmg(lev.levelIndex)));
                input += MathHelper.PiOver4;
            }
            return wave;
        }

        private static List<Enemy> GetXWave(Level lev, EnemyType type, EnemyWaveWeaknessType waveWeaknessType, int num, int hp, Random r) {
            List<Enemy> wave = new List<Enemy>();
            if (num > 0)
            {
                int height = GameConstants.EnemySpawnMaxY - GameConstants.EnemySpawnMinY;
                // The X is two diagonals of onSide = num / 2 enemies each (minimum 1), so the wave
                // holds 2 * onSide enemies: num 5 gives 4, and num 1 gives 2.
                int onSide = num / 2;
                if (onSide < 1) onSide = 1;


                int hDifference = 50;
                // Each step moves 50 pixels right and height / onSide vertically, so the arms only
                // reach as far right as EnemySpawnMinX + 50 * (onSide - 1).
                int vDifference = height / onSide;

                Vector2 topLeft = new Vector2(GameConstants.EnemySpawnMinX, GameConstants.EnemySpawnMinY);
                for (int i = 0; i < onSide; i++)
                {
                    wave.Add(new Enemy(lev, topLeft, type, getWeaknessType(waveWeaknessType, r), hp, Stage.getEnemyDmg(lev.levelIndex)));
                    topLeft.X += hDifference;
                    topLeft.Y += vDifference;
                }

                // The second arm starts at the bottom-left corner and climbs while the first
                // descends, so the two cross to form the X.
                Vector2 bottomLeft = new Vector2(GameConstants.EnemySpawnMinX, GameConstants.EnemySpawnMaxY);

                for (int i = 0; i < onSide; i++)
                {
                    wave.Add(new Enemy(lev, bottomLeft, type, getWeaknessType(waveWeaknessType, r), hp, Stage.getEnemyDmg(lev.levelIndex)));
                    bottomLeft.X += hDifference;
                    bottomLeft.Y -= vDifference;
                }
            }
            return wave;
        }

        /// <summary>
        /// Turns a wave-level setting into one enemy's weakness. Single colours map directly, each
        /// two-colour pair picks either colour at 50/50 with r.Next(2), Random picks one of the
        /// four with r.Next(4), and any other value gives Red. Because builders call this per
        /// enemy, a RedBlue wave ends up mixed.
        /// </summary>
        public static EnemyWeaknessType getWeaknessType(EnemyWaveWeaknessType waveWeaknessType, Random r)
        {
            switch (waveWeaknessType)
            {
                case EnemyWaveWeaknessType.Red:
                    return EnemyWeaknessType.Red;
                case EnemyWaveWeaknessType.Blue:
                    return EnemyWeaknessType.Blue;
                case EnemyWaveWeaknessType.Green:
                    return EnemyWeaknessType.Green;
                case EnemyWaveWeaknessType.Yellow:
                    return EnemyWeaknessType.Yellow;
                case EnemyWaveWeaknessType.RedBlue:
                    if (r.Next(2) == 0)
                        return EnemyWeaknessType.Red;
                    else
                        return EnemyWeaknessType.Blue;
                case EnemyWaveWeaknessType.RedGreen:
                    if (r.Next(2) == 0)
                        return EnemyWeaknessType.Red;
                    else
                        return EnemyWeaknessType.Green;
                case EnemyWaveWeaknessType.RedYellow:
                    if (r.Next(2) == 0)
                        return EnemyWeaknessType.Red;
                    else
                        return EnemyWeaknessType.Yellow;
                case EnemyWaveWeaknessType.BlueGreen:
                    if (r.Next(2) == 0)
                        return EnemyWeaknessType.Green;
                    else
                        return EnemyWeaknessType.Blue;
                case EnemyWaveWeaknessType.BlueYellow:
                    if (r.Next(2) == 0)
                        return EnemyWeaknessType.Yellow;
                    else
                        return EnemyWeaknessType.Blue;
                case EnemyWaveWeaknessType.GreenYellow:
                    if (r.Next(2) == 0)
                        return EnemyWeaknessType.Green;
                    else
                        return EnemyWeaknessType.Yellow;
                case EnemyWaveWeaknessType.Random:
                    int i = r.Next(4);
                    if (i == 0) return EnemyWeaknessType.Red;
                    else if (i == 1) return EnemyWeaknessType.Blue;
                    else if (i == 2) return EnemyWeaknessType.Green;
                    else return EnemyWeaknessType.Yellow;
                default: 
                    return EnemyWeaknessType.Red;
            }
        }
    }
}
