namespace ZendaRex.Helper.Desktop.Controls
{
    /// <summary>
    /// What a CacheObject, or a selected reference, stands for.
    /// </summary>
    public enum CacheItemStructEnum
    {
        Doc,
        Docs,
        Document,
        CachedDocument,
        DocInfoItem,
        Node,
        IsNode,
        DocGroupNode,
        GroupTree,
        Folder,
        PropValue,
        PropValues
    }
}
