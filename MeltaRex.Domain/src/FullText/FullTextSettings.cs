/*
 * Maps a SQL Server name to its full-text launcher service name.
 */
namespace MeltaRex.Domain.FullText
{
    class FullTextSettings
    {
        internal static string GetFullTextServiceName(string instanceName)
        {
            // "SRV\SQL1" gives "MSSQLFDLauncher$SQL1"; a name without a backslash gives the
            // default instance service.
            if (instanceName.Contains(@"\"))
            {
                var instancePath = instanceName.Split(new[] {'\\'});
                return "MSSQLFDLauncher$" + instancePath[1];
            }
            return "MSSQLFDLauncher";
        }
    }
}
