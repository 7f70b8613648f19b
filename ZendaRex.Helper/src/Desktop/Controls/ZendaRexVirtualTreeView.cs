/*
 * Extends the virtual list for tree rows: a HeaderTreeMap is kept with the slot list and cleared
 * with it. Its paging covers every missing row in the requested span plus 200 rows each side,
 * blanking the slots before raising CacheItemsEvent.
 */
using ZendaRex.Helper.TreeView;
using System;
using System.Windows.Forms;
namespace ZendaRex.Helper.Desktop.Controls
{
    public partial class ZendaRexVirtualTreeView : ZendaRexVirtualListView
    {
        public HeaderTreeMap HeaderTreeMapData = new HeaderTreeMap();
        /// <summary>
        /// Rows added before and after the missing span, used in place of StandardPageSize.
        /// </summary>
        private int treeStandardPageSize = 200;

        public ZendaRexVirtualTreeView()
        {
        }

        /// <summary>
        /// Clears the header map first, so it never outlives the slots it describes.
        /// </summary>
        internal override void ClearCache()
        {
            HeaderTreeMapData.Clear();
            base.ClearCache();
        }

        public void ResetLength()
        {
            HeaderTreeMapData.Clear();
            Clear();
        }

        public event EventHandler CacheItemsEvent;

        internal override void DoCacheVirtualItems(CacheVirtualItemsEventArgs e, bool isAsynch)
        {
            if (CacheItemsEvent == null) return;
            if (IsCacheNull()) return;
            int? startIndex = null;
            int? endIndex = null;
            // Takes the first and last null slot in the span; loaded slots between them stay
            // inside the range.
            for (int i = e.StartIndex; i <= e.EndIndex; i++)
            {
                //Get Null range for event
                if (IsCacheItemNull(i))
                {
                    if (!startIndex.HasValue)
                    {
                        startIndex = i;
                        endIndex = i;
                    }
                    else
                    {
                        endIndex = i;
                    }
                }
            }
            if (!startIndex.HasValue) return;
            //expand start and end indexes
            startIndex = startIndex - treeStandardPageSize;
            endIndex = endIndex + treeStandardPageSize;
            if (startIndex.Value < 0)
            {
                startIndex = 0;
            }   
            int cacheLength = GetSizeOfCache();
            if (endIndex.Value  > cacheLength-1)
            {
                endIndex = cacheLength-1;
            }
            // Refills every slot with null at the same size, so loaded rows show "..." until the
            // handler writes this range back.
            ResetCache(GetSizeOfCache());
            CacheItemsEventArgs retVal = new CacheItemsEventArgs();
            retVal.IsAsynch = isAsynch;
            retVal.StartCacheRange = startIndex.Value;
            retVal.EndCacheRange = endIndex.Value;
            retVal.SortedColumnIndex = _sortedColumnIndex;
            retVal.SortOrder = _sortOrder;
            CacheItemsEvent(this, retVal);
        }
    }
}
