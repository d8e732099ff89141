/*
 * Checks OggTagger against a single Speex fixture file in two ways: it reads stream properties
 * from the headers, and it round-trips tag edits by saving them and reading them back. MSTest
 * builds a fresh instance for each test method, so the constructor reopens the file and picks up
 * whatever earlier tests saved. The class initializer runs once before any test and writes an
 * empty tag set to disk. Every test shares that one file, so tags saved by one test persist into
 * the ones that run after it.
 */
using System;
using System.Linq;
using Microsoft.VisualStudio.TestTools.UnitTesting;
using Zenlavan.Xiph;

namespace XiphTestProject
{
    /// <summary>
    ///This is a test class for OggSpeexTaggerTest and is intended
    ///to contain all OggSpeexTaggerTest Unit Tests
    ///</summary>
    [TestClass]
    public class OggSpeexTaggerTest
    {

        /// <summary>
        /// Backing field for TestContext, which the MSTest runner assigns before each test runs.
        /// </summary>
        private TestContext testContextInstance;

        /// <summary>
        ///Gets or sets the test context which provides
        ///information about and functionality for the current test run.
        ///</summary>
        public TestContext TestContext
        {
            get
            {
                return testContextInstance;
            }
            set
            {
                testContextInstance = value;
            }
        }
        #region Additional test attributes

        /// <summary>
        ///Get a OggTagger for use in your tests.
        ///</summary>
        private OggTagger target;

        /// <summary>
        /// Static because the static ClassInitialize method also needs it; the relative name is
        /// resolved against the working directory of the test run.
        /// </summary>
        private static string filename = "orgtest1.speex";

        public OggSpeexTaggerTest()
        {
            // Opening in the constructor means each test starts from the metadata currently on
            // disk, including tags earlier tests saved.
            target = new OggTagger(filename);
        }

        // Use MyClassInitialize to run code before running the first test in the class
        [ClassInitialize()]
        public static void MyClassInitialize(TestContext testContext)
        {
            // Clearing alone changes only the in-memory tags; SaveMetadata must follow, or the
            // file keeps the tags left by a previous run.
            OggTagger ot = new OggTagger(filename);
            ot.ClearTags();
            ot.SaveMetadata();
        }
        #endregion


        [TestMethod]
        public void SpeexCodecVersionTest()
        {
            // This and the following property tests assert fixed facts about the fixture file, so
            // replacing the file means updating every expected value.
            Assert.AreEqual("1.0.4", target.CodecVersion);
        }

        [TestMethod]
        public void SpeexChannelsTest()
        {
            // The byte cast matters because AreEqual(object, object) compares boxed values, and a
            // boxed int 1 does not equal a boxed byte 1.
            Assert.AreEqual((byte)1, target.Channels);
        }

        [TestMethod]
        public void SpeexVendorTest()
        {
            Assert.AreEqual("Encoded with Speex speex-1.0.4", target.Vendor);
        }

        [TestMethod]
        public void SpeexSampleRateTest()
        {
            Assert.AreEqual(44100, target.SampleRate);
        }

        [TestMethod]
        public void SpeexSamplesTest()
        {
            // The long literal matches the property's type for the same reason; at 44100 per
            // second, 61925011 samples is roughly 1404 seconds of audio.
            Assert.AreEqual(61925011L, target.Samples);
        }

        [TestMethod]
        public void SpeexCodecTest()
        {
            Assert.AreEqual(OggCodec.Speex, target.Codec);
        }

        [TestMethod]
        public void SpeexBandTest()
        {
            Assert.AreEqual(SpeexBand.UltraWideband, target.SpeexBand);
        }

        [TestMethod]
        public void SpeexVBRTest()
        {
            Assert.AreEqual(true, target.IsVariableBitrate);
        }

        [TestMethod]
        public void SpeexTagsCountTest()
        {
            // prima cancello tutti i tags
            target.ClearTags();
            // Saving and rereading the cleared state makes the count start from an empty file
            // instead of from tags left by other tests.
            target.SaveMetadata();
            target.ReadMetadata(filename);

            // These are four adds, and one of them repeats an exact name/value pair; expecting 3
            // means the repeated pair is expected to be stored only once.
            target.AddTag("SettedTag2", "My setted value 1");
            target.AddTag("SettedTag2", "My setted value 2");
            target.AddTag("SettedTag2", "My setted value 1");
            target.AddTag("SettedTag", "My setted value");
            target.SaveMetadata();
            target.ReadMetadata(filename);
            Assert.AreEqual(3, target.TagsCount);
        }

        [TestMethod]
        public void SpeexAddTagTest()
        {
            target.AddTag("NonOfficialTag", "My non official value");
            target.SaveMetadata();
            target.ReadMetadata(filename);
            // The indexer returns the list of values stored under a name, and index 0 is the first
            // value added.
            Assert.AreEqual("My non official value", target["NonOfficialTag"][0]);
        }

        [TestMethod]
        public void SpeexClearNonOfficialTagTest()
        {
            target.AddTag("NonOfficialTag", "My non official value");
            target.AddTag("Title", "My title");
            target.Artist = "My artist";
            // "Title" is added by name rather than through its property, yet it is expected to
            // survive. So AddTag with a standard name is expected to land in the same field the
            // Title property reads.
            target.ClearNonOfficialTags();
            target.SaveMetadata();
            target.ReadMetadata(filename);
            // The generic object overload is used so that an absent name is expected to give null
            // from the indexer, not an empty list.
            Assert.AreEqual<object>(null, target["NonOfficialTag"]);
            Assert.AreEqual("My artist", target.Artist);
            Assert.AreEqual("My title", target.Title);
        }

        [TestMethod]
        public void SpeexRemoveTagTest1()
        {
            target.AddTag("RemovedTag", "My removed value");
            target.SaveMetadata();
            target.ReadMetadata(filename);
            // RemoveTag without an index is expected to report whether the name existed. For an
            // unknown name it returns false rather than throwing.
            bool result = target.RemoveTag("RemovedTag");
            Assert.AreEqual(true, result);
            result = target.RemoveTag("NoRemovedTag");
            Assert.AreEqual(false, result);
            target.SaveMetadata();
            target.ReadMetadata(filename);
            Assert.AreEqual<object>(null, target["RemovedTag"]);
        }

        [TestMethod]
        public void SpeexRemoveTagTest()
        {
            target.AddTag("RemovedTag", "My removed value 1");
            target.AddTag("RemovedTag", "My removed value 2");
            target.SaveMetadata();
            target.ReadMetadata(filename);
            // Indexes are zero-based. With two values stored, index 1 removes the second one, and
            // index 2 is out of range and is expected to return false.
            bool result = target.RemoveTag("RemovedTag", 1);
            Assert.AreEqual(true, result);
            result = target.RemoveTag("RemovedTag", 2);
            Assert.AreEqual(false, result);
            target.SaveMetadata();
            target.ReadMetadata(filename);
            Assert.AreEqual("My removed value 1", target["RemovedTag"][0]);
            // After the save and reread, only the first value remains, which shows that the
            // indexed removal left index 0 untouched.
            Assert.AreEqual(1, target["RemovedTag"].Count);
        }

        [TestMethod]
        public void SpeexSetTagTest1()
        {
            target.AddTag("SettedTag", "My setted value");
            target.SaveMetadata();
            target.ReadMetadata(filename);
            // SetTag without an index is expected to overwrite the value at index 0. For a name
            // that is absent it returns false and does not create the tag.
            bool result = target.SetTag("SettedTag", "My setted value ++");
            Assert.AreEqual(true, result);
            result = target.SetTag("NoSettedTag", "My setted value ++");
            Assert.AreEqual(false, result);
            target.SaveMetadata();
            target.ReadMetadata(filename);
            Assert.AreEqual("My setted value ++", target["SettedTag"][0]);
        }

        [TestMethod]
        public void SpeexSetTagTest()
        {
            target.AddTag("SettedTag2", "My setted value 1");
            target.AddTag("SettedTag2", "My setted value 2");
            target.SaveMetadata();
            target.ReadMetadata(filename);
            // As with removal, index 1 here is the second value; index 2 falls past the two stored
            // values and is expected to fail without adding anything.
            bool result = target.SetTag("SettedTag2", "My setted value 3", 1);
            Assert.AreEqual(true, result);
            result = target.SetTag("SettedTag2", "My setted value 4", 2);
            Assert.AreEqual(false, result);
            target.SaveMetadata();
            target.ReadMetadata(filename);
            // Both positions are checked, to prove the indexed set replaced only index 1 and kept
            // index 0.
            Assert.AreEqual("My setted value 3", target["SettedTag2"][1]);
            Assert.AreEqual("My setted value 1", target["SettedTag2"][0]);
        }

        [TestMethod]
        public void SpeexStandardTagsTest()
        {
            // Every standard field is set through its property and then read back after a save and
            // reread, so each setter and getter pair is tested through the file and not only in
            // memory.
            target.Album = "My album";
            target.Artist = "My artist";
            target.Comment = "My comment";
            target.Contact = "My contact";
            target.Copyright = "My copyright";
            target.Date = "My date";
            target.Description = "My description";
            target.Genre = "My genre";
            target.ISRC = "My ISRC";
            target.License = "My license";
            target.Location = "My location";
            target.Organization = "My organization";
            target.Performer = "My performer";
            target.Title = "My title";
            target.TrackNumber = "My track number";
            target.Version = "My version";
            target.SaveMetadata();
            target.ReadMetadata(filename);
            Assert.AreEqual("My album", target.Album);
            Assert.AreEqual("My artist", target.Artist);
            Assert.AreEqual("My comment", target.Comment);
            Assert.AreEqual("My contact", target.Contact);
            Assert.AreEqual("My copyright", target.Copyright);
            Assert.AreEqual("My date", target.Date);
            Assert.AreEqual("My description", target.Description);
            Assert.AreEqual("My genre", target.Genre);
            Assert.AreEqual("My ISRC", target.ISRC);
            Assert.AreEqual("My license", target.License);
            Assert.AreEqual("My location", target.Location);
            Assert.AreEqual("My organization", target.Organization);
            Assert.AreEqual("My performer", target.Performer);
            Assert.AreEqual("My title", target.Title);
            Assert.AreEqual("My track number", target.TrackNumber);
            Assert.AreEqual("My version", target.Version);
        }

        [TestMethod]
        public void SpeexLongTagsTest()
        {
            // The value runs to several thousand characters and has CR LF pairs between
            // paragraphs. The test expects both the length and the line breaks to come back
            // exactly as written.
            string comment = "Packets are not restricted to beginning and ending within a page, although individual segments are, by definition, required to do so. Packets are not restricted to a maximum size, although excessively large packets in the data stream are discouraged; the Ogg bitstream specification strongly recommends nominal page size of approximately 4-8kB (large packets are foreseen as being useful for initialization data at the beginning of a logical bitstream).\r\nAfter segmenting a packet, the encoder may decide not to place all the resulting segments into the current page; to do so, the encoder places the lacing values of the segments it wishes to belong to the current page into the current segment table, then finishes the page. The next page is begun with the first value in the segment table belonging to the next packet segment, thus continuing the packet (data in the packet body must also correspond properly to the lacing values in the spanned pages. The segment data in the first packet corresponding to the lacing values of the first page belong in that page; packet segments listed in the segment table of the following page must begin the page body of the subsequent page).\r\nThe last mechanic to spanning a page boundary is to set the header flag in the new page to indicate that the first lacing value in the segment table continues rather than begins a packet; a header flag of 0x01 is set to indicate a continued packet. Although mandatory, it is not actually algorithmically necessary; one could inspect the preceding segment table to determine if the packet is new or continued. Adding the information to the packet_header flag allows a simpler design (with no overhead) that needs only inspect the current page header after frame capture. This also allows faster error recovery in the event that the packet originates in a corrupt preceding page, implying that the previous page's segment table cannot be trusted.\r\nNote that a packet can span an arbitrary number of pages; the above spanning process is repeated for each spanned page boundary. Also a 'zero termination' on a packet size that is an even multiple of 255 must appear even if the lacing value appears in the next page as a zero-length continuation of the current packet. The header flag should be set to 0x01 to indicate that the packet spanned, even though the span is a nil case as far as data is concerned.\r\nThe encoding looks odd, but is properly optimized for speed and the expected case of the majority of packets being between 50 and 200 bytes (note that it is designed such that packets of wildly different sizes can be handled within the model; placing packet size restrictions on the encoder would have only slightly simplified design in page generation and increased overall encoder complexity).\r\nThe main point behind tracking individual packets (and packet segments) is to allow more flexible encoding tricks that requiring explicit knowledge of packet size. An example is simple bandwidth limiting, implemented by simply truncating packets in the nominal case if the packet is arranged so that the least sensitive portion of the data comes last.";
            target.Comment = comment;
            target.SaveMetadata();
            target.ReadMetadata(filename);
            // Comparing the full string catches truncation as well as any change to the embedded
            // line breaks.
            Assert.AreEqual(comment, target.Comment);
        }
    }
}
