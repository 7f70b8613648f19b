namespace ZendaRex.Helper.Desktop.Controls
{
    /// <summary>
    /// The kind of item that a CacheObject holds: a document, a folder node or a property value.
    /// The other names that callers give one kind are aliases of it.
    /// </summary>
    public enum CacheItemStructEnum
    {
        Doc,
        Docs = Doc,
        Document = Doc,
        DocInfoItem = Doc,
        CachedDocument = Doc,
        Node,
        IsNode = Node,
        Folder = Node,
        DocGroupNode = Node,
        GroupTree = Node,
        PropValue,
        PropValues = PropValue
    }
}
