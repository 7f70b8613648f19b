/*
 * Static test helpers that build an MSSQL connection string and point the NetTiers data repository
 * at a given connection.
 */
using MeltaRex.DataInterface.Helpers;
using System.Windows.Forms;

namespace MeltaRex.Domain.Tests
{
    public class MockConnSettingsEntity
    {
        private static MeltaRex.Domain.DbConnections.DbConn _settings;

        private static string damssqlPath = @"C:\Projects\Git\PelsaRio\Code\PelsaRio\PelsaRio.WinUI\bin\Debug";
        private static string _formattedConnectionString = "";

        private static string GetFormmatedConnString(string serverName, string database)
        {
            string message;

            // Uses MSSQL with the given server and database; the message from the out parameter is
            // discarded.
            return Managers.BLSystemInformationManager.Format_ConnectionString(EnumDatabaseType.MSSQL, serverName, database, true, null, null, out message);
        }

        /// <summary>
        /// Configures the provider to run SQL directly rather than stored procedures, with entity
        /// tracking and method authorization off, then initializes it and loads it into
        /// DataRepository.
        /// </summary>
        private static void SetNetTiersDatabaseConnection(string conn)
        {
            MeltaRex.NetTiers.Data.SqlClient.SqlNetTiersProvider provider = new MeltaRex.NetTiers.Data.SqlClient.SqlNetTiersProvider();
            System.Collections.Specialized.NameValueCollection configValues = new System.Collections.Specialized.NameValueCollection();

            configValues.Add("UseStoredProcedure", "false");
            configValues.Add("EnableEntityTracking", "false");
            configValues.Add("EntityCreationalFactoryType", "MeltaRex.NetTiers.Entities.EntityFactory");
            configValues.Add("EnableMethodAuthorization", "false");
            configValues.Add("ConnectionString", conn);
            configValues.Add("ConnectionStringName", "MyDynamicConnectionString");
            configValues.Add("DefaultCommandTimeout ", "0");
            configValues.Add("ProviderInvariantName", "System.Data.SqlClient");

            provider.ConnectionString = conn;
            provider.Initialize("DynamicSqlNetTiersProvider", configValues);
            // Setting the connection string again after Initialize makes the provider end with
            // conn, whatever Initialize set.
            provider.ConnectionString = conn;
            NetTiers.Data.DataRepository.LoadProvider(provider, true);
        }
    }
}
