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
    }
}
