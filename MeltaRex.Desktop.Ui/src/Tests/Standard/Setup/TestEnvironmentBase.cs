/*
 * Sets up versioned SQL Server test databases. Each subclass supplies a database name and a backup
 * path, and the base builds the connection for that database on the instance named in the test
 * settings. RestoreDbAndCreateSessionState restores the backup through a script run against
 * master, then turns on the SQL broker, then logs in and licenses a user, in that order. Create,
 * delete and backup run the same way with their own scripts, with tokens in each script replaced
 * by the database name, backup path or owner.
 */
using System;
using System.Collections.Generic;

using MeltaRex.Domain;
using MeltaRex.Domain.Context;
using MeltaRex.Desktop.Ui.Context;

using MeltaRex.Desktop.Ui.Views.NewDatabase;
using MeltaRex.Desktop.Ui.Managers;
using MeltaRex.Domain.Sql;
using MeltaRex.Domain.DbConnections;
using MeltaRex.Domain.Licensing;
using MeltaRex.Desktop.Ui.Views;

namespace MeltaRex.Desktop.Ui.Tests.Standard.Setup
{
    public class TestEnvironmentV11 : TestEnvironmentBase
    {
        public static string databaseName = "MeltaRex_UnitTestsV11";
        public static string backupPath = @"c:\backups\MeltaRex_UnitTestsV11.bak";

        public TestEnvironmentV11() : base(databaseName, backupPath) { }
    }

    public class TestEnvironmentV10 : TestEnvironmentBase
    {
        public static string databaseName = "MeltaRex_UnitTestsV10";
        public static string backupPath = @"c:\backups\MeltaRex_UnitTestsV10.bak";

        public TestEnvironmentV10() : base(databaseName, backupPath) { }
    }

    public abstract class TestEnvironmentBase
    {
        /// <summary>
        /// Connection to the test database built in the constructor; the broker session and every
        /// login use it, while the script-based methods open their own connections.
        /// </summary>
        DbConn _conn = null;
        
        bool _hasEnvironmentBeenCreated = false;

        bool _hasDbBeenRestored = false;
        /// <summary>
        /// When true, which is the default, each session or environment creation restores the
        /// backup and re-enables the broker.
        /// </summary>
        bool _restoreDb = true;
        String BackupPath = String.Empty;

        internal string DatabaseName = String.Empty;
        internal string InstanceName = String.Empty;

        /// <summary>
        /// Reads the instance name from the test settings. The connection uses Windows integrated
        /// security, and turning off the major-upgrade confirmation stops the connection from
        /// waiting on a prompt.
        /// </summary>
        protected TestEnvironmentBase(string databaseName, string backupPath)
        {
            TestSettingsBase testSettings = TestSettingsBase.GetTestSettings();
            InstanceName = testSettings.INSTANCE_NAME;
            DatabaseName = databaseName;
            
            BackupPath = backupPath;

            string connString = "server = " + InstanceName + "; database = " + DatabaseName + "; Integrated Security = SSPI; Asynchronous Processing = true";
            BLFactory factory = new BLFactory(testSettings.DAMSSQL_PATH, DataInterface.Helpers.EnumDatabaseType.MSSQL);

            _conn = new DbConn(factory, connString, 0, 0, 1, "office");
            _conn.UserMustConfirmMajorDbUpgrade = false;
        }

        /// <summary>
        /// Logs in as the default user "office".
        /// </summary>
        internal DesktopSession RestoreDbAndCreateSessionState()
        {
           return RestoreDbAndCreateSessionState("office");
        }

        /// <summary>
        /// The broker is turned on through an admin session with no cache after the restore, so it
        /// acts on the restored database; the login comes last, once the database is ready.
        /// </summary>
        internal DesktopSession RestoreDbAndCreateSessionState(String user)
        {
            if (_restoreDb)
                RestoreDatabase();

            if (_restoreDb)
            {
                DbConnOnlyAdminSessionWithNoCache session = new DbConnOnlyAdminSessionWithNoCache(_conn);

                TurnOnSqlBroker turnOnSqlBroker = new TurnOnSqlBroker(session, null);
                turnOnSqlBroker.Execute();
            }

            return LoginWithUser(user);
        }


        /// <summary>
        /// SessionBase's licensing flags are static, so they apply to every session from here on. A
        /// login that cannot get a session license throws LicensorException_CantLicenseUser instead
        /// of returning an unlicensed session.
        /// </summary>
        internal DesktopSession LoginWithUser(String user)
        {
            DesktopSession ds = new DesktopSession(user, _conn, new TestDesktopUiController(), true);

            SessionBase.IsUsingLicensing = true;
            SessionBase.IsDoingRemoteLicensingTasks = false;


            //now we need to license the user
            if (!ds.DomainGateway.Licensor.TryGiveUserASessionLicenseOnLogin())
                throw new MeltaRex.Domain.Licensing.LicensorException_CantLicenseUser();

            return ds;
        }

        /// <summary>
        /// Runs the same restore and broker steps as RestoreDbAndCreateSessionState and sets the
        /// same static licensing flags, but creates no session.
        /// </summary>
        public void CreateWithNoSessionState()
        {
           
            if (_restoreDb)
                RestoreDatabase();

            if (_restoreDb)
            {
                DbConnOnlyAdminSessionWithNoCache session = new DbConnOnlyAdminSessionWithNoCache(_conn);

                TurnOnSqlBroker turnOnSqlBroker = new TurnOnSqlBroker(session);
                turnOnSqlBroker.Execute();
            }

            SessionBase.IsUsingLicensing = true;
            SessionBase.IsDoingRemoteLicensingTasks = false;
        }

        /// <summary>
        /// Factory path straight from the test settings, the same path that GetFactory and the
        /// other methods pass to SessionBase.GetFactory.
        /// </summary>
        public string GetFactoryPath()
        {
            TestSettingsBase testSettings = TestSettingsBase.GetTestSettings();
            return testSettings.DAMSSQL_PATH; 
        }

        /// <summary>
        /// Connects to master, because SQL Server cannot restore a database while a connection is
        /// using it. The script reads the database name, the backup file and the owner from the
        /// tokens.
        /// </summary>
        public void RestoreDatabase()
        {
            BLFactory factory = GetFactory();
            List<KeyValuePair<string, string>> tokens = new List<KeyValuePair<string, string>>();
            tokens.Add(new KeyValuePair<string, string>("-DATABASE_NAME-", DatabaseName));
            tokens.Add(new KeyValuePair<string, string>("-BAK_PATH-", BackupPath));

            TestSettingsBase testSettings = TestSettingsBase.GetTestSettings();
            tokens.Add(new KeyValuePair<string, string>("-DB_OWNER_USER-", testSettings.DB_OWNER));
            
            DbConn dbConn = new DbConn(factory, GetMasterDatabaseConnString(), 0, 1, 1, "office");
            SqlScriptRunner scriptRunner = new SqlScriptRunner(new SqlScriptRunnerInteractor());

            DbConnOnlyAdminSessionWithNoCache session = new DbConnOnlyAdminSessionWithNoCache(dbConn);

            scriptRunner.Execute(new SqlScriptRunnerRequest(session, "RestoreDatabase.sql", tokens, new DesktopUiController()));
        }


 
      
        /// <summary>
        /// Factory built by SessionBase from the test settings path.
        /// </summary>
        internal BLFactory GetFactory()
        {
            TestSettingsBase testSettings = TestSettingsBase.GetTestSettings();
            return SessionBase.GetFactory(testSettings.DAMSSQL_PATH);
        }

        /// <summary>
        /// Makes a new database from scratch in order: a trial license key for this instance and
        /// database, the database itself, replacing any existing one, then tables and data carrying
        /// that key. The SQL updater then runs on a fresh connection to bring the schema up to
        /// date.
        /// </summary>
        public void CreateDatabase()
        {

            string trialLicenseKey = TrialLicenseGenerator.GenerateTrialLicenseKey(InstanceName, DatabaseName);
            bool shouldDeletePreviousDb = true;

            TestSettingsBase testSettings = TestSettingsBase.GetTestSettings();
            BLFactory factory = SessionBase.GetFactory(testSettings.DAMSSQL_PATH);
            NewDatabaseView ndv = new NewDatabaseView(new NewDatabaseViewArgs("MSSQL", InstanceName, DatabaseName, String.Empty, String.Empty, true, factory));
            ndv.TryRunCreateDatabaseScriptOnServer(shouldDeletePreviousDb, testSettings.DB_PATH, DatabaseName);
            ndv.TryRunCreateTablesAndDataScriptOnServer(shouldDeletePreviousDb, trialLicenseKey);
            DbConn conn = new DbConn(factory, GetDatabaseConnString(), 0, 1, 1, "office");
            conn.UserMustConfirmMajorDbUpgrade = false;

            SqlUpdateManager updateManager = new SqlUpdateManager(conn);
            updateManager.RunSqlUpdater(null);
        }

        /// <summary>
        /// Needs only the database name token, and runs against master so the target database is
        /// not the one connected.
        /// </summary>
        public void DeleteDatabase()
        {
            TestSettingsBase testSettings = TestSettingsBase.GetTestSettings();
            BLFactory factory = SessionBase.GetFactory(testSettings.DAMSSQL_PATH);
            List<KeyValuePair<string, string>> tokens = new List<KeyValuePair<string, string>>();
            tokens.Add(new KeyValuePair<string, string>("-DATABASE_NAME-", DatabaseName));

            DbConn dbConn = new DbConn(factory, GetMasterDatabaseConnString(), 0, 1, 1, "office");
            SqlScriptRunner scriptRunner = new SqlScriptRunner(new SqlScriptRunnerInteractor());

            DbConnOnlyAdminSessionWithNoCache session = new DbConnOnlyAdminSessionWithNoCache(dbConn);

            scriptRunner.Execute(new SqlScriptRunnerRequest(session, "DeleteDatabase.sql", tokens, new DesktopUiController()));

        }

        /// <summary>
        /// Writes to the same BackupPath that RestoreDatabase reads, so a backup here sets what
        /// later restores bring back.
        /// </summary>
        public void BackupDatabase()
        {

            TestSettingsBase testSettings = TestSettingsBase.GetTestSettings();
            BLFactory factory = SessionBase.GetFactory(testSettings.DAMSSQL_PATH);
            List<KeyValuePair<string, string>> tokens = new List<KeyValuePair<string, string>>();
            tokens.Add(new KeyValuePair<string, string>("-DATABASE_NAME-", DatabaseName));
            tokens.Add(new KeyValuePair<string, string>("-BAK_PATH-", BackupPath));

            DbConn dbConn = new DbConn(factory, GetMasterDatabaseConnString(), 0, 1, 1, "office");
            SqlScriptRunner scriptRunner = new SqlScriptRunner(new SqlScriptRunnerInteractor());

            DbConnOnlyAdminSessionWithNoCache session = new DbConnOnlyAdminSessionWithNoCache(dbConn);
           
            scriptRunner.Execute(new SqlScriptRunnerRequest(session, "BackupDatabase.sql", tokens, new DesktopUiController()));
        }

        /// <summary>
        /// Same server and options as the test database connection, but pointed at master for
        /// restore, delete and backup.
        /// </summary>
        string GetMasterDatabaseConnString()
        {
            return "server = " + InstanceName + "; database = master; Integrated Security = SSPI; Asynchronous Processing = true";
        }

        /// <summary>
        /// Matches the connection string built in the constructor.
        /// </summary>
        string GetDatabaseConnString()
        {
            return "server = " + InstanceName + "; database = " + DatabaseName + "; Integrated Security = SSPI; Asynchronous Processing = true";
        }
    }
}
