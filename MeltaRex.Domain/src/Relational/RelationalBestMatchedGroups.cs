/*
 * Holds the result of a best-match resolve: the matching group ids, plus the values of one chosen
 * group.
 */
using System.Collections.Generic;
using ZendaRex.Helper.List;

namespace MeltaRex.Domain.Relational
{
    public class RelationalBestMatchedGroups
    {
        public List<IoItemIndexValue> FirstMatchedValues = new List<IoItemIndexValue>();
        public List<int> MatchedGroupIds = new ZendaRexList<int>();
    }
}
