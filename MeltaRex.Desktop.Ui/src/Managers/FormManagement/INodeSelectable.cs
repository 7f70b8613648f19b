/*
 * Exposes the selected folder nodes as references, cache objects or a single DocNode, reports
 * whether the recycler is selected, and opens folder add and edit actions.
 */
using ZendaRex.Helper.Desktop.Controls;
using MeltaRex.Domain.DocNodes;
using MeltaRex.Domain.SelectedReference;
using System.Collections.Generic;

namespace MeltaRex.Desktop.Ui.Managers.FormManagement
{
    public interface INodeSelectable
    {
        List<SelectedReferenceBase> GetSelectedNodeReferences();

        List<CacheObject> GetSelectedNodeItems();

        bool Is_Node_Selected_Recycler();

        /// <summary>
        /// Both open methods receive the object that triggered them.
        /// </summary>
        void Open_Edit_Folder(object sender);

        void Open_Add_Folder(object sender);

        DocNode GetSelectedDocNode();
    }
}
