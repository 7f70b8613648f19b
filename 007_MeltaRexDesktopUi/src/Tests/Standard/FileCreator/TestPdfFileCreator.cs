using ZendaRex.Helper.Guids;
using MeltaRex.Domain.Service;
using MeltaRex.Desktop.Ui.Context;
using MeltaRex.Desktop.Resources;


namespace MeltaRex.Desktop.Ui.Tests.Standard.FileCreator
{
    /// <summary>
    /// Saves natun.pdf under its own name; the document helpers use it as their source file.
    /// </summary>
    public class TestPdfFileCreator
    {
        private string _path = string.Empty;
        public TestPdfFileCreator()
        {
            _path = ResourceGetter.SaveResourceAsFile(ResourceGetter.RootNamespace + ".Tests.Doc.natun.pdf", "natun.pdf");
        }

        public string GetPath()
        {
            return _path;
        }
    }
}
