/*
 * Carries what a CSV export needs: the search criteria, the version and case flags, the property
 * type, the sort order and the list-view column headers. These are public fields set once by the
 * constructor.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using MeltaRex.Domain.SearchCriteria;

namespace MeltaRex.Desktop.Ui.Views.ExportToCsv
{
    public class ExportToCsvData
    {
        public List<ColumnHeader> columns;
        public List<SearchCriteria> criterias;
        public bool? isAllVersions;
        public bool? isCaseSensitive;
        public int propTypeId;
        public int sortOrder;

        /// <summary>
        /// The two flags may be null, so code that reads them through .Value must first make sure a
        /// value was supplied.
        /// </summary>
        public ExportToCsvData(List<SearchCriteria> criterias, bool? isAllVersions, bool? isCaseSensitive, int propTypeId,
            int sortOrder, List<ColumnHeader> columns)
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
