/*
 * Declares the export-to-CSV screen's actions: selections, browsing, exporting and closing.
 */
namespace MeltaRex.Desktop.Ui.Views.ExportToCsv
{
    interface IExportToCsvPresenter
    {
        void LoadUserSelection();
        void SaveUserSelection();
        void Export();
        void CloseForm();
        void TemplateBrowse();
        void Browse();
    }
}
