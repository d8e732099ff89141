using Microsoft.VisualStudio.TestTools.UnitTesting;
namespace XiphTestProject
{
    public partial class FlacTaggerTest
    {
        /// <summary>
        /// The sample's copy in the test output folder, where the tests run.
        /// </summary>
        private static string filename = "flac_cover.flac";
    }
}
