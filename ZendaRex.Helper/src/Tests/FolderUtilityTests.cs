using System.IO;
using NUnit.Framework;
using ZendaRex.Helper.Folder;

namespace ZendaRex.Helper.Tests
{
    [TestFixture]
    public class FolderUtilityTests
    {
        /// <summary>
        /// The add-in looks for its data layer in this folder, whatever folder it runs in.
        /// </summary>
        [Test]
        public void ExecutingDirectoryIsTheFullFolderOfThisLibrary()
        {
            Assert.AreEqual(Path.GetDirectoryName(typeof(FolderUtility).Assembly.Location), FolderUtility.GetExecutingDirectoryName());
        }

        /// <summary>
        /// A document is opened from a file in its temp folder; that folder may be written with
        /// slashes, as DirectoryInfo gives it under Mono.
        /// </summary>
        [Test]
        public void SafePathKeepsAFolderWrittenWithSlashes()
        {
            Assert.AreEqual(@"/tmp/MeltaRex\OpenFile\note1.txt", FolderUtility.GetSafePath("note1.txt", "/tmp/MeltaRex/OpenFile"));
        }

        /// <summary>
        /// The temp folder may be a share on another machine.
        /// </summary>
        [Test]
        public void SafePathKeepsANetworkFolder()
        {
            Assert.AreEqual(@"\\server\share\Temp\note1.txt", FolderUtility.GetSafePath("note1.txt", @"\\server\share\Temp"));
        }
    }
}
