/*
 * Holds the settings for one enemy wave, which EnemyWave.SpawnEnemyWave unpacks, and rolls random
 * settings for endless play by difficulty tier. Each higher tier widens the range of enemy types,
 * layouts and weaknesses drawn and raises the fixed HP.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace BioShooter
{
    public class WaveData
    {
        public EnemyType enemyType;
        public EnemyWaveType waveType;
        public EnemyWaveWeaknessType waveWeaknessType;
        public int num;
        public int HP;

        public WaveData(EnemyType enemyType, EnemyWaveType waveType, EnemyWaveWeaknessType waveWeaknessType, int num, int hp)
        {
            this.enemyType = enemyType;
            this.waveType = waveType;
            this.waveWeaknessType = waveWeaknessType;
            this.num = num;
            HP = hp;
        }

        public static WaveData GetRandomWaveData(EndlessWaveDifficulty diff, Random r)
        {
            switch (diff)
            {
                case EndlessWaveDifficulty.Simple:
                    // r.Next(n) yields 0 to n - 1 and the cast does not check the enum, so each
                    // tier draws from the underlying values 0 to n - 1. r.Next(5, 5) always
                    // returns 5, so Simple waves always have five enemies.
                    return new WaveData((EnemyType)r.Next(3), (EnemyWaveType)r.Next(7), (EnemyWaveWeaknessType)r.Next(4), r.Next(5, 5), 10);
                case EndlessWaveDifficulty.Easy:
                    // r.Next(5, 10) excludes 10, giving 5 to 9 enemies.
                    return new WaveData((EnemyType)r.Next(5), (EnemyWaveType)r.Next(7), (EnemyWaveWeaknessType)r.Next(4), r.Next(5, 10), 20);
                case EndlessWaveDifficulty.Medium:
                    return new WaveData((EnemyType)r.Next(5), (EnemyWaveType)r.Next(9), (EnemyWaveWeaknessType)r.Next(4), r.Next(5, 10), 40);
                case EndlessWaveDifficulty.Hard:
                    return new WaveData((EnemyType)r.Next(7), (EnemyWaveType)r.Next(9), (EnemyWaveWeaknessType)r.Next(10), r.Next(5, 10), 60);
                case EndlessWaveDifficulty.Tough:
                    return new WaveData((EnemyType)r.Next(9), (EnemyWaveType)r.Next(9), (EnemyWaveWeaknessType)r.Next(10), r.Next(5, 15), 100);
                case EndlessWaveDifficulty.Crazy:
                    return new WaveData((EnemyType)r.Next(9), (EnemyWaveType)r.Next(9), (EnemyWaveWeaknessType)r.Next(11), r.Next(10, 15), 150);
                case EndlessWaveDifficulty.Insane:
                    return new WaveData((EnemyType)r.Next(9), (EnemyWaveType)r.Next(9), (EnemyWaveWeaknessType)r.Next(11), r.Next(10,20), 200);
                default:
                    // Unlisted difficulties roll the widest ranges with HP 100. Here r.Next(10)
                    // can return 0, which gives an empty wave for every layout except Block.
                    return new WaveData((EnemyType)r.Next(9), (EnemyWaveType)r.Next(9), (EnemyWaveWeaknessType)r.Next(11), r.Next(10), 100);
            }
        }
    }
}
