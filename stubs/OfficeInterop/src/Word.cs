// Stand-in for Microsoft.Office.Interop.Word: the members that the project calls. Word isn't
// installed here, so new Application() fails as it does on a machine without Office.
using Microsoft.Office.Core;

namespace Microsoft.Office.Interop.Word
{
    /// <summary>The running Word that an add-in is given.</summary>
    public interface _Application
    {
        Document ActiveDocument { get; }

        /// <summary>The selection in the active document; null when no document is open.</summary>
        object Selection { get; }
    }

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
        /// <summary>The folder of the file; empty for a document never saved.</summary>
        string Path { get; }

        string Name { get; }

        string FullName { get; }

        void SaveAs(object fileName, object fileFormat = null);

        void Close();
    }

    public enum WdSaveFormat
    {
        wdFormatDocument = 0,
        wdFormatHTML = 8
    }
}
