/*
 * Numbers a picture's role with the values that the ID3v2 APIC frame and the FLAC PICTURE block
 * store. ID3PictureFrame.ToArray writes this value as a 32-bit big-endian integer.
 */
namespace Zenlavan.Xiph
{
    /// <summary>
    /// The ID3v2 picture types (APIC), also used by FLAC's PICTURE block.
    /// </summary>
    public enum ID3PictureType
    {
        Other = 0,
        FileIcon32x32 = 1,
        OtherFileIcon = 2,
        FrontCover = 3,
        BackCover = 4,
        LeafletPage = 5,
        Media = 6,
        LeadArtist = 7,
        Artist = 8,
        Conductor = 9,
        Band = 10,
        Composer = 11,
        Lyricist = 12,
        RecordingLocation = 13,
        DuringRecording = 14,
        DuringPerformance = 15,
        MovieScreenCapture = 16,
        BrightColouredFish = 17,
        Illustration = 18,
        BandLogotype = 19,
        PublisherLogotype = 20
    }
}
