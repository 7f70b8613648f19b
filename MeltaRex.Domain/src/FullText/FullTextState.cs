using System.ServiceProcess;

namespace MeltaRex.Domain.FullText
{
    /// <summary>
    /// Summary description for FullTextState.
    /// </summary>
    public class FullTextState
    {
    }
}
