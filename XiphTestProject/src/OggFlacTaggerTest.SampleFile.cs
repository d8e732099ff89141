using Zenlavan.Xiph;
using Microsoft.VisualStudio.TestTools.UnitTesting;

namespace XiphTestProject
{
    public partial class OggFlacTaggerTest
    {
        /// <summary>
        /// The sample's copy in the test output folder, where the tests run. All tests share
        /// that one file and see each other's saved tags.
        /// </summary>
        private static string filename = "flac.ogg";
    }
}
