/*
 * Saves a SmartInvoices PDF and its XML resource when constructed and exposes each path
 * separately.
 */
using ZendaRex.Helper.Guids;
using MeltaRex.Desktop.Ui.Context;
using MeltaRex.Desktop.Resources;

namespace MeltaRex.Desktop.Ui.Tests.Standard.FileCreator
{
    public class TestSmartInvoicesFileCreator
    {
        private string _path = string.Empty;
        private string _xmlPath = string.Empty;
        public TestSmartInvoicesFileCreator()
        {
            _path = ResourceGetter.SaveResourceAsFile(ResourceGetter.RootNamespace + ".Tests.Doc.SmartInvoices.19123658701.pdf", "19123658701.pdf");
            // Both saved files share the base name 19123658701 and differ only in extension,
            // matching their resource names one for one.
            _xmlPath = ResourceGetter.SaveResourceAsFile(ResourceGetter.RootNamespace + ".Tests.Doc.SmartInvoices.19123658701.xml", "19123658701.xml");
        }

        public string GetPath()
        {
            return _path;
        }

        public string GetXmlPath()
        {
            return _xmlPath;
        }
    }
}
