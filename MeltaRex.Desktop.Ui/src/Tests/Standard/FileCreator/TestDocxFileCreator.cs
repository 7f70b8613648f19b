/*
 * Saves the embedded word.docx test resource as a file when constructed and exposes its path.
 */
using System.IO;
using ZendaRex.Helper.Guids;
using MeltaRex.Desktop.Ui.Context;
using MeltaRex.Desktop.Resources;

namespace MeltaRex.Desktop.Ui.Tests.Standard.FileCreator
{
    public class TestDocxFileCreator
    {
        private string _path = string.Empty;
        public TestDocxFileCreator()
        {
            _path = ResourceGetter.SaveResourceAsFile(ResourceGetter.RootNamespace + ".Tests.Doc.word.docx", "word.docx");
        }

        public string GetPath()
        {
            return _path;
        }

        /// <summary>
        /// Creates a subfolder of the system temp path named by a new ShortGuid and returns its
        /// full path, independent of the saved file.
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
