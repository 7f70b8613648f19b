/*
 * Queue entry for the UI refresh timer: a refresh type and a document field.
 */
using MeltaRex.Domain.Docs.Entities;
using MeltaRex.Domain.UserInfo;

namespace MeltaRex.Desktop.Ui.Context.DesktopTimers.UiRefresher
{
    class RefreshJob
    {
        internal Doc doc;
        internal RefreshTypeEnum type;
    }
}
