// Stand-in for Microsoft.Office.Interop.Excel: the members that the project calls. Excel isn't
// installed here, so new Application() fails as it does on a machine without Office.
using Microsoft.Office.Core;

namespace Microsoft.Office.Interop.Excel
{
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
        void SaveAs(object fileName, object fileFormat, object password, object writeResPassword,
            object readOnlyRecommended, object createBackup, XlSaveAsAccessMode accessMode, object conflictResolution,
            object addToMru, object textCodepage, object textVisualLayout, object local);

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
