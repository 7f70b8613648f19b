/*
 * Exposes the current selection, documents or nodes, both as selected references and as cache
 * objects.
 */
using ZendaRex.Helper.Desktop.Controls;
using MeltaRex.Domain.SelectedReference;
using System.Collections.Generic;

namespace MeltaRex.Desktop.Ui.Managers.FormManagement
{
    public interface IDocOrNodeSelectable
    {
        List<SelectedReferenceBase> GetSelectedReferences();

        List<CacheObject> GetSelectedItems();
    }
}
