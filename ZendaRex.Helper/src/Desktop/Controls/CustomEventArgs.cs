using System;
using System.Collections.Generic;
using System.Linq;


namespace ZendaRex.Helper.Desktop.Controls
{
    /// <summary>
    /// event that is useful for retrieving cached items.  
    /// used by DB Library - when implementing fill function epecially, in the ListDB.CS fill function...
    /// </summary>
    public class CacheItemsEventArgs : EventArgs
    {
        /// <summary>
        /// This contains a comma seperated list of property Ids (from the properties Database table)
        /// i.e.: "4,13,14,16"  where these values are the property Ids
        /// </summary>
        public string ColumnPropTypeIds { get; set; }
        public bool IsAsynch { get; set; }

        /// <summary>
        /// the index number of the column you are sorting by when sorting
        /// </summary>
        public int SortedColumnIndex = 0;

        /// <summary>
        /// The SortOrder - either ASC for ascending order when sorting or DESC for descending order
        /// </summary>
        public string SortOrder = "ASC";

        /// <summary>
        /// starting point in the Cache List (aka "cache pool") for range of items to return from the cache list to display
        /// </summary>
        public int StartCacheRange = 0;

        /// <summary>
        /// end point in the Cache List (aka "cache pool") for range of items to return from the cache list to display
        /// </summary>
        public int EndCacheRange = 500;

        /// <summary>
        /// are we using a filtering method via: combobox at top of Explorer app, search box for Assigned under SSI, 
        /// when filtering on Active Trade checkbox (if used), or tree node search (in Explorer App) where we also use the search box
        /// </summary>
        public bool UseFilter = true;

    }

    /// <summary>
    /// Asks the host to reload the rows of the range under the sort given.
    /// </summary>
    public class ResetCacheAndPopulateRangeEventArgs : EventArgs
    {
        public int StartCacheRange { get; set; }
        public int EndCacheRange { get; set; }
        public int SortedColumnIndex { get; set; }
        public string SortOrder { get; set; }
    }

    /// <summary>
    /// Asks the host to build again the row at ItemIndex, whose cache object has the id CacheId.
    /// </summary>
    public class ReloadCacheRowEventArgs : EventArgs
    {
        public int ItemIndex { get; set; }
        public int CacheId { get; set; }
    }

    /// <summary>
    /// class that holds the contents of the cache object  that's put in the cache list...
    /// </summary>
    public class CacheObject
    {
        public int Id { get; set; }
        public string Database { get; set; }
        public string Server { get; set; }
        public ZendaRex.Helper.TreeView.HeaderNode HeaderNode { get; set; }
        public CacheItemStructEnum CacheItemType { get; set; }
        public string ImageKeySmall { get; set; }
        public string ImageKeyMedium { get; set; }
        public string ImageKeyLarge { get; set; }

        public System.Windows.Forms.ListViewItem Lvi;

        /// <summary>
        /// Set this to mark the entry so that its item is built again rather than taken from the
        /// cache.
        /// </summary>
        public bool Reload = false;

        //This is used on the UI to hold column values in the SSI database (and to be used to write them back to the database...)
        //Note this is only used on the UI (and not returned through the DB when using the cache library in DB Opertions...)
        public List<MultiValueComboBox> MultiValueComboBoxList = new List<MultiValueComboBox>();

        /// <summary>
        /// Holds the containing folder, typed as object.
        /// </summary>
        public object Tag;      // Type = containing folder
        /// <summary>
        /// These flags record that a thumbnail has already been read, so it is not loaded again.
        /// </summary>
        public bool ThumbSmallRead;
        public bool ThumbLargeRead;
    }

    public class MultiValueComboBox
    {
        public System.Windows.Forms.ComboBox ComboBox;
        public int ColumnIndex;
        public System.Windows.Forms.ListViewItem Item;
    }
}
