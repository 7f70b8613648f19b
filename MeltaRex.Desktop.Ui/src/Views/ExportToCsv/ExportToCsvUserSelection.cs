/*
 * Holds export form choices kept between uses; column headers default to shown.
 */
namespace MeltaRex.Desktop.Ui.Views.ExportToCsv
{
    public class ExportToCsvUserSelection
    {
        internal string txtCsvPath;
        internal string txtTemplatePath;
        internal bool isChkShowColumnHeaders = true;

    }
}
