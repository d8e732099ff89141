using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace Zenlavan.Xiph
{
    /// <summary>
    /// The tags and stream facts of an Ogg FLAC, Ogg Vorbis or Ogg Speex file.
    /// </summary>
    public class OggTagger : VorbisComment
    {
        private static readonly byte[] vorbisIdentification = { 0x01, 0x76, 0x6F, 0x72, 0x62, 0x69, 0x73 };
        private static readonly byte[] flacIdentification = { 0x7F, 0x46, 0x4C, 0x41, 0x43 };
        private static readonly byte[] speexIdentification = Encoding.ASCII.GetBytes("Speex   ");

        /// <summary>
        /// The libVorbis releases by the date in their vendor string.
        /// </summary>
        private static readonly Dictionary<string, string> libVorbisReleases = new Dictionary<string, string>
        {
            { "20020717", "1.0" }, { "20030909", "1.0.1" }, { "20040629", "1.1.0" }, { "20050304", "1.1.1 or 1.1.2" },
            { "20070622", "1.2.0" }, { "20080501", "1.2.1" }, { "20090624", "1.2.2" }, { "20090709", "1.2.3" },
            { "20100325", "1.3.1" }, { "20101101", "1.3.2" }, { "20120203", "1.3.3" }, { "20140122", "1.3.4" },
            { "20150105", "1.3.5" }, { "20180316", "1.3.6" }, { "20200704", "1.3.7" }
        };

        private OggCodec codec;
        private int sampleRate;
        private byte channels;
        private byte flacBitsPerSample;
        private int nominalBitrate;
        private int minimumBitrate;
        private int maximumBitrate;
        private bool isVariableBitrate;
        private SpeexBand speexBand;
        private string speexVersion;
        private long samples;

        public OggTagger(string fileName)
        {
            ReadMetadata(fileName);
        }

        public OggCodec Codec
        {
            get
            {
                return codec;
            }
        }

        public int SampleRate
        {
            get
            {
                return sampleRate;
            }
        }

        public byte Channels
        {
            get
            {
                return channels;
            }
        }

        /// <summary>
        /// The bits per sample of an Ogg FLAC stream.
        /// </summary>
        public byte FlacBitsPerSample
        {
            get
            {
                return flacBitsPerSample;
            }
        }

        /// <summary>
        /// The nominal bitrate of a Vorbis stream, or the bitrate of a Speex stream.
        /// </summary>
        public int VorbisSpeexNominalBitrate
        {
            get
            {
                return nominalBitrate;
            }
        }

        public int MinimumVorbisBitrate
        {
            get
            {
                return minimumBitrate;
            }
        }

        public int MaximumVorbisBitrate
        {
            get
            {
                return maximumBitrate;
            }
        }

        /// <summary>
        /// Vorbis: the three bitrates are not all equal; Speex: the header's vbr.
        /// </summary>
        public bool IsVariableBitrate
        {
            get
            {
                return isVariableBitrate;
            }
        }

        public SpeexBand SpeexBand
        {
            get
            {
                return speexBand;
            }
        }

        /// <summary>
        /// The granule of the stream's last page.
        /// </summary>
        public long Samples
        {
            get
            {
                return samples;
            }
        }

        /// <summary>
        /// FLAC: the release in libFLAC's vendor string; Vorbis: aoTuV's beta, or the libVorbis
        /// release of the date in the vendor string; Speex: the header's version.
        /// </summary>
        public string CodecVersion
        {
            get
            {
                if (codec == OggCodec.FLAC)
                {
                    return FlacTagger.LibFlacVersion(vendorString);
                }
                if (codec == OggCodec.Speex)
                {
                    return speexVersion;
                }
                Match aoTuV = Regex.Match(vendorString ?? string.Empty, @"aoTuV b([0-9.]+)");
                if (aoTuV.Success)
                {
                    return "aoTuV Beta " + aoTuV.Groups[1].Value;
                }
                Match libVorbis = Regex.Match(vendorString ?? string.Empty, @"libVorbis I (\d{8})");
                string release;
                return libVorbis.Success && libVorbisReleases.TryGetValue(libVorbis.Groups[1].Value, out release) ? release : null;
            }
        }

        /// <summary>
        /// Where the comment block starts in the comment packet: after 0x03 "vorbis", after the
        /// FLAC metadata block header, or at once for Speex.
        /// </summary>
        private int CommentOffset
        {
            get
            {
                return codec == OggCodec.Vorbis ? 7 : codec == OggCodec.FLAC ? 4 : 0;
            }
        }

        /// <exception cref="InvalidDataException">The file is not Ogg, or its first packet is
        /// none of Vorbis, Ogg FLAC and Speex.</exception>
        public override void ReadMetadata(string fileName)
        {
            this.fileName = fileName;
            using (OggPageReader reader = new OggPageReader(File.OpenRead(fileName)))
            {
                reader.ReadFirstPage();
                byte[] first = reader.GetSegments()[0];
                if (first.ArrayEquals(vorbisIdentification, 0, vorbisIdentification.Length))
                {
                    codec = OggCodec.Vorbis;
                    channels = first[11];
                    sampleRate = BitConverter.ToInt32(first, 12);
                    maximumBitrate = BitConverter.ToInt32(first, 16);
                    nominalBitrate = BitConverter.ToInt32(first, 20);
                    minimumBitrate = BitConverter.ToInt32(first, 24);
                    isVariableBitrate = maximumBitrate != nominalBitrate || nominalBitrate != minimumBitrate;
                }
                else if (first.ArrayEquals(flacIdentification, 0, flacIdentification.Length))
                {
                    long streamInfoSamples;
                    codec = OggCodec.FLAC;
                    FlacTagger.ReadStreamInfo(first, 17, out sampleRate, out channels, out flacBitsPerSample, out streamInfoSamples);
                }
                else if (first.ArrayEquals(speexIdentification, 0, speexIdentification.Length))
                {
                    codec = OggCodec.Speex;
                    speexVersion = Encoding.ASCII.GetString(first, 8, 20).TrimEnd('\0').Replace("speex-", string.Empty);
                    sampleRate = BitConverter.ToInt32(first, 36);
                    speexBand = (SpeexBand)BitConverter.ToInt32(first, 40);
                    channels = (byte)BitConverter.ToInt32(first, 48);
                    nominalBitrate = BitConverter.ToInt32(first, 52);
                    isVariableBitrate = BitConverter.ToInt32(first, 60) != 0;
                }
                else
                {
                    throw new InvalidDataException(fileName + " is neither Ogg Vorbis, Ogg FLAC nor Ogg Speex.");
                }
                byte[] comment = ReadCommentPaquets(reader)[0];
                ReadVorbisComment(new MemoryStream(comment, CommentOffset, comment.Length - CommentOffset), codec == OggCodec.Vorbis);
                reader.ReadLastPage();
                samples = reader.AbsoluteGranulePostion;
            }
        }

        /// <summary>
        /// Writes the file again with the new comment packet, which starts a fresh page, and every
        /// other packet and page as it was; the pages after it are renumbered.
        /// </summary>
        /// <exception cref="InvalidOperationException">The file holds a multiplexed stream; it is
        /// left as it was.</exception>
        public override void SaveMetadata()
        {
            using (MemoryStream output = new MemoryStream())
            {
                using (OggPageReader reader = new OggPageReader(File.OpenRead(fileName)))
                {
                    reader.ReadFirstPage();
                    byte[] page = reader.ToArray();
                    output.Write(page, 0, page.Length);
                    List<byte[]> paquets = ReadCommentPaquets(reader);
                    byte[] comment = WriteVorbisComment(codec == OggCodec.Vorbis);
                    byte[] paquet = new byte[CommentOffset + comment.Length];
                    Array.Copy(paquets[0], paquet, CommentOffset);
                    comment.CopyTo(paquet, CommentOffset);
                    if (codec == OggCodec.FLAC)
                    {
                        ((paquets[0][0] << 24) | comment.Length).ToBigEndian().CopyTo(paquet, 0);
                    }
                    paquets[0] = paquet;
                    int sequence = 1;
                    // Each packet that shared the comment's pages, Vorbis' setup among them, now
                    // finishes pages of its own.
                    foreach (OggPage header in paquets.SelectMany(headerPaquet => OggPage.CreateFromPaquet(headerPaquet, reader.StreamSerialNumber)))
                    {
                        header.Renumber(sequence++);
                        page = header.ToArray();
                        output.Write(page, 0, page.Length);
                    }
                    while (reader.ReadNextPage())
                    {
                        reader.Renumber(sequence++);
                        page = reader.ToArray();
                        output.Write(page, 0, page.Length);
                    }
                    if (reader.MultiplexedStreamDetected)
                    {
                        throw new InvalidOperationException(fileName + " holds a multiplexed stream, whose tags are not saved.");
                    }
                }
                File.WriteAllBytes(fileName, output.ToArray());
            }
        }

        /// <summary>
        /// Reads the pages of the first page's stream after it up to the end of the page where
        /// both the comment packet and the packet that finishes that page end; gives their packets,
        /// the comment first.
        /// </summary>
        private static List<byte[]> ReadCommentPaquets(OggPageReader reader)
        {
            int streamSerialNumber = reader.StreamSerialNumber;
            List<byte[]> paquets = new List<byte[]>();
            List<byte> paquet = new List<byte>();
            while ((paquets.Count == 0 || paquet.Count > 0) && reader.ReadNextPage())
            {
                if (reader.StreamSerialNumber != streamSerialNumber)
                {
                    continue;
                }
                byte[][] pieces = reader.GetSegments();
                for (int i = 0; i < pieces.Length; i++)
                {
                    paquet.AddRange(pieces[i]);
                    if (i < pieces.Length - 1 || reader.IsComplete)
                    {
                        paquets.Add(paquet.ToArray());
                        paquet.Clear();
                    }
                }
            }
            return paquets;
        }
    }
}
