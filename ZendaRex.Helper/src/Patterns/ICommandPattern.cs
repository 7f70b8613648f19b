namespace ZendaRex.Helper.Patterns
{
    /// <summary>
    /// A command: its constructor takes what it needs, Execute does the work.
    /// </summary>
    public interface ICommandPattern
    {
        void Execute();
    }
}
