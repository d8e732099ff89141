using Zenlavan.Xiph;
using Microsoft.VisualStudio.TestTools.UnitTesting;

namespace XiphTestProject
{
    public partial class OggVorbisTaggerTest
    {
        /// <summary>
        /// The sample's copy in the test output folder, where the tests run. Every test reads and
        /// rewrites this one file, so tags saved by one test stay in it for the tests that run
        /// after.
        /// </summary>
        private static string filename = "vorbis.ogg";
    }
}
