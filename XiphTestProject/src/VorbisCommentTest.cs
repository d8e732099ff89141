/*
 * Tests VorbisComment's comment block, its tag-name and tag-value rules, and the byte helpers of
 * ExtensionMethods. FlacTagger objects loaded from a sample file supply the tags, and the accessor
 * types reach members that are not public. Every check runs in memory, and no test writes the
 * sample back.
 */
using System;
using System.IO;
using System.Linq;
using Microsoft.VisualStudio.TestTools.UnitTesting;
using Zenlavan.Xiph;

namespace XiphTestProject
{
    /// <summary>
    /// Tests of the comment block and the tag rules of VorbisComment, and of the helpers in
    /// ExtensionMethods, in memory.
    /// </summary>
    [TestClass]
    public class VorbisCommentTest
    {
        /// <summary>
        /// A relative path, so the sample must be copied beside the test output. TagRulesTest
        /// relies on this file's vendor string.
        /// </summary>
        private static readonly string sample = Path.Combine("Samples", "flac_cover.flac");

        /// <summary>
        /// WriteVorbisComment then ReadVorbisComment gives back the vendor and the tags, with the
        /// framing byte read exactly where it was written.
        /// </summary>
        [TestMethod]
        public void CommentBlockRoundTripTest()
        {
            VorbisComment_Accessor source = VorbisComment_Accessor.AttachShadow(new FlacTagger(sample));
            source.vendorString = "Vendor \u00e9";
            // "artist" and "ARTIST" both end up under one name, as the lookups of "Artist" below
            // expect.
            source.AddTag("artist", "\u00dcn\u00efcode");
            source.AddTag("ARTIST", "Two");
            // The value holds '=' of its own, and the test expects it to come back whole.
            source.AddTag("x", "a=b");
            // Framing adds exactly one byte, and the next line checks that its value is 1.
            Assert.AreEqual(source.WriteVorbisComment(false).Length + 1, source.WriteVorbisComment(true).Length);
            Assert.AreEqual(1, source.WriteVorbisComment(true).Last());

            // Each pass reads with the same framing flag it wrote with, so both layouts are
            // parsed.
            foreach (bool framing in new[] { true, false })
            {
                VorbisComment_Accessor target = VorbisComment_Accessor.AttachShadow(new FlacTagger(sample));
                // A tag set before the read, so that the count checked below covers tags already
                // present.
                target.AddTag("Leftover", "value");
                MemoryStream stream = new MemoryStream(source.WriteVorbisComment(framing));
                target.ReadVorbisComment(stream, framing);
                // The reader must use up every written byte, the framing byte included, and no
                // more.
                Assert.AreEqual(stream.Length, stream.Position);
                Assert.AreEqual("Vendor \u00e9", target.Vendor);
                CollectionAssert.AreEqual(new[] { "\u00dcn\u00efcode", "Two" }, target["Artist"].ToArray());
                Assert.AreEqual("a=b", target["X"][0]);
                Assert.AreEqual(3, target.TagsCount);
            }
        }

        /// <summary>
        /// A name is stored in upper case; one with '=' or a character outside ASCII 0x20 to 0x7D
        /// is refused.
        /// </summary>
        [TestMethod]
        public void VorbisCommentKeyTest()
        {
            // The space (0x20) and '}' (0x7D) are the two ends of the allowed range, so " }"
            // passes.
            Assert.AreEqual("TITLE", VorbisComment.CheckedVorbisCommentKey("Title"));
            Assert.AreEqual(" }", VorbisComment.CheckedVorbisCommentKey(" }"));
            // '=', '~' (0x7E, just above the range), 0x1F (just below it) and a non-ASCII letter
            // are each refused.
            foreach (string key in new[] { "A=B", "~", "\u001f", "T\u00eftle" })
            {
                Assert.ThrowsException<ArgumentException>(() => VorbisComment.CheckedVorbisCommentKey(key));
            }
            // AddTag goes through the same name check.
            Assert.ThrowsException<ArgumentException>(() => new FlacTagger(sample).AddTag("A=B", "value"));
            // Official names are matched whatever their case.
            Assert.IsTrue(VorbisComment.IsOfficialVorbisTag("isrc"));
            Assert.IsFalse(VorbisComment.IsOfficialVorbisTag("COMMENT"));
        }

        /// <summary>
        /// Removing a name's last value removes the name; SetTag and the properties make the value
        /// given the name's only one.
        /// </summary>
        [TestMethod]
        public void TagRulesTest()
        {
            FlacTagger target = new FlacTagger(sample);
            target.AddTag("Single", "value");
            // Names match whatever their case, and removing the only value leaves no list at all.
            Assert.IsTrue(target.RemoveTag("single", 0));
            Assert.IsNull(target["SINGLE"]);
            Assert.IsFalse(target.RemoveTag("Single", -1));

            target.AddTag("Artist", "One");
            target.AddTag("Artist", "Two");
            // The property replaces both earlier values with one.
            target.Artist = "Three";
            CollectionAssert.AreEqual(new[] { "Three" }, target["Artist"].ToArray());
            target.AddTag("Artist", "Four");
            // SetTag without an index also leaves a single value.
            Assert.IsTrue(target.SetTag("artist", "Five"));
            CollectionAssert.AreEqual(new[] { "Five" }, target["Artist"].ToArray());
            Assert.IsFalse(target.SetTag("Artist", "Six", -1));

            target.ClearTags();
            Assert.AreEqual(0, target.GetAllTags().Count);
            // ClearTags keeps the vendor string read from the sample.
            Assert.AreEqual("reference libFLAC 1.1.4 20070213", target.Vendor);
        }

        /// <summary>
        /// The ExtensionMethods rules that the taggers' tests do not reach.
        /// </summary>
        [TestMethod]
        public void ExtensionMethodsTest()
        {
            Assert.IsFalse(ExtensionMethods_Accessor.ArrayEquals(new byte[] { 1, 2 }, new byte[] { 1, 2, 3 }));
            Assert.IsFalse(ExtensionMethods_Accessor.ArrayEquals(new byte[] { 1, 2 }, new byte[] { 1, 3 }));
            // The bytes of {9, 1, 2} from offset 1 are {1, 2}. The next case fails because offset
            // 1 plus count 2 runs past a 2-byte array.
            Assert.IsTrue(ExtensionMethods_Accessor.ArrayEquals(new byte[] { 9, 1, 2 }, new byte[] { 1, 2 }, 1, 2));
            Assert.IsFalse(ExtensionMethods_Accessor.ArrayEquals(new byte[] { 9, 1 }, new byte[] { 1, 2 }, 1, 2));

            BinaryReader reader = new BinaryReader(new MemoryStream(new byte[] { 0x12, 0x34, 0x56, 0x78, 0xFF, 0xFF, 0xFF, 0xFE }));
            Assert.AreEqual(0x12345678, ExtensionMethods_Accessor.ReadBigEndianInt32(reader));
            // FF FF FF FE shifted into place sets the sign bit and reads as -2.
            Assert.AreEqual(-2, ExtensionMethods_Accessor.ReadBigEndianInt32(reader));
            CollectionAssert.AreEqual(new byte[] { 0xFF, 0xFF, 0xFF, 0xFE }, ExtensionMethods_Accessor.ToBigEndian(-2));

            // (600 + 254) / 255 gives 3 pieces: 255, 255 and the remaining 90.
            CollectionAssert.AreEqual(new[] { 255, 255, 90 }, ExtensionMethods_Accessor.Split(new byte[600], 255).Select(piece => piece.Length).ToArray());
            // An exact multiple gives no empty third piece.
            Assert.AreEqual(2, ExtensionMethods_Accessor.Split(new byte[510], 255).Length);
            byte[][] pieces = ExtensionMethods_Accessor.Split(Enumerable.Range(0, 300).Select(i => (byte)i).ToArray(), 255);
            // The second piece starts at byte 255, whose value in this range is 255.
            Assert.AreEqual(255, pieces[1][0]);
        }
    }
}
