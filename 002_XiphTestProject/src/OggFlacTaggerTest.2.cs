using Zenlavan.Xiph;
using Microsoft.VisualStudio.TestTools.UnitTesting;

namespace XiphTestProject
{
    [TestClass]
    public partial class OggFlacTaggerTest
    {
        /// <summary>
        /// Absolute local path; tests fail on machines without this sample file.
        /// </summary>
        private static string filename = @"D:\Personnel\Développement\Zenlavan.Xiph\Samples\flac.ogg";
    }
}
