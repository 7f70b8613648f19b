/*
 * Saves the embedded natun.pdf resource under a caller-chosen file name, or as natun.pdf by
 * default, and exposes the path.
 */
using ZendaRex.Helper.Guids;
using MeltaRex.Desktop.Ui.Context;
using MeltaRex.Desktop.Resources;


namespace MeltaRex.Desktop.Ui.Tests.Standard.FileCreator
{
    public class TestPdfLandscapeFileCreator
    {
        public TestPdfLandscapeFileCreator()
            : this("natun.pdf")
        {
            
        }
        private string _path = string.Empty;
        public TestPdfLandscapeFileCreator(string name)
        {
            // Only the saved name varies; the resource read is always Tests.Doc.natun.pdf.
            _path = ResourceGetter.SaveResourceAsFile(ResourceGetter.RootNamespace + ".Tests.Doc.natun.pdf", name);
        }

        public string GetPath()
        {
            return _path;
        }
    }

}
