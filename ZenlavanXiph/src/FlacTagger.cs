using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;

namespace Zenlavan.Xiph
{
    /// <summary>
    /// The tags and stream facts of a native FLAC file.
    /// </summary>
    public class FlacTagger : VorbisComment
    {
        private const int StreamInfoBlock = 0;
        private const int PaddingBlock = 1;
        private const int VorbisCommentBlock = 4;

        private static readonly byte[] fLaC = { 0x66, 0x4C, 0x61, 0x43 };

        private int sampleRate;
        private byte channels;
        private byte bitsPerSample;
        private long samples;

        public FlacTagger(string fileName)
        {
            ReadMetadata(fileName);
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

        public byte BitsPerSample
        {
            get
            {
                return bitsPerSample;
            }
        }

        public long Samples
        {
            get
            {
                return samples;
            }
        }

        /// <summary>
        /// The release in libFLAC's vendor string, such as "1.1.4".
        /// </summary>
        public string CodecVersion
        {
            get
            {
                return LibFlacVersion(vendorString);
            }
        }

        /// <exception cref="InvalidDataException">The file is not a FLAC file.</exception>
        public override void ReadMetadata(string fileName)
        {
            this.fileName = fileName;
            vendorString = null;
            tags.Clear();
            long audioOffset;
            foreach (byte[] block in ReadBlocks(out audioOffset))
            {
                if (BlockType(block) == StreamInfoBlock)
                {
                    ReadStreamInfo(block, 4, out sampleRate, out channels, out bitsPerSample, out samples);
                }
                else if (BlockType(block) == VorbisCommentBlock)
                {
                    ReadVorbisComment(new MemoryStream(block, 4, block.Length - 4), false);
                }
            }
        }

        /// <summary>
        /// Writes the tags back, every other block and the audio as they were. The padding takes
        /// up a change of size where it can; else the file is written again, the audio after the
        /// larger metadata.
        /// </summary>
        public override void SaveMetadata()
        {
            long audioOffset;
            List<byte[]> blocks = ReadBlocks(out audioOffset);
            int paddingSize = blocks.Where(block => BlockType(block) == PaddingBlock).Sum(block => block.Length);
            blocks.RemoveAll(block => BlockType(block) == PaddingBlock);
            byte[] comment = WriteVorbisComment(false);
            byte[] commentBlock = ((VorbisCommentBlock << 24) | comment.Length).ToBigEndian().Concat(comment).ToArray();
            int commentIndex = blocks.FindIndex(block => BlockType(block) == VorbisCommentBlock);
            if (commentIndex < 0)
            {
                blocks.Insert(1, commentBlock);
            }
            else
            {
                blocks[commentIndex] = commentBlock;
            }
            // Room left for a padding block, header included, in the metadata as it stands.
            long room = audioOffset - fLaC.Length - blocks.Sum(block => block.Length);
            bool inPlace = room == 0 || room >= 4;
            int paddingLength = (inPlace ? (int)room : paddingSize) - 4;
            if (paddingLength >= 0)
            {
                blocks.Add(((PaddingBlock << 24) | paddingLength).ToBigEndian().Concat(new byte[paddingLength]).ToArray());
            }
            for (int i = 0; i < blocks.Count; i++)
            {
                blocks[i][0] = (byte)(BlockType(blocks[i]) | (i == blocks.Count - 1 ? 0x80 : 0));
            }
            byte[] metadata = fLaC.Concat(blocks.SelectMany(block => block)).ToArray();
            if (inPlace)
            {
                using (FileStream stream = new FileStream(fileName, FileMode.Open, FileAccess.Write))
                {
                    stream.Write(metadata, 0, metadata.Length);
                }
            }
            else
            {
                byte[] file = File.ReadAllBytes(fileName);
                using (FileStream stream = new FileStream(fileName, FileMode.Create, FileAccess.Write))
                {
                    stream.Write(metadata, 0, metadata.Length);
                    stream.Write(file, (int)audioOffset, file.Length - (int)audioOffset);
                }
            }
        }

        /// <summary>
        /// The type of a metadata block, from its header.
        /// </summary>
        private static int BlockType(byte[] block)
        {
            return block[0] & 0x7F;
        }

        /// <summary>
        /// The metadata blocks of the file, each with its 4-byte header, and where the audio
        /// starts.
        /// </summary>
        private List<byte[]> ReadBlocks(out long audioOffset)
        {
            List<byte[]> blocks = new List<byte[]>();
            using (BinaryReader reader = new BinaryReader(File.OpenRead(fileName)))
            {
                if (!reader.ReadBytes(fLaC.Length).ArrayEquals(fLaC))
                {
                    throw new InvalidDataException(fileName + " is not a FLAC file.");
                }
                bool last = false;
                while (!last)
                {
                    int header = reader.ReadBigEndianInt32();
                    last = header < 0;
                    blocks.Add(header.ToBigEndian().Concat(reader.ReadBytes(header & 0xFFFFFF)).ToArray());
                }
                audioOffset = reader.BaseStream.Position;
            }
            return blocks;
        }

        /// <summary>
        /// Reads the stream facts of a STREAMINFO block body that starts at offset.
        /// </summary>
        internal static void ReadStreamInfo(byte[] data, int offset, out int sampleRate, out byte channels, out byte bitsPerSample, out long samples)
        {
            sampleRate = (data[offset + 10] << 12) | (data[offset + 11] << 4) | (data[offset + 12] >> 4);
            channels = (byte)(((data[offset + 12] >> 1) & 0x07) + 1);
            bitsPerSample = (byte)((((data[offset + 12] & 0x01) << 4) | (data[offset + 13] >> 4)) + 1);
            samples = ((long)(data[offset + 13] & 0x0F) << 32) | ((long)data[offset + 14] << 24) | ((long)data[offset + 15] << 16) | ((long)data[offset + 16] << 8) | data[offset + 17];
        }

        /// <summary>
        /// The release in a libFLAC vendor string ("reference libFLAC 1.1.4 20070213" gives
        /// "1.1.4"), or null for another vendor.
        /// </summary>
        internal static string LibFlacVersion(string vendor)
        {
            Match release = Regex.Match(vendor ?? string.Empty, @"libFLAC (\S+)");
            return release.Success ? release.Groups[1].Value : null;
        }
    }
}
