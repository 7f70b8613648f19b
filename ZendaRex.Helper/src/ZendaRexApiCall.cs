namespace ZendaRex.Helper
{
    /// <summary>
    /// Base of the helper calls: the constructor takes the arguments, Execute does the work, and
    /// results are read from the call's own fields afterwards.
    /// </summary>
    public abstract class ZendaRexApiCall
    {
        public abstract void Execute();
    }
}
