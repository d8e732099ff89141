/*
 * Tests OggTagger against one Ogg FLAC file, the one named by filename. Some tests check the
 * stream properties the tagger reports. Others edit tags, write them with SaveMetadata and reload
 * with ReadMetadata, so each assertion checks what reached the file rather than what is held in
 * memory. All tests share that file, so the tags one test saves are there when the next test reads
 * them. The class initializer empties the tag set once, before the first test runs.
 */
using System;
using Microsoft.VisualStudio.TestTools.UnitTesting;
using Zenlavan.Xiph;

namespace XiphTestProject
{
    /// <summary>
    ///This is a test class for OggFlacTaggerTest and is intended
    ///to contain all OggFlacTaggerTest Unit Tests
    ///</summary>
    [TestClass()]
    public partial class OggFlacTaggerTest
    {
        /// <summary>
        /// Holds the context MSTest assigns through the TestContext property; no test here reads
        /// it.
        /// </summary>
        private TestContext testContextInstance;
        /// <summary>
        /// The tagger under test; it is bound to the same file for every test, and every save goes
        /// to that file.
        /// </summary>
        OggTagger target;

        public OggFlacTaggerTest()
        {
            // MSTest creates a new class instance for each test method, so each test starts from a
            // tagger that read the file as the previous tests left it.
            target = new OggTagger(filename);
        }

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
        //
        // Use ClassInitialize to run code before running the first test in the class
        [ClassInitialize()]
        public static void MyClassInitialize(TestContext testContext)
        {
            // Uses its own local tagger because this method is static and cannot reach the
            // instance field.
            OggTagger target = new OggTagger(filename);
            // Clearing and saving once here means the run starts with no tags, so leftovers from
            // an earlier run cannot affect assertions such as the TagsCount check.
            target.ClearTags();
            target.SaveMetadata();
        }

        #endregion


        /// <summary>
        ///A test for CodecVersion
        ///</summary>
        [TestMethod()]
        public void OggFlacCodecVersionTest()
        {
            // These property tests compare against fixed facts of the bundled file; replacing the
            // file means updating each expected value.
            Assert.AreEqual("1.2.0", target.CodecVersion);
        }

        /// <summary>
        ///A test for Channels
        ///</summary>
        [TestMethod()]
        public void OggFlacChannelsTest()
        {
            // The cast to byte is needed because Assert.AreEqual(object, object) compares boxed
            // values, and a boxed int 2 does not equal a boxed byte 2.
            Assert.AreEqual((byte)2, target.Channels);
        }

        /// <summary>
        ///A test for FlacBitsPerSample
        ///</summary>
        [TestMethod()]
        public void OggFlacBitsPerSampleTest()
        {
            Assert.AreEqual((byte)16, target.FlacBitsPerSample);
        }

        /// <summary>
        ///A test for Vendor
        ///</summary>
        [TestMethod()]
        public void OggFlacVendorTest()
        {
            // The vendor string comes from the file's comment header, so saving tags must keep it
            // intact for this test to pass after the others.
            Assert.AreEqual("reference libFLAC 1.2.0 20070715", target.Vendor);
        }

        /// <summary>
        ///A test for SampleRate
        ///</summary>
        [TestMethod()]
        public void OggFlacSampleRateTest()
        {
            // The expected value is an int literal, so this passes only if SampleRate boxes to an
            // int as well.
            Assert.AreEqual(44100, target.SampleRate);
        }

        /// <summary>
        ///A test for Samples
        ///</summary>
        [TestMethod()]
        public void OggFlacSamplesTest()
        {
            // At 44100 Hz these 1193640 samples are about 27.07 seconds of audio; the L suffix
            // makes the expected value a long, to match Samples.
            Assert.AreEqual(1193640L, target.Samples);
        }

        /// <summary>
        ///A test for Codec
        ///</summary>
        [TestMethod()]
        public void OggFlacCodecTest()
        {
            Assert.AreEqual(OggCodec.FLAC, target.Codec);
        }

        /// <summary>
        ///A test for TagsCount
        ///</summary>
        [TestMethod()]
        public void OggFlacTagsCountTest()
        {
            // The test clears and saves first so that tags from earlier tests do not enter the
            // count.
            target.ClearTags();
            target.SaveMetadata();

            // Reloading from disk after the save means the tags added next are built on the file's
            // real, empty state.
            target.ReadMetadata(filename);
            target.AddTag("SettedTag2", "My setted value 1");
            target.AddTag("SettedTag2", "My setted value 2");
            // This call repeats the first call's name and value exactly; with four AddTag calls,
            // the test still expects a count of 3 after the reload.
            target.AddTag("SettedTag2", "My setted value 1");
            target.AddTag("SettedTag", "My setted value");
            target.SaveMetadata();

            // The count is taken after a fresh read, so it reflects what SaveMetadata actually
            // wrote.
            target.ReadMetadata(filename);
            Assert.AreEqual(3, target.TagsCount);
        }

        /// <summary>
        ///A test for AddTag
        ///</summary>
        [TestMethod()]
        public void OggFlacAddTagTest()
        {
            target.AddTag("NonOfficialTag", "My non official value");
            target.SaveMetadata();

            target.ReadMetadata(filename);
            // The indexer returns a list of all values stored under a name; [0] is the first
            // value, in the order they were added.
            Assert.AreEqual("My non official value", target["NonOfficialTag"][0]);
        }

        /// <summary>
        ///A test for ClearNonOfficialTag
        ///</summary>
        [TestMethod()]
        public void OggFlacClearNonOfficialTagTest()
        {
            target.AddTag("NonOfficialTag", "My non official value");
            target.AddTag("Title", "My title");
            target.Artist = "My artist";
            // Called after both kinds of tag are set, so the test checks that Title, which was
            // added through AddTag, and Artist, which was set through its property, are both kept
            // while the unrecognised name is dropped.
            target.ClearNonOfficialTags();
            target.SaveMetadata();

            target.ReadMetadata(filename);
            // A name with no values reads back as null, not as an empty list, so callers must
            // check for null before indexing.
            Assert.AreEqual(null, target["NonOfficialTag"]);
            Assert.AreEqual("My artist", target.Artist);
            Assert.AreEqual("My title", target.Title);
        }

        /// <summary>
        ///A test for RemoveTag
        ///</summary>
        [TestMethod()]
        public void OggFlacRemoveTagTest1()
        {
            target.AddTag("RemovedTag", "My removed value");
            target.SaveMetadata();

            target.ReadMetadata(filename);
            // The single-argument RemoveTag removes the name with all of its values and reports
            // whether the name was present.
            bool result = target.RemoveTag("RemovedTag");
            Assert.AreEqual(true, result);
            // Removing a name that does not exist returns false rather than throwing.
            result = target.RemoveTag("NoRemovedTag");
            Assert.AreEqual(false, result);
            target.SaveMetadata();

            target.ReadMetadata(filename);
            Assert.AreEqual(null, target["RemovedTag"]);
        }

        /// <summary>
        ///A test for RemoveTag
        ///</summary>
        [TestMethod()]
        public void OggFlacRemoveTagTest()
        {
            target.AddTag("RemovedTag", "My removed value 1");
            target.AddTag("RemovedTag", "My removed value 2");
            target.SaveMetadata();

            target.ReadMetadata(filename);
            // The index is zero-based: with two values stored, index 1 removes the second value,
            // "My removed value 2", and returns true.
            bool result = target.RemoveTag("RemovedTag", 1);
            Assert.AreEqual(true, result);
            // After that removal only index 0 remains, so index 2 is out of range and the call
            // returns false without throwing.
            result = target.RemoveTag("RemovedTag", 2);
            Assert.AreEqual(false, result);
            target.SaveMetadata();

            target.ReadMetadata(filename);
            Assert.AreEqual("My removed value 1", target["RemovedTag"][0]);
            // Checking Count confirms that exactly one value was removed, not the whole name.
            Assert.AreEqual(1, target["RemovedTag"].Count);
        }

        /// <summary>
        ///A test for SetTag
        ///</summary>
        [TestMethod()]
        public void OggFlacSetTagTest1()
        {
            target.AddTag("SettedTag", "My setted value");
            target.SaveMetadata();

            target.ReadMetadata(filename);
            // SetTag on an existing name returns true and replaces the value that [0] reads back.
            bool result = target.SetTag("SettedTag", "My setted value ++");
            Assert.AreEqual(true, result);
            // SetTag does not create a tag: a name that is not present returns false, and nothing
            // is added.
            result = target.SetTag("NoSettedTag", "My setted value ++");
            Assert.AreEqual(false, result);
            target.SaveMetadata();

            target.ReadMetadata(filename);
            Assert.AreEqual("My setted value ++", target["SettedTag"][0]);
        }

        /// <summary>
        ///A test for SetTag
        ///</summary>
        [TestMethod()]
        public void OggFlacSetTagTest()
        {
            target.AddTag("SettedTag2", "My setted value 1");
            target.AddTag("SettedTag2", "My setted value 2");
            target.SaveMetadata();

            target.ReadMetadata(filename);
            // The indexed form replaces one value in place, so index 1 overwrites the second of
            // the two values.
            bool result = target.SetTag("SettedTag2", "My setted value 3", 1);
            Assert.AreEqual(true, result);
            // Index 2 is past the two values added above, so the call returns false instead of
            // appending a value.
            result = target.SetTag("SettedTag2", "My setted value 4", 2);
            Assert.AreEqual(false, result);
            target.SaveMetadata();

            target.ReadMetadata(filename);
            Assert.AreEqual("My setted value 3", target["SettedTag2"][1]);
            // Index 0 keeps its old value, which shows the indexed SetTag changes only the one
            // position it is given.
            Assert.AreEqual("My setted value 1", target["SettedTag2"][0]);
        }

        /// <summary>
        ///A test for StandardTags
        ///</summary>
        [TestMethod()]
        public void OggFlacStandardTagsTest()
        {
            // Every standard field gets a distinct value, so a property that reads or writes
            // another field's name shows up as a mismatch after the reload.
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

            // A single save follows all the property assignments, so the test also checks that
            // many fields set together are all written.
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
        /// <summary>
        ///A test for long tags
        ///</summary>
        [TestMethod()]
        public void OggFlacLongTagsTest()
        {
            // The comment text is several thousand characters, far more than the 255 bytes one Ogg
            // lacing value can describe, so writing it back makes the comment packet span many
            // segments.
            string comment = @"Packets are not restricted to beginning and ending within a page, although individual segments are, by definition, required to do so. Packets are not restricted to a maximum size, although excessively large packets in the data stream are discouraged; the Ogg bitstream specification strongly recommends nominal page size of approximately 4-8kB (large packets are foreseen as being useful for initialization data at the beginning of a logical bitstream).
After segmenting a packet, the encoder may decide not to place all the resulting segments into the current page; to do so, the encoder places the lacing values of the segments it wishes to belong to the current page into the current segment table, then finishes the page. The next page is begun with the first value in the segment table belonging to the next packet segment, thus continuing the packet (data in the packet body must also correspond properly to the lacing values in the spanned pages. The segment data in the first packet corresponding to the lacing values of the first page belong in that page; packet segments listed in the segment table of the following page must begin the page body of the subsequent page).
The last mechanic to spanning a page boundary is to set the header flag in the new page to indicate that the first lacing value in the segment table continues rather than begins a packet; a header flag of 0x01 is set to indicate a continued packet. Although mandatory, it is not actually algorithmically necessary; one could inspect the preceding segment table to determine if the packet is new or continued. Adding the information to the packet_header flag allows a simpler design (with no overhead) that needs only inspect the current page header after frame capture. This also allows faster error recovery in the event that the packet originates in a corrupt preceding page, implying that the previous page's segment table cannot be trusted.
Note that a packet can span an arbitrary number of pages; the above spanning process is repeated for each spanned page boundary. Also a 'zero termination' on a packet size that is an even multiple of 255 must appear even if the lacing value appears in the next page as a zero-length continuation of the current packet. The header flag should be set to 0x01 to indicate that the packet spanned, even though the span is a nil case as far as data is concerned.
The encoding looks odd, but is properly optimized for speed and the expected case of the majority of packets being between 50 and 200 bytes (note that it is designed such that packets of wildly different sizes can be handled within the model; placing packet size restrictions on the encoder would have only slightly simplified design in page generation and increased overall encoder complexity).
The main point behind tracking individual packets (and packet segments) is to allow more flexible encoding tricks that requiring explicit knowledge of packet size. An example is simple bandwidth limiting, implemented by simply truncating packets in the nominal case if the packet is arranged so that the least sensitive portion of the data comes last.";
            target.Comment = comment;
            target.SaveMetadata();

            target.ReadMetadata(filename);
            // An exact match checks that every character, including the line breaks inside the
            // verbatim string, survives the save and reload.
            Assert.AreEqual(comment, target.Comment);
        }
    }
}
