using System.IO;
using System.Threading.Tasks;
using NUnit.Framework;
using ZendaRex.Helper.Files;

namespace ZendaRex.Helper.Tests
{
    [TestFixture]
    public class FilesUtilityTests
    {
        /// <summary>
        /// The workflow that imports a document's indexes from XML waits for the XML file before
        /// it reads it.
        /// </summary>
        [Test]
        public void WaitingForAFile_EndsOnlyOnceTheFileIsWritten()
        {
            var path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Task.Delay(500).ContinueWith(t => File.WriteAllText(path, "<Indexes />"));
            try
            {
                FilesUtility.WaitTillFileIsCreated_Async(path, 10).Wait();

                Assert.IsTrue(File.Exists(path));
            }
            finally
            {
                File.Delete(path);
            }
        }
    }
}
