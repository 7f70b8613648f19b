// Stand-in for Microsoft.Office.Interop.Word: the members that the project calls. Word isn't
// installed here, so new Application() fails as it does on a machine without Office.
using Microsoft.Office.Core;

namespace Microsoft.Office.Interop.Word
{
    public class Application
    {
        public Application()
        {
            throw OfficeNotInstalled.Error("Word.Application");
        }

        public Documents Documents { get; }

        public void Quit()
        {
        }
    }

    public interface Documents
    {
        Document Open(object fileName);

        void Close();
    }

    public interface Document
    {
        void SaveAs(object fileName, object fileFormat);
    }

    public enum WdSaveFormat
    {
        wdFormatDocument = 0,
        wdFormatHTML = 8
    }
}
