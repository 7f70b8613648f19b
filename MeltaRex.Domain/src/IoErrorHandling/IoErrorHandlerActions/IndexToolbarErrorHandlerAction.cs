/*
 * Describes an index toolbar action, either adding or removing an index, and the index value ids
 * it applies to; the id list starts empty.
 */
using System.Collections.Generic;

namespace MeltaRex.Domain.IoErrorHandling.IoErrorHandlerActions
{
    public class IndexToolbarErrorHandlerAction : IoErrorHandlerAction
    {
        public enum IndexToolbarErrorActionEnum
        {
            AddIndex, RemoveIndex, 
        }
        public IndexToolbarErrorActionEnum ActionType { get; set; }
        public List<int> IndexValueIdList = new List<int>();
    }
}
