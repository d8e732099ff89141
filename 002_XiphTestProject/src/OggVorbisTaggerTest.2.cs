using Zenlavan.Xiph;
using Microsoft.VisualStudio.TestTools.UnitTesting;

namespace XiphTestProject
{
    public partial class OggVorbisTaggerTest
    {
        /// <summary>
        /// Absolute path, so tests run only where this sample file exists.
        /// </summary>
        private static string filename = "D:\\Personnel\\Développement\\Zenlavan.Xiph\\Samples\\vorbis.ogg";
    }
}
