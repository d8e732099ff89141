using Microsoft.VisualStudio.TestTools.UnitTesting;
namespace XiphTestProject
{
    public partial class FlacTaggerTest
    {
        /// <summary>
        /// Absolute path, so the tests fail unless this file exists there.
        /// </summary>
        private static string filename = @"D:\Personnel\Développement\Zenlavan.Xiph\Samples\flac_cover.flac";
    }
}
