namespace Zenlavan.Xiph
{
    /// <summary>
    /// The header type flags of an Ogg page: 0x01 continued packet, 0x02 first page of the
    /// logical bitstream, 0x04 last page of the logical bitstream.
    /// </summary>
    public enum OggHeaderType : byte
    {
        FreshPaquetInContinuedLogicalBitstream = 0,
        ContinuedPaquetInContinuedLogicalBitstream = 1,
        FreshPaquetInNewLogicalBitstream = 2,
        FreshPaquetInLastLogicalBitstream = 4,
        ContinuedPaquetInLastLogicalBitstream = 5,
        StartAndEndLogicalBitstream = 6
    }
}
