namespace ZendaRex.Helper.Database
{
    /// <summary>
    /// Full backs up the whole database; Incremental only what changed since the last full one.
    /// </summary>
    public enum SqlbackupTypeEnum
    {
        Full,
        Incremental
    }
}
