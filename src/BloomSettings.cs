/*
 * Holds the parameters of a bloom post-process and eases them each frame toward target values
 * chosen by the current effect. BombFlash, PlayerHit and EndLevel set a countdown in
 * SettingsTransitionTime and switch currentEffect. Update must be called once per frame and passes
 * control to the matching easing routine. The bomb and hit effects fall back to None when their
 * countdown passes zero. After that, the normal routine drifts the values back to the same numbers
 * as the Default preset.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using BioShooter;
public class BloomSettings
{
    public readonly string Name;
    public float BloomThreshold;
    public float BlurAmount;
    public float BloomIntensity;
    public float BaseIntensity;
    public float BloomSaturation;
    public float BaseSaturation;
    public TimeSpan SettingsTransitionTime;
    /// <summary>
    /// Starts as None, so a new instance drifts from its constructor values toward the default look
    /// from its first Update.
    /// </summary>
    public BloomEffects currentEffect = BloomEffects.None;
    public BloomSettings(string name, float bloomThreshold, float blurAmount, float bloomIntensity, float baseIntensity, float bloomSaturation, float baseSaturation)
    {
        Name = name;
        BloomThreshold = bloomThreshold;
        BlurAmount = blurAmount;
        BloomIntensity = bloomIntensity;
        BaseIntensity = baseIntensity;
        BloomSaturation = bloomSaturation;
        BaseSaturation = baseSaturation;
    }
    public void Update(GameTime gameTime)
    {
        switch (currentEffect)
        {
            case BloomEffects.None:
                UpdateNormal(gameTime);
                break;
            case BloomEffects.BombExplode:
                UpdateBombFlash(gameTime);
                break;
            case BloomEffects.PlayerHit:
                UpdateHit(gameTime);
                break;
            case BloomEffects.EndLevel:
                UpdateEndLevel(gameTime);
                break;
            default:
                break;
        }
    }
    #region Update methods
    private void UpdateBombFlash(GameTime gameTime)
    {
        SettingsTransitionTime -= gameTime.ElapsedGameTime;
        // The countdown starts at exactly BombFlashTime, so any positive frame time puts it below
        // that limit and the flash begins on the first Update. The effect switches back to None
        // only once the countdown is negative, not when it reaches zero.
        if (SettingsTransitionTime < TimeSpan.Zero)
        {
            currentEffect = BloomEffects.None;
        }
        else if (SettingsTransitionTime.TotalSeconds < GameConstants.BombFlashTime)
        {
            // A Lerp factor of 0.9 closes 90% of the remaining gap each frame, so BloomThreshold
            // goes from 0.25 to 0.025 to 0.0025. The values snap to the flash look within a few
            // frames, and the rate depends on frame count rather than elapsed time.
            BloomThreshold = MathHelper.Lerp(BloomThreshold, 0f, 0.9f);
            BlurAmount = MathHelper.Lerp(BlurAmount, 10, 0.9f);
            BloomIntensity = MathHelper.Lerp(BloomIntensity, 1f, 0.9f);
            BaseIntensity = MathHelper.Lerp(BaseIntensity, 0.1f, 0.9f);
            BloomSaturation = MathHelper.Lerp(BloomSaturation, 2f, 0.9f);
            BaseSaturation = MathHelper.Lerp(BaseSaturation, 5f, 0.9f);
        }
    }

    private void UpdateHit(GameTime gameTime)
    {
        SettingsTransitionTime -= gameTime.ElapsedGameTime;
        if (SettingsTransitionTime < TimeSpan.Zero)
        {
            currentEffect = BloomEffects.None;
        }
        else if (SettingsTransitionTime.TotalSeconds < GameConstants.HitTime)
        {
            // Uses the same near-snap easing as the bomb flash, toward a stronger bloom with base
            // saturation driven to zero, which desaturates the scene.
            BloomThreshold = MathHelper.Lerp(BloomThreshold, 0.25f, 0.9f);
            BlurAmount = MathHelper.Lerp(BlurAmount, 4, 0.9f);
            BloomIntensity = MathHelper.Lerp(BloomIntensity, 2f, 0.9f);
            BaseIntensity = MathHelper.Lerp(BaseIntensity, 1f, 0.9f);
            BloomSaturation = MathHelper.Lerp(BloomSaturation, 2f, 0.9f);
            BaseSaturation = MathHelper.Lerp(BaseSaturation, 0, 0.9f);
        }
    }

    private void UpdateEndLevel(GameTime gameTime)
    {
        SettingsTransitionTime -= gameTime.ElapsedGameTime;
        // The countdown is decremented but not checked here, so this effect stays until another
        // effect method or a direct assignment changes currentEffect. A 0.01 factor moves 1% of
        // the gap per frame: BloomIntensity 1.25 becomes 1.2385 after one frame, giving a slow
        // fade toward dim output.
        BloomIntensity = MathHelper.Lerp(BloomIntensity, 0.1f, 0.01f);
        BaseIntensity = MathHelper.Lerp(BaseIntensity, 0.1f, 0.01f);
    }
    private void UpdateNormal(GameTime gameTime)
    {
       // A 0.1 factor closes 10% of the gap per frame, so the values recover gradually after an
       // effect ends.
       BloomThreshold = MathHelper.Lerp(BloomThreshold, 0.25f, 0.1f);
        BlurAmount = MathHelper.Lerp(BlurAmount, 4, 0.1f);
        BloomIntensity = MathHelper.Lerp(BloomIntensity, 1.25f, 0.1f);
        BaseIntensity = MathHelper.Lerp(BaseIntensity, 1f, 0.1f);
        BloomSaturation = MathHelper.Lerp(BloomSaturation, 1f, 0.1f);
        BaseSaturation = MathHelper.Lerp(BaseSaturation, 1f, 0.1f);  
         
    }
    #endregion
    public void BombFlash()
    {
        SettingsTransitionTime = TimeSpan.FromSeconds(GameConstants.BombFlashTime);
        currentEffect = BloomEffects.BombExplode;
    }
    public void PlayerHit()
    {
        SettingsTransitionTime = TimeSpan.FromSeconds(GameConstants.HitTime);
        currentEffect = BloomEffects.PlayerHit;
    }
    public void EndLevel()
    {
        SettingsTransitionTime = TimeSpan.FromSeconds(GameConstants.HitTime);
        currentEffect = BloomEffects.EndLevel;
    }
    /// <summary>
    /// Named parameter sets in constructor order: threshold, blur, bloom intensity, base intensity,
    /// bloom saturation, base saturation.
    /// </summary>
    public static BloomSettings[] PresetSettings =
    {
        new BloomSettings("Default",      0.25f, 4, 1.25f, 1,   1,   1),
        new BloomSettings("Soft",         0,     3, 1,    1f, 1,   1),
        new BloomSettings("Desaturated",  0.5f,  8, 2,    1f, 0,   1),
        new BloomSettings("Saturated",    0.25f, 4, 2,    1f, 2,   0),
        new BloomSettings("Blurry",       0,     2, 1,    0.1f, 1,   1),
        new BloomSettings("Subtle",       0.5f,  2, 1,    1f, 1,   1),
        new BloomSettings("Halo", 	  0.5f, 40f,  1.25f, 1f, 1.5f, 1),
    };
}
