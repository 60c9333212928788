namespace LorvoDex.Wave
{
    /// <summary>
    /// What the wave panel draws: nothing, the volume envelope, or the activity of one band.
    /// </summary>
    public enum WaveGraphType
    {
        NONE,
        VOLUME,
        LOW_FREQ,
        MED_FREQ,
        HIGH_FREQ,
        SOLID
    }
}
