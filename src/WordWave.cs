/*
 * Builds a credits wave that writes a string in Tiny enemies. Each character is looked up in a
 * fixed table of 5x5 glyphs, and each '#' cell becomes one enemy on a grid spaced by
 * GameConstants.CreditsXOffset and CreditsYOffset. Characters sit side by side at a fixed pitch,
 * so the wave grows to the right with the string's length. Each enemy gets level-1 health and
 * damage and a weakness drawn from the game's shared Random.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;

namespace BioShooter
{
    /// <summary>
    /// Spells a line of text in Tiny enemies for the credits level, one enemy per lit cell of a
    /// 5x5 glyph.
    /// </summary>
    public static class WordWave
    {
        /// <summary>
        /// Glyphs are 5 rows by 5 columns, and the loops below index every table entry on that
        /// basis. An entry with fewer than 5 strings, or a string shorter than 5 characters, would
        /// throw.
        /// </summary>
        const int GlyphSize = 5;
        /// <summary>
        /// Columns taken by one character: the 5 glyph columns plus a blank gap.
        /// </summary>
        const int CharColumns = 6;

        /// <summary>
        /// Only upper-case letters, digits and the marks listed are present. Lookups match the
        /// exact char, so a lower-case letter takes the missing-character path.
        /// </summary>
        static readonly Dictionary<char, string[]> glyphs = new Dictionary<char, string[]>
        {
            { 'A', new[] { ".###.", "#...#", "#####", "#...#", "#...#" } },
            { 'B', new[] { "####.", "#...#", "####.", "#...#", "####." } },
            { 'C', new[] { ".####", "#....", "#....", "#....", ".####" } },
            { 'D', new[] { "####.", "#...#", "#...#", "#...#", "####." } },
            { 'E', new[] { "#####", "#....", "####.", "#....", "#####" } },
            { 'F', new[] { "#####", "#....", "####.", "#....", "#...." } },
            { 'G', new[] { ".####", "#....", "#..##", "#...#", ".###." } },
            { 'H', new[] { "#...#", "#...#", "#####", "#...#", "#...#" } },
            { 'I', new[] { "#####", "..#..", "..#..", "..#..", "#####" } },
            { 'J', new[] { "..###", "...#.", "...#.", "#..#.", ".##.." } },
            { 'K', new[] { "#...#", "#..#.", "###..", "#..#.", "#...#" } },
            { 'L', new[] { "#....", "#....", "#....", "#....", "#####" } },
            { 'M', new[] { "#...#", "##.##", "#.#.#", "#...#", "#...#" } },
            { 'N', new[] { "#...#", "##..#", "#.#.#", "#..##", "#...#" } },
            { 'O', new[] { ".###.", "#...#", "#...#", "#...#", ".###." } },
            { 'P', new[] { "####.", "#...#", "####.", "#....", "#...." } },
            { 'Q', new[] { ".###.", "#...#", "#.#.#", "#..#.", ".##.#" } },
            { 'R', new[] { "####.", "#...#", "####.", "#..#.", "#...#" } },
            { 'S', new[] { ".####", "#....", ".###.", "....#", "####." } },
            { 'T', new[] { "#####", "..#..", "..#..", "..#..", "..#.." } },
            { 'U', new[] { "#...#", "#...#", "#...#", "#...#", ".###." } },
            { 'V', new[] { "#...#", "#...#", "#...#", ".#.#.", "..#.." } },
            { 'W', new[] { "#...#", "#...#", "#.#.#", "##.##", "#...#" } },
            { 'X', new[] { "#...#", ".#.#.", "..#..", ".#.#.", "#...#" } },
            { 'Y', new[] { "#...#", ".#.#.", "..#..", "..#..", "..#.." } },
            { 'Z', new[] { "#####", "...#.", "..#..", ".#...", "#####" } },
            { '0', new[] { ".###.", "#..##", "#.#.#", "##..#", ".###." } },
            { '1', new[] { "..#..", ".##..", "..#..", "..#..", ".###." } },
            { '2', new[] { ".###.", "#...#", "..##.", ".#...", "#####" } },
            { '3', new[] { "####.", "....#", ".###.", "....#", "####." } },
            { '4', new[] { "#...#", "#...#", "#####", "....#", "....#" } },
            { '5', new[] { "#####", "#....", "####.", "....#", "####." } },
            { '6', new[] { ".###.", "#....", "####.", "#...#", ".###." } },
            { '7', new[] { "#####", "....#", "...#.", "..#..", "..#.." } },
            { '8', new[] { ".###.", "#...#", ".###.", "#...#", ".###." } },
            { '9', new[] { ".###.", "#...#", ".####", "....#", ".###." } },
            { '.', new[] { ".....", ".....", ".....", ".....", "..#.." } },
            { ':', new[] { ".....", "..#..", ".....", "..#..", "....." } },
            { '-', new[] { ".....", ".....", "#####", ".....", "....." } },
            { ' ', new[] { ".....", ".....", ".....", ".....", "....." } },
        };

        /// <summary>
        /// Returns one enemy per lit glyph cell. The word starts at EnemySpawnMinX and the 5-row
        /// block is centred between EnemySpawnMinY and EnemySpawnMaxY. A character missing from
        /// the table leaves a blank gap of its width.
        /// </summary>
        public static List<Enemy> getWordEnemies(Level lev, string word)
        {
            List<Enemy> wave = new List<Enemy>();

            // With the defaults the centre is 375 and the block is 100 tall, so rows run 325 to 425.
            float top = (GameConstants.EnemySpawnMinY + GameConstants.EnemySpawnMaxY) / 2f
                - (GlyphSize - 1) * GameConstants.CreditsYOffset / 2f;

            // i counts every character, found or not, so a missing character still moves later
            // characters one pitch to the right.
            for (int i = 0; i < word.Length; i++)
            {
                string[] glyph;
                // On a miss TryGetValue leaves glyph null, so the skip must come before any
                // indexing into it.
                if (!glyphs.TryGetValue(word[i], out glyph))
                    continue;

                for (int row = 0; row < GlyphSize; row++)
                {
                    for (int col = 0; col < GlyphSize; col++)
                    {
                        // Only '#' cells spawn an enemy; '.' and any other mark leave the cell
                        // empty, which is why the space glyph yields none.
                        if (glyph[row][col] != '#')
                            continue;

                        // Example: the third character (i = 2) at col 4 falls in grid column 2 * 6
                        // + 4 = 16, so its x is EnemySpawnMinX + 16 * CreditsXOffset.
                        int column = i * CharColumns + col;
                        // Row 0 lands at top and row 4 at top + 4 * CreditsYOffset, which keeps
                        // the block centred on the spawn band.
                        Vector2 pos = new Vector2(GameConstants.EnemySpawnMinX + column * GameConstants.CreditsXOffset,
                            top + row * GameConstants.CreditsYOffset);
                        // The weakness is drawn again for each enemy, so colours change from cell
                        // to cell while type and stats stay the same.
                        wave.Add(new Enemy(lev, pos, EnemyType.Tiny,
                            EnemyWave.getWeaknessType(EnemyWaveWeaknessType.Random, lev.game.r),
                            Stage.getEnemyHP(1), Stage.getEnemyDmg(1)));
                    }
                }
            }
            // An empty string, or one made only of spaces and characters missing from the table,
            // returns an empty list.
            return wave;
        }
    }
}
