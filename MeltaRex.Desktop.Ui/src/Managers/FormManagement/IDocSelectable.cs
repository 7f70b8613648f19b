/*
 * Exposes the currently selected documents both as selected references and as cache objects.
 */
using ZendaRex.Helper.Desktop.Controls;
using MeltaRex.Domain.SelectedReference;
using System.Collections.Generic;

namespace MeltaRex.Desktop.Ui.Managers.FormManagement
{
    public interface IDocSelectable
    {
        List<SelectedReferenceBase> GetSelectedDocReferences();

        List<CacheObject> GetSelectedDocItems();
    }
}
