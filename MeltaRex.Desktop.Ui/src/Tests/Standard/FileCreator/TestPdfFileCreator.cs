using System.IO;
using ZendaRex.Helper.Folder;
using ZendaRex.Helper.Guids;
using PdfSharp.Pdf;
using MeltaRex.Desktop.Ui.Context;
using MeltaRex.Desktop.Resources;


namespace MeltaRex.Desktop.Ui.Tests.Standard.FileCreator
{
    /// <summary>
    /// Makes a one-page natun.pdf in a new temporary folder; the document helpers use it as their
    /// source file.
    /// </summary>
    public class TestPdfFileCreator
    {
        private string _path = string.Empty;
        public TestPdfFileCreator()
        {
            _path = Path.Combine(FolderUtility.CreateTempFolderWithShortGuid(), "natun.pdf");
            using (var document = new PdfDocument())
            {
                document.AddPage();
                document.Save(_path);
            }
        }

        public string GetPath()
        {
            return _path;
        }
    }
}
