using System.Collections.Generic;
using System.IO;
using System.Linq;
using Microsoft.VisualStudio.TestTools.UnitTesting;
using Zenlavan.Xiph;

namespace XiphTestProject
{
    /// <summary>
    /// Tests of the Ogg page layer: OggPage, and OggPageReader through its shadow.
    /// </summary>
    [TestClass]
    public class OggPageTest
    {
        /// <summary>
        /// A reader over the stream, reached through its shadow since the class is internal.
        /// </summary>
        internal static OggPageReader_Accessor CreateReader(Stream stream)
        {
            return new OggPageReader_Accessor(new PrivateObject(OggPageReader_Accessor.ShadowedType.ReferencedType, stream));
        }

        private static MemoryStream ToStream(IEnumerable<OggPage> pages)
        {
            MemoryStream stream = new MemoryStream();
            foreach (OggPage page in pages)
            {
                byte[] bytes = page.ToArray();
                stream.Write(bytes, 0, bytes.Length);
            }
            stream.Position = 0;
            return stream;
        }

        /// <summary>
        /// A packet of 70000 bytes takes a full page of 255 segments and a continued page that
        /// ends it, with the CRCs of the Ogg polynomial, and reads back whole.
        /// </summary>
        [TestMethod]
        public void OggLongPaquetTest()
        {
            byte[] paquet = Enumerable.Range(0, 70000).Select(i => (byte)i).ToArray();
            OggPage[] pages = OggPage.CreateFromPaquet(paquet, 7);

            Assert.AreEqual(2, pages.Length);
            Assert.AreEqual(OggHeaderType.FreshPaquetInContinuedLogicalBitstream, pages[0].HeaderType);
            Assert.AreEqual(OggHeaderType.ContinuedPaquetInContinuedLogicalBitstream, pages[1].HeaderType);
            Assert.IsTrue(pages[0].Segments.Length == 255 && pages[0].Segments.All(segment => segment.Length == 255));
            CollectionAssert.AreEqual(Enumerable.Repeat(255, 19).Concat(new[] { 130 }).ToArray(), pages[1].Segments.Select(segment => segment.Length).ToArray());
            Assert.AreEqual(-1L, pages[0].AbsoluteGranulePostion);
            Assert.AreEqual(0L, pages[1].AbsoluteGranulePostion);
            Assert.IsFalse(pages[0].IsComplete);
            Assert.IsTrue(pages[1].IsComplete);
            // Checksums worked out apart from the library, over the same pages.
            Assert.AreEqual(0x9f309400u, pages[0].Checksum);
            Assert.AreEqual(0x54fc1f8cu, pages[1].Checksum);

            using (OggPageReader_Accessor reader = CreateReader(ToStream(pages)))
            {
                List<byte> read = new List<byte>();
                for (reader.ReadFirstPage(); read.Count < paquet.Length; reader.ReadNextPage())
                {
                    Assert.IsFalse(reader.IsCorrupted);
                    read.AddRange(reader.GetSegments()[0]);
                }
                Assert.IsFalse(reader.ReadNextPage());
                CollectionAssert.AreEqual(paquet, read.ToArray());
            }
        }

        /// <summary>
        /// A length that is a multiple of 255, none included, ends with a zero lacing value,
        /// on a page of its own where the full segments fill the one before.
        /// </summary>
        [TestMethod]
        public void OggDivisiblePaquetTest()
        {
            OggPage[] pages = OggPage.CreateFromPaquet(new byte[255 * 255], 7);
            Assert.AreEqual(2, pages.Length);
            Assert.AreEqual(0, pages[1].Segments.Single().Length);
            Assert.AreEqual(0, pages[1].GetSegments().Single().Length);
            Assert.AreEqual(255 * 255, pages[0].GetSegments().Single().Length);

            OggPage empty = OggPage.CreateFromPaquet(new byte[0], 7).Single();
            Assert.AreEqual(0, empty.Segments.Single().Length);
            Assert.AreEqual(28, empty.Size);
        }

        /// <summary>
        /// GetSegments cuts the body where a lacing value under 255 ends a packet, and keeps the
        /// unfinished packet at the end.
        /// </summary>
        [TestMethod]
        public void OggGetSegmentsTest()
        {
            OggPage page = new OggPage();
            page.Segments = new[] { new byte[255], new byte[10], new byte[255] };
            CollectionAssert.AreEqual(new[] { 265, 255 }, page.GetSegments().Select(piece => piece.Length).ToArray());
            Assert.IsFalse(page.IsComplete);
            Assert.AreEqual(27 + 3 + 520, page.Size);
            Assert.AreEqual(520, page.GetData().Length);
        }

        /// <summary>
        /// A changed byte makes the page corrupted; Renumber gives it a new checksum.
        /// </summary>
        [TestMethod]
        public void OggCorruptedPageTest()
        {
            OggPage_Accessor page = OggPage_Accessor.AttachShadow(OggPage.CreateFromPaquet(new byte[] { 1, 2, 3 }, 7)[0]);
            Assert.IsFalse(page.IsCorrupted);
            page.segments[0][1] = 9;
            Assert.IsTrue(page.IsCorrupted);
            page.Renumber(5);
            Assert.AreEqual(5, page.pageSequenceNumber);
            Assert.IsFalse(page.IsCorrupted);
        }

        /// <summary>
        /// Pages compare by their fields and bytes, null-safe.
        /// </summary>
        [TestMethod]
        public void OggPageEqualityTest()
        {
            OggPage page = OggPage.CreateFromPaquet(new byte[] { 1, 2, 3 }, 7)[0];
            OggPage same = OggPage.CreateFromPaquet(new byte[] { 1, 2, 3 }, 7)[0];
            Assert.IsTrue(page == same && page.Equals((object)same) && page.GetHashCode() == same.GetHashCode());
            same.AbsoluteGranulePostion = 10;
            Assert.IsTrue(page != same);
            Assert.IsFalse(page == null || null == page);
            Assert.IsTrue((OggPage)null == null);
        }

        /// <summary>
        /// ReadLastPage gives the last page whole, its granule the stream's length; a page of
        /// another serial number is reported as a multiplexed stream.
        /// </summary>
        [TestMethod]
        public void OggReaderLastPageAndMultiplexedTest()
        {
            List<OggPage> pages = OggPage.CreateFromPaquet(new byte[70000], 7).ToList();
            OggPage other = OggPage.CreateFromPaquet(new byte[] { 4, 5 }, 8)[0];
            other.AbsoluteGranulePostion = 900;
            other.ComputeCRC32();
            pages.Add(other);

            using (OggPageReader_Accessor reader = CreateReader(ToStream(pages)))
            {
                reader.ReadFirstPage();
                Assert.IsFalse(reader.MultiplexedStreamDetected);
                reader.ReadLastPage();
                Assert.AreEqual(900L, reader.AbsoluteGranulePostion);
                Assert.AreEqual(8, reader.StreamSerialNumber);
                CollectionAssert.AreEqual(new byte[] { 4, 5 }, reader.GetData());
                Assert.IsTrue(reader.MultiplexedStreamDetected);
            }
        }
    }
}
