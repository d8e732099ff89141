using System.Collections.Generic;
using System.IO;
using System.Linq;
using Microsoft.VisualStudio.TestTools.UnitTesting;
using Zenlavan.Xiph;

namespace XiphTestProject
{
    /// <summary>
    /// Tests of FlacTagger's saving and refusal, on copies of the untouched samples.
    /// </summary>
    [TestClass]
    public class FlacMetadataTest
    {
        /// <summary>
        /// The metadata blocks of a FLAC file, each with its header, and where the audio starts.
        /// </summary>
        private static List<byte[]> ReadBlocks(byte[] file, out int audioOffset)
        {
            List<byte[]> blocks = new List<byte[]>();
            audioOffset = 4;
            for (bool last = false; !last; audioOffset += blocks[blocks.Count - 1].Length)
            {
                last = file[audioOffset] >= 0x80;
                int length = (file[audioOffset + 1] << 16) | (file[audioOffset + 2] << 8) | file[audioOffset + 3];
                blocks.Add(file.Skip(audioOffset).Take(4 + length).ToArray());
            }
            return blocks;
        }

        /// <summary>
        /// The blocks other than the comment and the padding, without the last-block flag.
        /// </summary>
        private static byte[][] KeptBlocks(List<byte[]> blocks)
        {
            return blocks.Where(block => (block[0] & 0x7F) != 1 && (block[0] & 0x7F) != 4).Select(block => new[] { (byte)(block[0] & 0x7F) }.Concat(block.Skip(1)).ToArray()).ToArray();
        }

        /// <summary>
        /// A small change is taken up by the padding; a save that grows the metadata past it
        /// writes the file again, with every other block, the PICTURE among them, and the audio
        /// as they were, and the last-block flag on the last block alone.
        /// </summary>
        [TestMethod]
        public void FlacSaveKeepsBlocksAndAudioTest()
        {
            string file = "grown_flac_cover.flac";
            File.Copy(Path.Combine("Samples", "flac_cover.flac"), file, true);
            byte[] before = File.ReadAllBytes(file);
            int audioBefore;
            List<byte[]> blocksBefore = ReadBlocks(before, out audioBefore);

            FlacTagger target = new FlacTagger(file);
            target.Title = "Short";
            target.SaveMetadata();
            Assert.AreEqual(before.Length, new FileInfo(file).Length);

            target.Comment = new string('c', 5000);
            target.SaveMetadata();
            byte[] after = File.ReadAllBytes(file);
            int audioAfter;
            List<byte[]> blocksAfter = ReadBlocks(after, out audioAfter);

            Assert.IsTrue(audioAfter > audioBefore);
            CollectionAssert.AreEqual(before.Skip(audioBefore).ToArray(), after.Skip(audioAfter).ToArray());
            byte[][] keptBefore = KeptBlocks(blocksBefore);
            byte[][] keptAfter = KeptBlocks(blocksAfter);
            Assert.AreEqual(3, keptAfter.Length);
            for (int i = 0; i < keptBefore.Length; i++)
            {
                CollectionAssert.AreEqual(keptBefore[i], keptAfter[i]);
            }
            Assert.IsTrue(blocksAfter.Take(blocksAfter.Count - 1).All(block => block[0] < 0x80) && blocksAfter.Last()[0] >= 0x80);

            target.ReadMetadata(file);
            Assert.AreEqual(new string('c', 5000), target.Comment);
            Assert.AreEqual("Short", target.Title);
        }

        /// <summary>
        /// A file with no VORBIS_COMMENT block, read by a tagger that held another file's tags,
        /// has none, and gets a comment block after STREAMINFO.
        /// </summary>
        [TestMethod]
        public void FlacSaveWithoutCommentBlockTest()
        {
            byte[] sample = File.ReadAllBytes(Path.Combine("Samples", "flac_cover.flac"));
            int audioOffset;
            List<byte[]> blocks = ReadBlocks(sample, out audioOffset);
            string file = "uncommented.flac";
            File.WriteAllBytes(file, sample.Take(4).Concat(blocks.Where(block => (block[0] & 0x7F) != 4).SelectMany(block => block)).Concat(sample.Skip(audioOffset)).ToArray());

            FlacTagger target = new FlacTagger(Path.Combine("Samples", "flac_cover.flac"));
            target.ReadMetadata(file);
            Assert.IsNull(target.Vendor);
            Assert.AreEqual(0, target.TagsCount);
            target.Artist = "My artist";
            target.SaveMetadata();

            Assert.AreEqual(4, ReadBlocks(File.ReadAllBytes(file), out audioOffset)[1][0] & 0x7F);
            Assert.AreEqual("My artist", new FlacTagger(file).Artist);
        }

        [TestMethod]
        public void FlacRefusesOtherFilesTest()
        {
            Assert.ThrowsException<InvalidDataException>(() => new FlacTagger(Path.Combine("Samples", "vorbis.ogg")));
        }
    }
}
