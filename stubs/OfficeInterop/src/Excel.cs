// Stand-in for Microsoft.Office.Interop.Excel: the members that the project calls. Excel isn't
// installed here, so new Application() fails as it does on a machine without Office.
using Microsoft.Office.Core;

namespace Microsoft.Office.Interop.Excel
{
    /// <summary>The running Excel that an add-in is given.</summary>
    public interface _Application
    {
        /// <summary>What is selected in the active sheet; null when no workbook is open.</summary>
        object Selection { get; }

        Workbook ActiveWorkbook { get; }
    }

    public class Application
    {
        public Application()
        {
            throw OfficeNotInstalled.Error("Excel.Application");
        }

        public Workbooks Workbooks { get; }

        public void Quit()
        {
        }
    }

    public interface Workbooks
    {
        Workbook Add(object template);

        void Close();
    }

    public interface Workbook
    {
        /// <summary>The file name; a workbook never saved has a name with no extension.</summary>
        string Name { get; }

        void SaveCopyAs(object filename);

        void SaveAs(object fileName, object fileFormat, object password, object writeResPassword,
            object readOnlyRecommended, object createBackup, XlSaveAsAccessMode accessMode, object conflictResolution,
            object addToMru, object textCodepage, object textVisualLayout, object local = null);

        void Close(object saveChanges, object filename, object routeWorkbook);
    }

    public enum XlFileFormat
    {
        xlHtml = 44
    }

    public enum XlSaveAsAccessMode
    {
        xlNoChange = 1,
        xlShared = 2,
        xlExclusive = 3
    }
}
