namespace Zenlavan.Xiph
{
    /// <summary>
    /// The codec of an Ogg logical bitstream, told by its first packet.
    /// </summary>
    public enum OggCodec
    {
        Vorbis,
        FLAC,
        Speex
    }
}
