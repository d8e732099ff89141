using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Zenlavan.Xiph
{
    /// <summary>
    /// An Ogg page: its header fields and its lacing segments.
    /// </summary>
    public class OggPage : IEquatable<OggPage>
    {
        /// <summary>
        /// The capture pattern that starts every page.
        /// </summary>
        protected static readonly byte[] OggS = { 0x4F, 0x67, 0x67, 0x53 };

        /// <summary>
        /// The CRC-32 of each byte value: polynomial 0x04C11DB7, no reflection.
        /// </summary>
        private static readonly uint[] crc_lookup = CreateCRCLookup();

        protected int pageSequenceNumber;
        protected OggHeaderType? headerType;
        protected long absoluteGranulePostion;
        protected int streamSerialNumber;
        protected byte[][] segments = new byte[0][];
        protected uint checksum;

        public int PageSequenceNumber
        {
            get
            {
                return pageSequenceNumber;
            }
            set
            {
                pageSequenceNumber = value;
            }
        }

        public OggHeaderType? HeaderType
        {
            get
            {
                return headerType;
            }
            set
            {
                headerType = value;
            }
        }

        public long AbsoluteGranulePostion
        {
            get
            {
                return absoluteGranulePostion;
            }
            set
            {
                absoluteGranulePostion = value;
            }
        }

        public int StreamSerialNumber
        {
            get
            {
                return streamSerialNumber;
            }
            set
            {
                streamSerialNumber = value;
            }
        }

        /// <summary>
        /// The lacing segments, of up to 255 bytes each.
        /// </summary>
        public byte[][] Segments
        {
            get
            {
                return segments;
            }
            set
            {
                segments = value;
            }
        }

        public uint Checksum
        {
            get
            {
                return checksum;
            }
            set
            {
                checksum = value;
            }
        }

        /// <summary>
        /// The page's length in bytes, header included.
        /// </summary>
        public int Size
        {
            get
            {
                return 27 + segments.Length + segments.Sum(segment => segment.Length);
            }
        }

        /// <summary>
        /// True when the page's last packet ends on this page.
        /// </summary>
        public bool IsComplete
        {
            get
            {
                return segments.Length == 0 || segments[segments.Length - 1].Length < 255;
            }
        }

        /// <summary>
        /// True on the last page of the logical bitstream.
        /// </summary>
        public bool IsLastInLogicalBitstream
        {
            get
            {
                return ((byte)headerType.GetValueOrDefault() & 0x04) != 0;
            }
        }

        /// <summary>
        /// True when the stored checksum is not the one the page's bytes give.
        /// </summary>
        public bool IsCorrupted
        {
            get
            {
                return checksum != CRC32();
            }
        }

        /// <summary>
        /// The page body.
        /// </summary>
        public byte[] GetData()
        {
            return segments.SelectMany(segment => segment).ToArray();
        }

        /// <summary>
        /// The body cut at the packet ends that the lacing values give: a piece per packet, the
        /// last one a part of a packet where it goes on in the next page.
        /// </summary>
        public byte[][] GetSegments()
        {
            List<byte[]> pieces = new List<byte[]>();
            List<byte> piece = new List<byte>();
            foreach (byte[] segment in segments)
            {
                piece.AddRange(segment);
                if (segment.Length < 255)
                {
                    pieces.Add(piece.ToArray());
                    piece.Clear();
                }
            }
            if (!IsComplete)
            {
                pieces.Add(piece.ToArray());
            }
            return pieces.ToArray();
        }

        /// <summary>
        /// Gives the page a new sequence number, and the checksum that goes with it.
        /// </summary>
        public void Renumber(int sequence)
        {
            pageSequenceNumber = sequence;
            ComputeCRC32();
        }

        /// <summary>
        /// The page's bytes.
        /// </summary>
        public byte[] ToArray()
        {
            using (MemoryStream stream = new MemoryStream(Size))
            using (BinaryWriter writer = new BinaryWriter(stream))
            {
                writer.Write(OggS);
                writer.Write((byte)0);
                writer.Write((byte)headerType.GetValueOrDefault());
                writer.Write(absoluteGranulePostion);
                writer.Write(streamSerialNumber);
                writer.Write(pageSequenceNumber);
                writer.Write(checksum);
                writer.Write((byte)segments.Length);
                foreach (byte[] segment in segments)
                {
                    writer.Write((byte)segment.Length);
                }
                foreach (byte[] segment in segments)
                {
                    writer.Write(segment);
                }
                return stream.ToArray();
            }
        }

        /// <summary>
        /// Stores the Ogg CRC-32 of the page in its checksum.
        /// </summary>
        public void ComputeCRC32()
        {
            checksum = CRC32();
        }

        /// <summary>
        /// The Ogg CRC-32 of the page's bytes, with the checksum field taken as 0.
        /// </summary>
        private uint CRC32()
        {
            byte[] page = ToArray();
            Array.Clear(page, 22, 4);
            uint crc = 0;
            foreach (byte value in page)
            {
                crc = (crc << 8) ^ crc_lookup[((crc >> 24) ^ value) & 0xFF];
            }
            return crc;
        }

        private static uint[] CreateCRCLookup()
        {
            uint[] table = new uint[256];
            for (uint i = 0; i < 256; i++)
            {
                uint remainder = i << 24;
                for (int bit = 0; bit < 8; bit++)
                {
                    remainder = (remainder & 0x80000000) != 0 ? (remainder << 1) ^ 0x04C11DB7 : remainder << 1;
                }
                table[i] = remainder;
            }
            return table;
        }

        /// <summary>
        /// Lays one packet on pages of at most 255 segments each, the first fresh and the others
        /// continued; a length that is a multiple of 255 ends with a zero lacing value. The pages
        /// are numbered from 0 and carry their checksum; the granule is 0 where the packet ends
        /// and -1 on the pages before.
        /// </summary>
        public static OggPage[] CreateFromPaquet(byte[] paquet, int streamSerial)
        {
            List<byte[]> laced = new List<byte[]>(paquet.Split(255));
            if (paquet.Length % 255 == 0)
            {
                laced.Add(new byte[0]);
            }
            OggPage[] pages = new OggPage[(laced.Count + 254) / 255];
            for (int i = 0; i < pages.Length; i++)
            {
                pages[i] = new OggPage();
                pages[i].headerType = i == 0 ? OggHeaderType.FreshPaquetInContinuedLogicalBitstream : OggHeaderType.ContinuedPaquetInContinuedLogicalBitstream;
                pages[i].absoluteGranulePostion = i == pages.Length - 1 ? 0 : -1;
                pages[i].streamSerialNumber = streamSerial;
                pages[i].segments = laced.Skip(i * 255).Take(255).ToArray();
                pages[i].Renumber(i);
            }
            return pages;
        }

        public bool Equals(OggPage other)
        {
            return !ReferenceEquals(other, null) && headerType == other.headerType && ToArray().ArrayEquals(other.ToArray());
        }

        public override bool Equals(object obj)
        {
            return Equals(obj as OggPage);
        }

        public override int GetHashCode()
        {
            return pageSequenceNumber ^ streamSerialNumber ^ (int)checksum ^ absoluteGranulePostion.GetHashCode();
        }

        public static bool operator ==(OggPage page1, OggPage page2)
        {
            return ReferenceEquals(page1, null) ? ReferenceEquals(page2, null) : page1.Equals(page2);
        }

        public static bool operator !=(OggPage page1, OggPage page2)
        {
            return !(page1 == page2);
        }
    }
}
