using System;
using System.IO;
using System.Linq;

namespace Zenlavan.Xiph
{
    /// <summary>
    /// Reads the pages of an Ogg stream one after the other into its own fields.
    /// </summary>
    internal class OggPageReader : OggPage, IDisposable
    {
        private BinaryReader br;
        private bool isMultiplexedStream;
        private long offset;
        private int firstStreamSerialNumber;

        /// <summary>
        /// Reads from the stream, which the reader closes when it is disposed.
        /// </summary>
        public OggPageReader(Stream stream)
        {
            br = new BinaryReader(stream);
        }

        /// <summary>
        /// True once a page whose serial number is not the first page's has been read.
        /// </summary>
        public bool MultiplexedStreamDetected
        {
            get
            {
                return isMultiplexedStream;
            }
        }

        /// <summary>
        /// Where the next page starts.
        /// </summary>
        public long Offset
        {
            get
            {
                return offset;
            }
            set
            {
                offset = value;
            }
        }

        /// <summary>
        /// Reads the page at the start of the stream.
        /// </summary>
        public void ReadFirstPage()
        {
            offset = 0;
            ReadNextPage();
        }

        /// <summary>
        /// Reads the page at Offset; false at the end of the stream.
        /// </summary>
        public bool ReadNextPage()
        {
            return ReadNextPage(false);
        }

        /// <summary>
        /// Reads the page at Offset; false at the end of the stream. With onlyLastPageRequired,
        /// the header alone is read and the body is passed over, leaving Segments null.
        /// </summary>
        public bool ReadNextPage(bool onlyLastPageRequired)
        {
            if (offset >= br.BaseStream.Length)
            {
                return false;
            }
            br.BaseStream.Position = offset;
            if (!br.ReadBytes(OggS.Length).ArrayEquals(OggS))
            {
                throw new InvalidDataException("No Ogg page at offset " + offset + ".");
            }
            br.ReadByte();
            headerType = (OggHeaderType)br.ReadByte();
            absoluteGranulePostion = br.ReadInt64();
            streamSerialNumber = br.ReadInt32();
            pageSequenceNumber = br.ReadInt32();
            checksum = br.ReadUInt32();
            byte[] lacingValues = br.ReadBytes(br.ReadByte());
            if (offset == 0)
            {
                firstStreamSerialNumber = streamSerialNumber;
            }
            else if (streamSerialNumber != firstStreamSerialNumber)
            {
                isMultiplexedStream = true;
            }
            segments = onlyLastPageRequired ? null : lacingValues.Select(length => br.ReadBytes(length)).ToArray();
            offset += 27 + lacingValues.Length + lacingValues.Sum(length => (int)length);
            return true;
        }

        /// <summary>
        /// Reads the stream's last page.
        /// </summary>
        public void ReadLastPage()
        {
            offset = 0;
            long lastPageOffset = 0;
            for (long pageOffset = offset; ReadNextPage(true); pageOffset = offset)
            {
                lastPageOffset = pageOffset;
            }
            offset = lastPageOffset;
            ReadNextPage();
        }

        public void Dispose()
        {
            Dispose(true);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                br.Close();
            }
        }
    }
}
