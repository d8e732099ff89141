namespace Zenlavan.Xiph
{
    /// <summary>
    /// The Speex modes, as the Speex header numbers them.
    /// </summary>
    public enum SpeexBand
    {
        NarrowBand = 0,
        WideBand = 1,
        UltraWideband = 2
    }
}
