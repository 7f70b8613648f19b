/*
 * Fetches pages of property values for one property type through the document manager's paged
 * index-group search and turns them into an IoItemIndexValue array; the first-page helper calls
 * the general search with fixed paging and sorting.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ZendaRex.Helper.Desktop.Controls;
using MeltaRex.Domain.Context;
using MeltaRex.Domain.Managers;
using MeltaRex.Domain.PagedPropValueGroup;
using MeltaRex.Domain.SearchCriteria;
using ZendaRex.Helper.Sql;
using ZendaRex.Helper;

namespace MeltaRex.Domain.Relational
{
    public class RelationalResolverHelper
    {
        internal static IoItemIndexValue[] GetFirstPageOfAllPropertyValuesByTypeId(SessionBase session, int typeId)
        {
            // Asks for rows 1 through the list view's standard page size, with 1 passed for both
            // sort column and order direction, and no filter.
            return GetAllPropertyValuesByTypeId(session, 1, ZendaRexVirtualListView.StandardPageSize, 1, 1, typeId, String.Empty);
        }

        internal static bool IfSelectedPropertiesEmpty(List<IoItemIndexValue> selectedProperties)
        {
            // A null list throws here when Count is read.
            if (selectedProperties.Count == 0)
                return true;
            return false;
        }

        internal static IoItemIndexValue[] GetAllPropertyValuesByTypeId(SessionBase session, int startIndex, int endIndex, int sortColumnIndex, int orderDirection, int typeId, string filter)
        {
            var bl = new BLDocumentManager(session);
            PagedPropValueGroup.PagedPropValueGroup res;

            res = bl.SuperPagedIndexGroupSearch(typeId, (List<SearchCriteria.SearchCriteria>)null, typeId, orderDirection, false, false, false, SqlEnums.EnumSqlInstalled.Express, startIndex, endIndex, false, false, filter, true, false, false, false, null);

            // Only the result's IndexValueList is converted; anything else in the paged result is
            // not returned.
            return IoItemIndexValue.ConvertFromPropertyValueAndTypes(res.IndexValueList).ToArray();
        }

    }
}
