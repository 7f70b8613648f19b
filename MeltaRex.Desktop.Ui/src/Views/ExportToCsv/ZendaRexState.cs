/*
 * Class in the export namespace that declares no members.
 */
namespace MeltaRex.Desktop.Ui.Views.ExportToCsv
{
    class ZendaRexState
    {
    }
}
