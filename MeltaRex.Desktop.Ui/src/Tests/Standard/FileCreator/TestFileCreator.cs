/*
 * Saves any named file from the Tests.Doc resources when constructed and exposes its path.
 */
using System.IO;
using ZendaRex.Helper.Guids;
using MeltaRex.Desktop.Ui.Context;
using MeltaRex.Desktop.Resources;

namespace MeltaRex.Desktop.Ui.Tests.Standard.FileCreator
{
    public class TestFileCreator
    {
        private string _path = string.Empty;
        public TestFileCreator(string resourceFilename)
        {
            // The resource filename also names the saved file, e.g. "word.docx" reads
            // Tests.Doc.word.docx.
            _path = ResourceGetter.SaveResourceAsFile(ResourceGetter.RootNamespace + ".Tests.Doc." + resourceFilename, resourceFilename);
        }

        public string GetPath()
        {
            return _path;
        }

        /// <summary>
        /// Makes a new ShortGuid-named folder under the system temp path and returns its full path.
        /// </summary>
        public static string CreateTempFolderWithShortGuid()
        {
            string tmpPath = Path.GetTempPath();

            var d = new DirectoryInfo(tmpPath);
            var g = ShortGuid.NewGuid();
            var newDir = d.CreateSubdirectory(g.ToString());
            return newDir.FullName;
        }
    }
}
