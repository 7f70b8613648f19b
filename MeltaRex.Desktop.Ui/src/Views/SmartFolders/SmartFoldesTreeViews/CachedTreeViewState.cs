/*
 * Holds one set of tree-view query inputs: search criteria, the parent node, a type id, a text
 * filter, a type list and relational filter value ids. Only TextFilter starts with a value, an
 * empty string; the rest start null.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using MeltaRex.Domain.PropTypes;
using MeltaRex.Domain.SearchCriteria;

namespace MeltaRex.Desktop.Ui.Views.SmartFolders.SmartFoldesTreeViews
{
    class CachedTreeViewState
    {
        public List<SearchCriteria> SearchCriteria { get; set; }

        public TreeNode ParentNode { get; set; }

        public short TypeId { get; set; }

        public string TextFilter = string.Empty;

        public List<PropType> Types { get; set; }

        public List<int> RelationalFiltersValueIds { get; set; }

        
    }
}
