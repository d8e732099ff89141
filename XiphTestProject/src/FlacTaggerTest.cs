/*
 * Runs MSTest checks against a FLAC tagging class, all on the one file named by filename.
 * Read-only tests compare stream properties with the known values of that file. Tag tests edit
 * tags, save them, reload the file and assert on what came back from disk. MSTest builds a new
 * test class instance for each test method, so the constructor gives every test a fresh FlacTagger
 * over the same file. The class initializer clears the tags once, so tags saved by one test stay
 * in the file for later tests unless a test clears them itself.
 */
using Microsoft.VisualStudio.TestTools.UnitTesting;
using Zenlavan.Xiph;

namespace XiphTestProject
{
    
    
    /// <summary>
    ///Se trata de una clase de prueba de FlacTaggerTest, destinada a contener todas
    ///las pruebas unitarias FlacTaggerTest (FlacTaggerTest).
    ///</summary>
    [TestClass()]
    public partial class FlacTaggerTest
    {
        #region Miembros

        /// <summary>
        /// Backing store for TestContext, which the MSTest runner assigns after it creates the
        /// instance.
        /// </summary>
        private TestContext testContextInstance;
        /// <summary>
        /// Tagger for the current test, replaced with each new test instance. In-memory edits that
        /// are never saved do not reach other tests; only what SaveMetadata writes to the file
        /// does.
        /// </summary>
        private FlacTagger target;

        #endregion
        #region Constructores

        /// <summary>
        /// Constructor
        /// </summary>
        public FlacTaggerTest()
        {
            target = new FlacTagger(filename);
        }

        #endregion
        #region Propiedades

        /// <summary>
        ///Obtiene o establece el contexto de la prueba, donde se 
        ///proporciona
        ///información y funcionalidad para la serie de pruebas actual.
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

        #endregion
        #region Atributos de prueba adicionales

        /// <summary>
        /// Runs once, before the first test in the class, so the tests start from a file with no
        /// tags.
        /// </summary>
        [ClassInitialize]
        public static void MyClassInitialize(TestContext testContext)
        {
            FlacTagger target = new FlacTagger(filename);
            target.ClearTags();
            // Only saving makes the clear reach the file, because this local tagger is discarded
            // when the method returns.
            target.SaveMetadata();
        }
        #endregion

        #region Pruebas

        /// <summary>
        ///CodecVersion his test
        ///</summary>
        [TestMethod()]
        public void FlacCodecVersionTest()
        {
            // This and the following property tests assert fixed facts about the audio file, so
            // they must change if that file is replaced.
            Assert.AreEqual("1.1.4", target.CodecVersion);
        }

        /// <summary>
        ///Channels his test
        ///</summary>
        [TestMethod()]
        public void FlacChannelsTest()
        {
            Assert.AreEqual((byte)2, target.Channels);
        }

        /// <summary>
        /// Bits per sample his test
        /// </summary>
        [TestMethod()]
        public void FlacBitsPerSampleTest()
        {
            Assert.AreEqual((byte)16, target.BitsPerSample);
        }

        /// <summary>
        /// Vendor his test
        /// </summary>
        [TestMethod()]
        public void FlacVendorTest()
        {
            Assert.AreEqual("reference libFLAC 1.1.4 20070213", target.Vendor);
        }

        /// <summary>
        /// Sample rate his test
        /// </summary>
        [TestMethod()]
        public void FlacSampleRateTest()
        {
            Assert.AreEqual(44100, target.SampleRate);
        }

        /// <summary>
        /// Samples his test
        /// </summary>
        [TestMethod()]
        public void FlacSamplesTest()
        {
            // Dividing 1193640 samples by the 44100 sample rate gives about 27.07 seconds.
            Assert.AreEqual(1193640L, target.Samples);
        }

        /// <summary>
        /// Number of tags his test
        /// </summary>
        [TestMethod()]
        public void FlacTagsCountTest()
        {
            // Clearing and saving first makes the count independent of tags left by other tests.
            target.ClearTags();
            target.SaveMetadata();

            // Each reload after a save makes the next step work on the tags persisted in the file
            // rather than on in-memory state.
            target.ReadMetadata(filename);
            target.AddTag("SettedTag2", "My setted value 1");
            target.AddTag("SettedTag2", "My setted value 2");
            // This call repeats the first name and value exactly. With four AddTag calls the test
            // still expects TagsCount to read three after the reload.
            target.AddTag("SettedTag2", "My setted value 1");
            target.AddTag("SettedTag", "My setted value");
            target.SaveMetadata();

            target.ReadMetadata(filename);
            Assert.AreEqual(3, target.TagsCount);
        }

        /// <summary>
        /// Add non official tag his test
        /// </summary>
        [TestMethod()]
        public void FlacAddTagTest()
        {
            target.AddTag("NonOfficialTag", "My non official value");
            target.SaveMetadata();

            // Reloading before the assert proves the tag was written to the file, not just kept in
            // memory.
            target.ReadMetadata(filename);

            // The indexer yields the values stored under a name, indexed from zero.
            Assert.AreEqual("My non official value", target["NonOfficialTag"][0]);
        }

        /// <summary>
        /// Clear non official tags his test
        /// </summary>
        [TestMethod()]
        public void FlacClearNonOfficialTagTest()
        {
            target.AddTag("NonOfficialTag", "My non official value");
            // A tag added under the name Title is read back through the Title property below, so
            // AddTag and the standard properties share one store for official names.
            target.AddTag("Title", "My title");
            target.Artist = "My artist";
            // The clear runs before the save, so the file receives the tag set with the custom
            // name already gone.
            target.ClearNonOfficialTags();
            target.SaveMetadata();

            target.ReadMetadata(filename);

            // The test expects a name with no values to read back as null from the indexer.
            Assert.AreEqual(null, target["NonOfficialTag"]);
            Assert.AreEqual("My artist", target.Artist);
            Assert.AreEqual("My title", target.Title);
        }

        /// <summary>
        /// Remove tag his test
        /// </summary>
        [TestMethod()]
        public void FlacRemoveTagTest1()
        {
            target.AddTag("RemovedTag", "My removed value");
            target.SaveMetadata();

            target.ReadMetadata(filename);
            // RemoveTag reports whether the name existed. The next call expects false for an
            // absent name, with no exception.
            bool removed = target.RemoveTag("RemovedTag");
            Assert.AreEqual(true, removed);
            removed = target.RemoveTag("NoRemovedTag");
            Assert.AreEqual(false, removed);
            // The removal lasts only because it is saved here and then checked after another
            // reload.
            target.SaveMetadata();

            target.ReadMetadata(filename);
            Assert.AreEqual(null, target["RemovedTag"]);
        }

        /// <summary>
        /// Remove tag his test
        /// </summary>
        [TestMethod()]
        public void FlacRemoveTagTest()
        {
            target.AddTag("RemovedTag", "My removed value 1");
            target.AddTag("RemovedTag", "My removed value 2");
            target.SaveMetadata();

            target.ReadMetadata(filename);
            // The index is zero-based: removing index 1 drops the second value. The final asserts
            // confirm this by finding value 1 alone at index 0 with a count of one.
            bool removed = target.RemoveTag("RemovedTag", 1);
            Assert.AreEqual(true, removed);
            // After the removal only index 0 remains for the two values just added, so index 2 is
            // expected to fail.
            removed = target.RemoveTag("RemovedTag", 2);
            Assert.AreEqual(false, removed);
            target.SaveMetadata();

            target.ReadMetadata(filename);
            Assert.AreEqual("My removed value 1", target["RemovedTag"][0]);
            Assert.AreEqual(1, target["RemovedTag"].Count);
        }

        /// <summary>
        /// Set tag his test
        /// </summary>
        [TestMethod()]
        public void FlacSetTagTest1()
        {
            target.AddTag("SettedTag", "My setted value");
            target.SaveMetadata();

            target.ReadMetadata(filename);
            // SetTag replaces the value of an existing name. The next call shows that for an
            // unknown name it returns false and does not create the tag.
            bool setted = target.SetTag("SettedTag", "My setted value ++");
            Assert.AreEqual(true, setted);
            setted = target.SetTag("NoSettedTag", "My setted value ++");
            Assert.AreEqual(false, setted);
            target.SaveMetadata();

            target.ReadMetadata(filename);
            Assert.AreEqual("My setted value ++", target["SettedTag"][0]);
        }

        /// <summary>
        /// Set tag his test
        /// </summary>
        [TestMethod()]
        public void FlacSetTagTest()
        {
            target.AddTag("SettedTag2", "My setted value 1");
            target.AddTag("SettedTag2", "My setted value 2");
            target.SaveMetadata();

            target.ReadMetadata(filename);
            // Index 1 addresses the second value. Index 0 keeps value 1, which the asserts check
            // after the reload.
            bool setted = target.SetTag("SettedTag2", "My setted value 3", 1);
            Assert.AreEqual(true, setted);
            // Index 2 lies past the two values just added, so the call is expected to return
            // false.
            setted = target.SetTag("SettedTag2", "My setted value 4", 2);
            Assert.AreEqual(false, setted);
            target.SaveMetadata();

            target.ReadMetadata(filename);
            Assert.AreEqual("My setted value 3", target["SettedTag2"][1]);
            Assert.AreEqual("My setted value 1", target["SettedTag2"][0]);
        }

        /// <summary>
        /// Standard tags his test
        /// </summary>
        [TestMethod()]
        public void FlacStandardTagsTest()
        {
            // Each standard property is written, saved, reloaded and read back, which proves that
            // its setter and getter map to the same stored tag.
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
            // TrackNumber takes a string, so non-numeric text is accepted and must round-trip
            // unchanged.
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

        /// <summary>
        /// Long tags his test
        /// </summary>
        [TestMethod()]
        public void FlacLongTagsTest()
        {
            // A value of a few thousand characters with embedded CRLF line breaks. It checks that
            // a long comment and its line breaks survive a save and reload unchanged.
            string longText = "Packets are not restricted to beginning and ending within a page, although individual segments are, by definition, required to do so. Packets are not restricted to a maximum size, although excessively large packets in the data stream are discouraged; the Ogg bitstream specification strongly recommends nominal page size of approximately 4-8kB (large packets are foreseen as being useful for initialization data at the beginning of a logical bitstream).\r\nAfter segmenting a packet, the encoder may decide not to place all the resulting segments into the current page; to do so, the encoder places the lacing values of the segments it wishes to belong to the current page into the current segment table, then finishes the page. The next page is begun with the first value in the segment table belonging to the next packet segment, thus continuing the packet (data in the packet body must also correspond properly to the lacing values in the spanned pages. The segment data in the first packet corresponding to the lacing values of the first page belong in that page; packet segments listed in the segment table of the following page must begin the page body of the subsequent page).\r\nThe last mechanic to spanning a page boundary is to set the header flag in the new page to indicate that the first lacing value in the segment table continues rather than begins a packet; a header flag of 0x01 is set to indicate a continued packet. Although mandatory, it is not actually algorithmically necessary; one could inspect the preceding segment table to determine if the packet is new or continued. Adding the information to the packet_header flag allows a simpler design (with no overhead) that needs only inspect the current page header after frame capture. This also allows faster error recovery in the event that the packet originates in a corrupt preceding page, implying that the previous page's segment table cannot be trusted.\r\nNote that a packet can span an arbitrary number of pages; the above spanning process is repeated for each spanned page boundary. Also a 'zero termination' on a packet size that is an even multiple of 255 must appear even if the lacing value appears in the next page as a zero-length continuation of the current packet. The header flag should be set to 0x01 to indicate that the packet spanned, even though the span is a nil case as far as data is concerned.\r\nThe encoding looks odd, but is properly optimized for speed and the expected case of the majority of packets being between 50 and 200 bytes (note that it is designed such that packets of wildly different sizes can be handled within the model; placing packet size restrictions on the encoder would have only slightly simplified design in page generation and increased overall encoder complexity).\r\nThe main point behind tracking individual packets (and packet segments) is to allow more flexible encoding tricks that requiring explicit knowledge of packet size. An example is simple bandwidth limiting, implemented by simply truncating packets in the nominal case if the packet is arranged so that the least sensitive portion of the data comes last.";

            target.Comment = longText;
            target.SaveMetadata();

            target.ReadMetadata(filename);
            // Compares the whole string, so any truncation or change to the line breaks fails the
            // test.
            Assert.AreEqual(longText, target.Comment);
        }
        #endregion
    }
}
