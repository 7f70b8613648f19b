/*
 * Static helpers that set up database access without any UI. One formats an MSSQL connection
 * string for a server and database through BLSystemInformationManager. The other builds a NetTiers
 * SQL provider around a given connection string and hands it to DataRepository.
 */
using MeltaRex.DataInterface.Helpers;
using MeltaRex.NetTiers.Data;
using MeltaRex.NetTiers.Data.Bases;
using MeltaRex.NetTiers.Data.SqlClient;
using System.Data.SqlClient;
using System.Collections.Specialized;
using MeltaRex.Domain.Managers;
using MeltaRex.Domain;

namespace MeltaRex.Domain.DbConnections
{
    /// <summary>
    /// This class can be use when we need this information but dont want to work with the UI context
    /// </summary>
    public class BLMockConnectionSettings
    {
        private static string damssqlPath = @"C:\Projects\Git\PelsaRio\Code\PelsaRio\PelsaRio.WinUI\bin\Debug";

        private static DbConn _settings;
        private static string _formattedConnectionString = "";

        /// <summary>
        /// Any error message from Format_ConnectionString is discarded; callers get only the
        /// returned string.
        /// </summary>
        private static string GetFormmatedConnString(string serverName, string database)
        {
            string errorMsg = string.Empty;
            return BLSystemInformationManager.Format_ConnectionString(EnumDatabaseType.MSSQL, serverName, database, true, null,
                                                             null, out errorMsg);
        }

        /// <summary>
        /// Configures the provider with stored procedures, entity tracking and method authorization
        /// turned off and the SqlClient provider, then loads it into DataRepository.
        /// </summary>
        private static void SetNetTiersDatabaseConnection(string conn)
        {
            SqlNetTiersProvider nettiersProvider = new SqlNetTiersProvider();
            NameValueCollection nvList = new NameValueCollection();
            nvList.Add("UseStoredProcedure", "false");
            nvList.Add("EnableEntityTracking", "false");
            nvList.Add("EntityCreationalFactoryType", "MeltaRex.NetTiers.Entities.EntityFactory");
            nvList.Add("EnableMethodAuthorization", "false");
            nvList.Add("ConnectionString", conn);
            nvList.Add("ConnectionStringName", "MyDynamicConnectionString");
            nvList.Add("DefaultCommandTimeout ", "0");
            nvList.Add("ProviderInvariantName", "System.Data.SqlClient");
            nettiersProvider.ConnectionString = conn;
            nettiersProvider.Initialize("DynamicSqlNetTiersProvider", nvList);
            // The connection string is set again after Initialize, so conn is the value in place
            // once initialization has run.
            nettiersProvider.ConnectionString = conn;
            DataRepository.LoadProvider(nettiersProvider, true);
        }
    }

}
