/*
 * Wraps one SQL Server connection. It keeps the connection string, the timeout, the BLFactory, and
 * the server and database names parsed from the string, and it registers a SqlNetTiersProvider for
 * that connection. The constructor registers the provider at once through SetNetTiersProvider,
 * which also makes it ConnectionScope.Current's provider, so the last DbConn created or switched
 * is the active one. Methods that rewrite the connection string change only the stored text.
 * SwitchNetTiersProvider must run afterwards before a provider uses the new string.
 */
using System;
using System.Data.Common;
using System.Linq;
using ZendaRex.Helper.ApplicationRoleSecurity;
using static ZendaRex.Helper.Sql.SqlEnums;
using MeltaRex.Domain.ConsoleDisplay;
using MeltaRex.Domain.UiViews;
using MeltaRex.NetTiers.Data;
using MeltaRex.NetTiers.Data.Bases;
using MeltaRex.NetTiers.Data.SqlClient;
using MeltaRex.NetTiers.Services;

namespace MeltaRex.Domain.DbConnections
{
    public class DbConn
    {
        private static bool _isNetTiersConfigured = false;
        private readonly int _currentDbVersionMajor;
        private readonly BLFactory _factory;
        private string _formattedConnectionString;
        /// <summary>
        /// The only constructor overwrites this value with its timeOut argument, so 300 is never
        /// what GetTimeOut returns.
        /// </summary>
        private readonly int _timeOutInSeconds = 300;

        private string _database;

        /// <summary>
        /// Set once to the connection string the constructor receives, and used as the provider's
        /// name and lookup key. Later edits to _formattedConnectionString do not change it.
        /// </summary>
        private string _dbUuid;

        private bool _isSysAdmin;

        private string _server;
        public float Version_Increment_Amount = 1.0f;

        public EnumSqlInstalled SqlFullTextInstalled { get; set; }

        public MeltaRex.Domain.Context.NetTiersConnEntity NetTiers; //general main active database connection

        public MeltaRex.Domain.Cache.ISqlDataCache SqlDataCache; //for search etc.
        public bool UserMustConfirmMajorDbUpgrade = true;

        public DbConn(BLFactory factory,
                      string formattedConnectionString,
                      int timeOut,
                      int currentDbVersionMajor,
                      short current_User_ID,
                      string currentLoginName)
        {
            _currentDbVersionMajor = currentDbVersionMajor;

            _factory = factory;

            _formattedConnectionString = formattedConnectionString;
            _timeOutInSeconds = timeOut;

            // The generic builder maps no synonyms, so Server and Database are found only when the
            // string uses those exact keywords, in any letter case.
            DbConnectionStringBuilder builder = new DbConnectionStringBuilder();
            builder.ConnectionString = formattedConnectionString;

            _server = builder["Server"] as string;
            _database = builder["Database"] as string;

            SqlFullTextInstalled = default(EnumSqlInstalled);

            _dbUuid = formattedConnectionString;

            SetNetTiersProvider();
        }

        private void SetupNetTiersOnFirstLoad(string formattedConnectionString)
        {
            if (!_isNetTiersConfigured)
            {
            }
        }

        public BLFactory Factory
        {
            get { return _factory; }
        }

        public string Database
        {
            get { return _database; }
            set { _database = value; }
        }

        public bool IsSysAdmin
        {
            get { return _isSysAdmin; }
        }

        public string Server
        {
            get { return _server; }
            set { _server = value; }
        }

        public string DbGuid { get; set; }

        public int CurrentDbVersionMajor()
        {
            return _currentDbVersionMajor;
        }

        public BLFactory GetFactory()
        {
            return _factory;
        }

        public string GetConnectionString()
        {
            return _formattedConnectionString;
        }

        public int GetTimeOut()
        {
            return _timeOutInSeconds;
        }

        /// <summary>
        /// Turns off pooling for app role security
        /// </summary>
        public void RemovePoolingForAppRoleSecurity()
        {
            // For example, "Server=a;Database=b;" becomes "Server=a;Database=b; Pooling=false;".
            // The registered provider keeps the old string until SwitchNetTiersProvider runs.
            _formattedConnectionString += " Pooling=false;";
        }

        public void SwitchNetTiersProvider()
        {
            SetNetTiersProvider();
        }

        /// <summary>
        /// Builds a fresh provider on each call from the current _formattedConnectionString and
        /// initialises it under the name _dbUuid. It then loads the provider into DataRepository
        /// and makes it the current scope's provider, and it also returns it.
        /// </summary>
        public SqlNetTiersProvider SetNetTiersProvider()
        {
            var mssqlProvider = new SqlNetTiersProvider();

            var nameValueCollection = new System.Collections.Specialized.NameValueCollection();
            nameValueCollection.Add("UseStoredProcedure", "false");
            nameValueCollection.Add("EnableEntityTracking", "false");
            nameValueCollection.Add("EntityCreationalFactoryType", "MeltaRex.NetTiers.Entities.EntityFactory");
            nameValueCollection.Add("EnableMethodAuthorization", "false");

            nameValueCollection.Add("ConnectionString", _formattedConnectionString);
            nameValueCollection.Add("ConnectionStringName", "TheOtherConnectionStingKey");
            // The provider gets 0 here; the _timeOutInSeconds value is exposed only through
            // GetTimeOut.
            nameValueCollection.Add("DefaultCommandTimeout ", 0.ToString());
            nameValueCollection.Add("ProviderInvariantName", "System.Data.SqlClient");

            nameValueCollection.Add("Description", _dbUuid);
            nameValueCollection.Add("Name", _dbUuid);

            mssqlProvider.Initialize(_dbUuid, nameValueCollection);

            DataRepository.LoadProvider(mssqlProvider, true);
            ConnectionScope.Current.DataProvider = mssqlProvider;

            return mssqlProvider;
        }

        public NetTiersProvider GetNetTiersProvider()
        {
            // Looks the provider up by _dbUuid, the name given in SetNetTiersProvider. That name
            // is the constructor's original string, not the current one.
            return DataRepository.Providers[_dbUuid];
        }

        /// <summary>
        /// Like RemovePoolingForAppRoleSecurity, this only rewrites the stored string; call
        /// SwitchNetTiersProvider afterwards.
        /// </summary>
        public void SetApplicationRoleConnString()
        {
            _formattedConnectionString = GetApplicationRoleSecurityConnString(_formattedConnectionString);
        }

        /// <summary>
        /// If the application role is installed for this connection, the NetTiers transaction code
        /// must also exist, or this throws. Pooling is then turned off, because a pooled connection
        /// would come back with the role still active. Without the role, the string is returned
        /// unchanged.
        /// </summary>
        private static string GetApplicationRoleSecurityConnString(string connString)
        {
            var appRoleSecurityManager = new ApplicationRoleSecurityManager();
            if (appRoleSecurityManager.IsApplicatioRoleInstalled(connString))
            {
                if (!appRoleSecurityManager.DoesNetTiersTransactionAppRoleCodeExist())
                    throw new Exception(
                        "add app role code to nettiers (look for connection.open)");

                connString += " Pooling=false;";
            }
            return connString;
        }

        /// <summary>
        /// Logs the active provider names and the connection registered under the literal key
        /// "ConnectionScope.Current.ConnectionStringKey". First throws InvalidOperationException
        /// when no connection has that key.
        /// </summary>
        public void LogTests(IUiController uicontroller)
        {
            uicontroller.Log(
                "ConnectionScope.Current.DataProvider.Name:" + ConnectionScope.Current.DataProvider.Name,
                ConsoleTypeEnum.Information);
            uicontroller.Log("DataRepository.Provider.Name:" + DataRepository.Provider.Name, ConsoleTypeEnum.Information);
            uicontroller.Log(
                "DataRepository.Connectionstring:" + (DataRepository.Connections.First(
                                                          val => val.Key == "ConnectionScope.Current.ConnectionStringKey").Value),
                ConsoleTypeEnum.Information);
            uicontroller.Log(
                "connectionstring:" + (DataRepository.Connections.First(
                                           val => val.Key == "ConnectionScope.Current.ConnectionStringKey").Value),
                ConsoleTypeEnum.Information);
        }
    }
}
