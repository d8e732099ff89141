using System;
using Microsoft.VisualStudio.TestTools.UnitTesting;
using Zenlavan.Xiph;
namespace XiphTestProject {
	
	
	/// <summary>
	///This is a test class for OggVorbisTaggerTest and is intended
	///to contain all OggVorbisTaggerTest Unit Tests
	///</summary>
	[TestClass()]
	public partial class OggVorbisTaggerTest {
		private TestContext testContextInstance;
		private OggTagger target;
		/// <summary>
		///Gets or sets the test context which provides
		///information about and functionality for the current test run.
		///</summary>
		public TestContext TestContext {
			get {
				return testContextInstance;
			}
			set {
				testContextInstance = value;
			}
		}
		
		#region Additional test attributes
		//You can use the following additional attributes as you write your tests:
		//Use ClassInitialize to run code before running the first test in the class
		[ClassInitialize()]
		public static void MyClassInitialize(TestContext testContext) {
			// This runs once before the first test. It clears the tags left in the file by an
			// earlier run, so those tags cannot affect the counts and lookups below.
			OggTagger target2 = new OggTagger(OggVorbisTaggerTest.filename);
			target2.ClearTags();
			target2.SaveMetadata();
		}
		#endregion
		public OggVorbisTaggerTest() {
			// MSTest creates a new instance for each test, so every test opens the file fresh and
			// sees whatever earlier tests saved.
			target = new OggTagger(filename);
		}
		/// <summary>
		///A test for Zenlavan.Xiph.OggTagger.CodecVersion
		///</summary>
		[TestMethod()]
		public void VorbisCodecVersionTest() {
			Assert.AreEqual("aoTuV Beta 5", target.CodecVersion);
		}

		/// <summary>
		///A test for Zenlavan.Xiph.OggTagger.Channels
		///</summary>
		[TestMethod()]
		public void VorbisChannelsTest() {
			Assert.AreEqual<byte>(2, target.Channels);
		}

		/// <summary>
		///A test for Zenlavan.Xiph.VorbisComment.Vendor
		///</summary>
		[TestMethod()]
		public void VorbisVendorTest() {
			Assert.AreEqual("AO; aoTuV b5 [20061024] (based on Xiph.Org's libVorbis)", target.Vendor);
		}

		/// <summary>
		///A test for Zenlavan.Xiph.OggTagger.SampleRate
		///</summary>
		[TestMethod()]
		public void VorbisSampleRateTest() {
			Assert.AreEqual(44100, target.SampleRate);
		}

		/// <summary>
		///A test for Zenlavan.Xiph.OggTagger.Samples
		///</summary>
		[TestMethod()]
		public void VorbisSamplesTest() {
			// The expected values from here through the bitrate checks describe vorbis.ogg itself.
			// Swapping in another sample file breaks these stream tests, not the library.
			long expected = 10234991; 
			long actual;
			actual = target.Samples;
			Assert.AreEqual(expected, actual);
		}

		/// <summary>
		///A test for Zenlavan.Xiph.OggTagger.Codec
		///</summary>
		[TestMethod()]
		public void VorbisCodecTest() {
			Assert.AreEqual(OggCodec.Vorbis, target.Codec);
		}

		/// <summary>
		///A test for Zenlavan.Xiph.OggTagger.VorbisSpeexNominalBitrate
		///</summary>
		[TestMethod()]
		public void VorbisBitrateNominalTest() {
			// 112000 is the nominal rate the file reports, 112 kbps taken in bits per second.
			Assert.AreEqual(112000, target.VorbisSpeexNominalBitrate);
		}

		/// <summary>
		///A test for Zenlavan.Xiph.OggTagger.MinimumVorbisBitrate
		///</summary>
		[TestMethod()]
		public void VorbisBitrateMinimumTest() {
			// This file reports 0 for both the minimum and maximum bitrate, alongside the variable
			// bitrate flag checked further down.
			Assert.AreEqual(0, target.MinimumVorbisBitrate);
		}

		/// <summary>
		///A test for Zenlavan.Xiph.OggTagger.MaximumVorbisBitrate
		///</summary>
		[TestMethod()]
		public void VorbisBitrateMaximumTest() {
			Assert.AreEqual(0, target.MaximumVorbisBitrate);
		}

		/// <summary>
		///A test for Zenlavan.Xiph.OggTagger.IsVariableBitrate
		///</summary>
		[TestMethod()]
		public void VorbisVBRTest() {
			Assert.AreEqual(true, target.IsVariableBitrate);
		}
		/// <summary>
		///A test for Zenlavan.Xiph.VorbisComment.TagsCount
		///</summary>
		[TestMethod()]
		public void VorbisTagsCountTest() {
			// Clearing, saving and reloading first makes the count start from zero, whatever order
			// the other tests ran in.
			target.ClearTags();
			target.SaveMetadata();
			target.ReadMetadata(filename);
			target.AddTag("SettedTag2", "My setted value 1");
			target.AddTag("SettedTag2", "My setted value 2");
			target.AddTag("SettedTag2", "My setted value 1");
			target.AddTag("SettedTag", "My setted value");
			target.SaveMetadata();
			target.ReadMetadata(filename);
			// Four AddTag calls are made, but three are expected. The repeated "SettedTag2"/"My
			// setted value 1" pair is therefore not counted twice after the reload.
			Assert.AreEqual(3, target.TagsCount);
		}
		/// <summary>
		///A test for Zenlavan.Xiph.VorbisComment.AddTag
		///</summary>
		[TestMethod()]
		public void VorbisAddTagTest() {
			target.AddTag("NonOfficialTag", "My non official value");
			target.SaveMetadata();
			target.ReadMetadata(filename);
			// AddTag appends, so an earlier test may have left other values under this name. The
			// first value still carries the same text.
			Assert.AreEqual("My non official value", target["NonOfficialTag"][0]);
		}
		
		/// <summary>
		///A test for Zenlavan.Xiph.VorbisComment.ClearNonOfficialTags
		///</summary>
		[TestMethod()]
		public void VorbisClearNonOfficialTagTest() {
			target.AddTag("NonOfficialTag", "My non official value");
			// Title is added under a mixed-case name through AddTag, yet read back through the
			// Title property. Like Artist, it must survive ClearNonOfficialTags.
			target.AddTag("Title", "My title");
			target.Artist = "My artist";
			target.ClearNonOfficialTags();
			target.SaveMetadata();
			target.ReadMetadata(filename);
			// For a name with no values the indexer returns null, not an empty list.
			Assert.AreEqual(null, target["NonOfficialTag"]);
			Assert.AreEqual("My artist", target.Artist);
			Assert.AreEqual("My title", target.Title);
		}

		/// <summary>
		///A test for Zenlavan.Xiph.VorbisComment.RemoveTag
		///</summary>
		[TestMethod()]
		public void VorbisRemoveTagTest1() {
			target.AddTag("RemovedTag", "My removed value");
			target.SaveMetadata();
			target.ReadMetadata(filename);
			bool expected = true;
			bool actual = target.RemoveTag("RemovedTag");
			Assert.AreEqual(expected, actual);
			expected = false;
			// Removing a name that is not present returns false instead of throwing.
			actual = target.RemoveTag("NoRemovedTag");
			Assert.AreEqual(expected, actual);
			target.SaveMetadata();
			target.ReadMetadata(filename);
			Assert.AreEqual(null, target["RemovedTag"]);
		}

		/// <summary>
		///A test for Zenlavan.Xiph.VorbisComment.RemoveTag
		///</summary>
		[TestMethod()]
		public void VorbisRemoveTagTest() {
			target.AddTag("RemovedTag", "My removed value 1");
			target.AddTag("RemovedTag", "My removed value 2");
			target.SaveMetadata();
			target.ReadMetadata(filename);
			bool expected = true;
			// Values under one name are indexed from zero, so 1 removes the second value. Index 2
			// is then out of range and gives false rather than an exception.
			bool actual = target.RemoveTag("RemovedTag", 1);
			Assert.AreEqual(expected, actual);
			expected = false;
			actual = target.RemoveTag("RemovedTag", 2);
			Assert.AreEqual(expected, actual);
			target.SaveMetadata();
			target.ReadMetadata(filename);
			Assert.AreEqual("My removed value 1", target["RemovedTag"][0]);
			// This checks that only the indexed value went away. The first value stays at index 0
			// and the list shrinks from 2 to 1.
			Assert.AreEqual(1, target["RemovedTag"].Count);
		}

		/// <summary>
		///A test for Zenlavan.Xiph.VorbisComment.SetTag
		///</summary>
		[TestMethod()]
		public void VorbisSetTagTest1() {
			target.AddTag("SettedTag", "My setted value");
			target.SaveMetadata();
			target.ReadMetadata(filename);
			bool expected = true;
			bool actual = target.SetTag("SettedTag", "My setted value ++");
			Assert.AreEqual(expected, actual);
			expected = false;
			// SetTag does not create a missing name. It returns false, so adding a tag must go
			// through AddTag.
			actual = target.SetTag("NoSettedTag", "My setted value ++");
			Assert.AreEqual(expected, actual);
			target.SaveMetadata();
			target.ReadMetadata(filename);
			Assert.AreEqual("My setted value ++", target["SettedTag"][0]);
		}

		/// <summary>
		///A test for Zenlavan.Xiph.VorbisComment.SetTag
		///</summary>
		[TestMethod()]
		public void VorbisSetTagTest() {
			target.AddTag("SettedTag2", "My setted value 1");
			target.AddTag("SettedTag2", "My setted value 2");
			target.SaveMetadata();
			target.ReadMetadata(filename);
			bool expected = true;
			// Index 1 replaces the second value in place. Index 2 does not exist and returns
			// false, so nothing is appended.
			bool actual = target.SetTag("SettedTag2", "My setted value 3", 1);
			Assert.AreEqual(expected, actual);
			expected = false;
			actual = target.SetTag("SettedTag2", "My setted value 4", 2);
			Assert.AreEqual(expected, actual);
			target.SaveMetadata();
			target.ReadMetadata(filename);
			// The first value must stay untouched at index 0, and the replaced one keeps its
			// position at index 1.
			Assert.AreEqual("My setted value 3", target["SettedTag2"][1]);
			Assert.AreEqual("My setted value 1", target["SettedTag2"][0]);
		}

		/// <summary>
		///A test for Zenlavan.Xiph.VorbisComment.Album
		///A test for Zenlavan.Xiph.VorbisComment.Artist
		///A test for Zenlavan.Xiph.VorbisComment.Comment
		///A test for Zenlavan.Xiph.VorbisComment.Contact
		///A test for Zenlavan.Xiph.VorbisComment.Copyright
		///A test for Zenlavan.Xiph.VorbisComment.Date
		///A test for Zenlavan.Xiph.VorbisComment.Description
		///A test for Zenlavan.Xiph.VorbisComment.Genre
		///A test for Zenlavan.Xiph.VorbisComment.ISRC
		///A test for Zenlavan.Xiph.VorbisComment.License
		///A test for Zenlavan.Xiph.VorbisComment.Location
		///A test for Zenlavan.Xiph.VorbisComment.Organization
		///A test for Zenlavan.Xiph.VorbisComment.Performer
		///A test for Zenlavan.Xiph.VorbisComment.Title
		///A test for Zenlavan.Xiph.VorbisComment.TrackNumber
		///A test for Zenlavan.Xiph.VorbisComment.Version
		///</summary>
		[TestMethod()]
		public void VorbisStandardTagsTest() {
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
			// One save writes all sixteen standard fields together. The reload then proves each
			// property maps to its own tag name.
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
		
		[TestMethod()]
		public void VorbisLongTagsTest() {
			// This value runs to several kilobytes and holds CRLF line breaks. Both its length and
			// its line breaks must survive a save and reload unchanged.
			string comment = "Packets are not restricted to beginning and ending within a page, although individual segments are, by definition, required to do so. Packets are not restricted to a maximum size, although excessively large packets in the data stream are discouraged; the Ogg bitstream specification strongly recommends nominal page size of approximately 4-8kB (large packets are foreseen as being useful for initialization data at the beginning of a logical bitstream).\r\n" +
				"After segmenting a packet, the encoder may decide not to place all the resulting segments into the current page; to do so, the encoder places the lacing values of the segments it wishes to belong to the current page into the current segment table, then finishes the page. The next page is begun with the first value in the segment table belonging to the next packet segment, thus continuing the packet (data in the packet body must also correspond properly to the lacing values in the spanned pages. The segment data in the first packet corresponding to the lacing values of the first page belong in that page; packet segments listed in the segment table of the following page must begin the page body of the subsequent page).\r\n" +
				"The last mechanic to spanning a page boundary is to set the header flag in the new page to indicate that the first lacing value in the segment table continues rather than begins a packet; a header flag of 0x01 is set to indicate a continued packet. Although mandatory, it is not actually algorithmically necessary; one could inspect the preceding segment table to determine if the packet is new or continued. Adding the information to the packet_header flag allows a simpler design (with no overhead) that needs only inspect the current page header after frame capture. This also allows faster error recovery in the event that the packet originates in a corrupt preceding page, implying that the previous page's segment table cannot be trusted.\r\n" +
				"Note that a packet can span an arbitrary number of pages; the above spanning process is repeated for each spanned page boundary. Also a 'zero termination' on a packet size that is an even multiple of 255 must appear even if the lacing value appears in the next page as a zero-length continuation of the current packet. The header flag should be set to 0x01 to indicate that the packet spanned, even though the span is a nil case as far as data is concerned.\r\n" +
				"The encoding looks odd, but is properly optimized for speed and the expected case of the majority of packets being between 50 and 200 bytes (note that it is designed such that packets of wildly different sizes can be handled within the model; placing packet size restrictions on the encoder would have only slightly simplified design in page generation and increased overall encoder complexity).\r\n" +
				"The main point behind tracking individual packets (and packet segments) is to allow more flexible encoding tricks that requiring explicit knowledge of packet size. An example is simple bandwidth limiting, implemented by simply truncating packets in the nominal case if the packet is arranged so that the least sensitive portion of the data comes last.";
			target.Comment = comment;
			target.SaveMetadata();
			target.ReadMetadata(OggVorbisTaggerTest.filename);
			Assert.AreEqual(comment, target.Comment);
		}
	}
}
