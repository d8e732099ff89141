using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Microsoft.VisualStudio.TestTools.UnitTesting;
using Zenlavan.Xiph;

namespace XiphTestProject
{
    /// <summary>
    /// Tests of OggTagger's saving and refusals, on copies of the untouched samples.
    /// </summary>
    [TestClass]
    public class OggTaggerSaveTest
    {
        /// <summary>
        /// The packets of an Ogg file, and its pages as sequence number, granule, corruption and
        /// body, read through the reader's shadow.
        /// </summary>
        private static List<byte[]> ReadPaquets(string file, List<Tuple<int, long, bool, byte[]>> pages)
        {
            List<byte[]> paquets = new List<byte[]>();
            List<byte> paquet = new List<byte>();
            using (OggPageReader_Accessor reader = OggPageTest.CreateReader(File.OpenRead(file)))
            {
                while (reader.ReadNextPage())
                {
                    pages.Add(Tuple.Create(reader.PageSequenceNumber, reader.AbsoluteGranulePostion, reader.IsCorrupted, reader.GetData()));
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
            }
            return paquets;
        }

        /// <summary>
        /// A comment packet grown past one page keeps every other packet, and every audio page's
        /// body and granule; the pages are numbered in order and their CRCs are valid. Each
        /// codec lays its comment packet out in its own way.
        /// </summary>
        [DataTestMethod]
        [DataRow("flac.ogg")]
        [DataRow("vorbis.ogg")]
        [DataRow("orgtest1.speex")]
        public void OggSaveKeepsPaquetsAndPagesTest(string name)
        {
            string file = "grown_" + name;
            File.Copy(Path.Combine("Samples", name), file, true);
            List<Tuple<int, long, bool, byte[]>> pagesBefore = new List<Tuple<int, long, bool, byte[]>>();
            List<byte[]> before = ReadPaquets(file, pagesBefore);

            OggTagger target = new OggTagger(file);
            target.Comment = new string('c', 70000);
            target.SaveMetadata();

            List<Tuple<int, long, bool, byte[]>> pagesAfter = new List<Tuple<int, long, bool, byte[]>>();
            List<byte[]> after = ReadPaquets(file, pagesAfter);
            Assert.AreEqual(before.Count, after.Count);
            for (int i = 0; i < before.Count; i++)
            {
                if (i != 1)
                {
                    CollectionAssert.AreEqual(before[i], after[i]);
                }
            }
            Assert.IsTrue(pagesAfter.Count(page => page.Item2 == -1) > 0);
            for (int i = 0; i < pagesAfter.Count; i++)
            {
                Assert.AreEqual(i, pagesAfter[i].Item1);
                Assert.IsFalse(pagesAfter[i].Item3);
            }
            Tuple<int, long, bool, byte[]>[] audioBefore = pagesBefore.Where(page => page.Item2 > 0).ToArray();
            Tuple<int, long, bool, byte[]>[] audioAfter = pagesAfter.Where(page => page.Item2 > 0).ToArray();
            Assert.AreEqual(audioBefore.Length, audioAfter.Length);
            for (int i = 0; i < audioBefore.Length; i++)
            {
                Assert.AreEqual(audioBefore[i].Item2, audioAfter[i].Item2);
                CollectionAssert.AreEqual(audioBefore[i].Item4, audioAfter[i].Item4);
            }
            Assert.AreEqual(70000, new OggTagger(file).Comment.Length);
        }

        /// <summary>
        /// A file that is not Ogg, and an Ogg file of another codec, are refused.
        /// </summary>
        [TestMethod]
        public void OggRefusesOtherFilesTest()
        {
            Assert.ThrowsException<InvalidDataException>(() => new OggTagger(Path.Combine("Samples", "flac_cover.flac")));
            string file = "theora.ogg";
            File.WriteAllBytes(file, OggPage.CreateFromPaquet(new byte[] { 0x80, 0x74, 0x68, 0x65, 0x6F, 0x72, 0x61 }, 1)[0].ToArray());
            Assert.ThrowsException<InvalidDataException>(() => new OggTagger(file));
        }

        /// <summary>
        /// The tags of a multiplexed file are read, and its save is refused with the file left as
        /// it was.
        /// </summary>
        [TestMethod]
        public void OggMultiplexedSaveTest()
        {
            string file = "multiplexed.ogg";
            byte[] content = File.ReadAllBytes(Path.Combine("Samples", "vorbis.ogg")).Concat(OggPage.CreateFromPaquet(new byte[10], 12345)[0].ToArray()).ToArray();
            File.WriteAllBytes(file, content);

            OggTagger target = new OggTagger(file);
            Assert.AreEqual("AO; aoTuV b5 [20061024] (based on Xiph.Org's libVorbis)", target.Vendor);
            target.Artist = "My artist";
            Assert.ThrowsException<InvalidOperationException>(() => target.SaveMetadata());
            CollectionAssert.AreEqual(content, File.ReadAllBytes(file));
        }

        /// <summary>
        /// A libVorbis vendor string gives the release of its date, or none for an unknown date.
        /// </summary>
        [TestMethod]
        public void VorbisLibVorbisVersionTest()
        {
            OggTagger target = new OggTagger(Path.Combine("Samples", "vorbis.ogg"));
            VorbisComment_Accessor comment = VorbisComment_Accessor.AttachShadow(target);
            comment.vendorString = "Xiph.Org libVorbis I 20200704";
            Assert.AreEqual("1.3.7", target.CodecVersion);
            comment.vendorString = "Xiph.Org libVorbis I 19990101";
            Assert.IsNull(target.CodecVersion);
        }
    }
}
