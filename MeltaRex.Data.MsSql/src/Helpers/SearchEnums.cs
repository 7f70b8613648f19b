namespace MeltaRex.Data.MsSql.Helpers
{
    /// <summary>
    /// How a search criterion joins the ones before it (IDASearchCriteria.JoinOperation); the values
    /// are those that SearchQueryBlocks reads: 0 and 1 intersect, 2 unites, 3 excepts.
    /// </summary>
    internal enum JoinOperation
    {
        And_Not = 0,
        And = 1,
        Or = 2,
        Minus = 3
    }

    /// <summary>
    /// The search categories of IDASearchCriteria.Type_Category_ID (EnumSearchPropertyCategory):
    /// everywhere, file contents and all indexes.
    /// </summary>
    internal enum SearchType
    {
        Property = 100,
        Full_Text = 101,
        Any = 102
    }

    /// <summary>
    /// The sort direction that the callers pass as an int (System.Windows.Forms.SortOrder).
    /// </summary>
    internal enum SortingOrder
    {
        Descending = 2
    }
}
