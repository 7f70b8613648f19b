using System;
using System.Data.SqlClient;
using System.IO;
using System.Reflection;
using System.Text.RegularExpressions;
using MeltaRex.DataInterface.Helpers;
using NUnit.Framework;

namespace MeltaRex.DataInterface.Tests
{
    /// <summary>
    /// For the tests of the parts: a new database made by the program's create scripts on the SQL Server
    /// stand-in that stubs/SqlServer/SqlServer.conf describes; the test is ignored when the stand-in does
    /// not answer.
    /// </summary>
    public class StandInDatabase
    {
        private readonly string _server, _user, _password;

        /// <summary>The new database's name, which starts with the given prefix.</summary>
        public string Name { get; private set; }

        /// <summary>An empty folder of the database's own, deleted with it.</summary>
        public string Folder { get; private set; }

        public StandInDatabase(string namePrefix)
        {
            string settings = File.ReadAllText(Path.Combine(TestContext.CurrentContext.TestDirectory, "../../stubs/SqlServer/SqlServer.conf"));
            string[] login = Regex.Match(settings, @"^login=(.*)$", RegexOptions.Multiline).Groups[1].Value.Trim().Split(':');
            _server = "127.0.0.1," + Regex.Match(settings, @"^port=(\d+)", RegexOptions.Multiline).Groups[1].Value;
            _user = login[0];
            _password = login[1];
            Name = namePrefix + Guid.NewGuid().ToString("N").Substring(0, 8);
            Folder = Path.Combine(Path.GetTempPath(), Name);
            Directory.CreateDirectory(Folder);
            try
            {
                using (SqlConnection connection = new SqlConnection(ConnectionString("master") + "Connect Timeout=5;"))
                    connection.Open();
            }
            catch (SqlException e)
            {
                Directory.Delete(Folder, true);
                Assert.Ignore("The SQL Server stand-in is not reachable at " + _server + ": " + e.Message);
            }
            RunScript("master", "CreateStandardDatabase.sql");
            RunScript(Name, "CreateStandardTablesAndData.sql");
        }

        public string ConnectionString(string database)
        {
            string message;
            return DAFactory.Format_ConnectionString(EnumDatabaseType.MSSQL, _server, null, database, "SQL", _user, _password, out message);
        }

        public void Drop()
        {
            Directory.Delete(Folder, true);
            SqlConnection.ClearAllPools();
            RunScript("master", "DeleteDatabase.sql");
        }

        /// <summary>
        /// As NewDatabaseView runs a script of 006: its placeholders replaced, one batch per "\r\nGO".
        /// </summary>
        private void RunScript(string database, string scriptName)
        {
            Assembly resources = Assembly.LoadFrom(Path.Combine(TestContext.CurrentContext.TestDirectory, "MeltaRex.Desktop.Resources.dll"));
            string script;
            using (StreamReader reader = new StreamReader(resources.GetManifestResourceStream("MeltaRex.Desktop.Resources.SqlCreateDatabase." + scriptName)))
                script = reader.ReadToEnd().Replace("-DATABASE_NAME-", Name).Replace("-DATABASE_DIRECTORY-", Folder)
                    .Replace("-TRIAL_LICENSE_KEY-", string.Empty);
            using (SqlConnection connection = new SqlConnection(ConnectionString(database)))
            {
                connection.Open();
                foreach (string batch in script.Split(new[] { "\r\nGO" }, StringSplitOptions.RemoveEmptyEntries))
                    new SqlCommand(batch, connection).ExecuteNonQuery();
            }
        }
    }
}
