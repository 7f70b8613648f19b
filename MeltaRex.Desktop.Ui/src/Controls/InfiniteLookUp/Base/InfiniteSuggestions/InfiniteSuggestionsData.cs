/*
 * Holds the inputs for one suggestions query as public, writable fields: search criteria, optional
 * all-versions and case-sensitivity flags, property type id, sort order and column headers. The
 * constructor stores each argument as given, so null lists stay null.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using MeltaRex.Domain.SearchCriteria;

namespace MeltaRex.Desktop.Ui.Controls.InfiniteLookUp.Base.InfiniteSuggestions
{
    public class InfiniteSuggestionsData
    {
        public List<ColumnHeader> columns;
        public List<SearchCriteria> criterias;
        public bool? isAllVersions;
        public bool? isCaseSensitive;
        public int propTypeId;
        public int sortOrder;

        public InfiniteSuggestionsData(List<SearchCriteria> criterias, bool? isAllVersions, bool? isCaseSensitive,
            int propTypeId, int sortOrder, List<ColumnHeader> columns)
        {
            this.criterias = criterias;
            this.isAllVersions = isAllVersions;
            this.isCaseSensitive = isCaseSensitive;
            this.propTypeId = propTypeId;
            this.sortOrder = sortOrder;
            this.columns = columns;
        }
    }
}
