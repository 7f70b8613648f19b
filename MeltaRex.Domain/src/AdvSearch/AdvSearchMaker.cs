/*
 * Holds the settings of an advanced search: criteria list, nullable all-versions and
 * case-sensitivity flags, a property type id, sort order and column headers. The constructor sets
 * them all, into public mutable fields.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using MeltaRex.Domain.SearchCriteria;

namespace MeltaRex.Domain.AdvSearch
{
    public class AdvSearchMaker
    {
        public int sortOrder;
        public int propTypeId;
        public bool? isCaseSensitive;
        public bool? isAllVersions;
        public List<SearchCriteria.SearchCriteria> criterias;
        /// <summary>
        /// ColumnHeader comes from System.Windows.Forms, so this domain type depends on the
        /// WinForms assembly.
        /// </summary>
        public List<ColumnHeader> columns;

        public AdvSearchMaker(List<SearchCriteria.SearchCriteria> criterias, bool? isAllVersions, bool? isCaseSensitive, int propTypeId, int sortOrder, List<ColumnHeader> columns)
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
