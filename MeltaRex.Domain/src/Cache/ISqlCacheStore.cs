namespace MeltaRex.Domain.Cache
{
    /// <summary>
    /// One store of cached rows that SqlTableDependencyWatcher loads and clears together with the others.
    /// </summary>
    interface ISqlCacheStore
    {
        void LoadCache();
        void ClearCache();
    }
}
