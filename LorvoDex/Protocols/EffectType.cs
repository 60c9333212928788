namespace LorvoDex.Protocols
{
    /// <summary>
    /// Effect run on an output. Flicker, Sparkle and Twinkle are the controllers' own effect codes;
    /// the other names are the spellings the callers use for the same values.
    /// </summary>
    public enum EffectType
    {
        None = 0,
        Flicker = 1,
        Sparkle = 2,
        Twinkle = 3,
        Strobe = 4,

        SolidFill = None,
        Static = None,
        EFFECT_NONE = None,
        NONE = None,
        FLICKER = Flicker,
        SPARKLE = Sparkle,
        TWINKLE = Twinkle,
        Flashing = Strobe
    }
}
