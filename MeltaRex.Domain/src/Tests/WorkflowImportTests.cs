using System;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using MeltaRex.DataInterface.Helpers;
using MeltaRex.Domain.Context;
using MeltaRex.Domain.DbConnections;
using MeltaRex.Domain.Workflow.UseCases;
using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Services;
using NUnit.Framework;

namespace MeltaRex.Domain.Tests
{
    /// <summary>
    /// The workflow import, as WorkflowXmlImporter runs it on a session, against a new database made by the
    /// program's create scripts on the SQL Server stand-in that stubs/SqlServer/SqlServer.conf describes;
    /// ignored when the stand-in does not answer.
    /// </summary>
    [TestFixture]
    public class WorkflowImportTests
    {
        private string _server, _user, _password, _database, _folder;

        private string ConnectionString(string database)
        {
            string message;
            return DAFactory.Format_ConnectionString(EnumDatabaseType.MSSQL, _server, null, database, "SQL", _user, _password, out message);
        }

        /// <summary>
        /// As NewDatabaseView runs a script of 006: its placeholders replaced, one batch per "\r\nGO".
        /// </summary>
        private void RunScript(string database, string scriptName)
        {
            Assembly resources = Assembly.LoadFrom(Path.Combine(TestContext.CurrentContext.TestDirectory, "MeltaRex.Desktop.Resources.dll"));
            string script;
            using (StreamReader reader = new StreamReader(resources.GetManifestResourceStream("MeltaRex.Desktop.Resources.SqlCreateDatabase." + scriptName)))
                script = reader.ReadToEnd().Replace("-DATABASE_NAME-", _database).Replace("-DATABASE_DIRECTORY-", _folder)
                    .Replace("-TRIAL_LICENSE_KEY-", string.Empty);
            using (SqlConnection connection = new SqlConnection(ConnectionString(database)))
            {
                connection.Open();
                foreach (string batch in script.Split(new[] { "\r\nGO" }, StringSplitOptions.RemoveEmptyEntries))
                    new SqlCommand(batch, connection).ExecuteNonQuery();
            }
        }

        [OneTimeSetUp]
        public void CreateDatabase()
        {
            string settings = File.ReadAllText(Path.Combine(TestContext.CurrentContext.TestDirectory, "../../stubs/SqlServer/SqlServer.conf"));
            string[] login = Regex.Match(settings, @"^login=(.*)$", RegexOptions.Multiline).Groups[1].Value.Trim().Split(':');
            _server = "127.0.0.1," + Regex.Match(settings, @"^port=(\d+)", RegexOptions.Multiline).Groups[1].Value;
            _user = login[0];
            _password = login[1];
            _database = "WorkflowImport" + Guid.NewGuid().ToString("N").Substring(0, 8);
            _folder = Path.Combine(Path.GetTempPath(), _database);
            Directory.CreateDirectory(_folder);
            try
            {
                using (SqlConnection connection = new SqlConnection(ConnectionString("master") + "Connect Timeout=5;"))
                    connection.Open();
            }
            catch (SqlException e)
            {
                Assert.Ignore("The SQL Server stand-in is not reachable at " + _server + ": " + e.Message);
            }
            RunScript("master", "CreateStandardDatabase.sql");
            RunScript(_database, "CreateStandardTablesAndData.sql");
        }

        [OneTimeTearDown]
        public void DropDatabase()
        {
            Directory.Delete(_folder, true);
            SqlConnection.ClearAllPools();
            RunScript("master", "DeleteDatabase.sql");
        }

        [Test]
        public void AReplaceImportWhoseLaterRowFails_KeepsTheWorkflowsItWouldReplace()
        {
            var session = new DbConnOnlyAdminSessionWithNoCache(new DbConn(SessionBase.GetFactory(TestContext.CurrentContext.TestDirectory), ConnectionString(_database), 0, 1, 1, "office"));
            var service = new WorkflowService();
            service.Insert(WorkflowServiceBase.CreateWorkflow(null, 1, "Kept", true));
            var table = new DataTable("Workflow");
            table.Columns.Add("WorkflowId");
            table.Columns.Add("UserId");
            table.Columns.Add("Name");
            table.Columns.Add("Enabled");
            table.Rows.Add("1", "1", "Imported", "True");
            // A name past the column's 500 characters, which the service refuses.
            table.Rows.Add("2", "1", new string('x', 501), "True");

            Assert.Throws<EntityNotValidException>(() => new WorkflowPopulator_FromDataTable(session, table, true).Execute());

            var names = service.GetAll().Select(workflow => workflow.Name).ToList();
            CollectionAssert.Contains(names, "Kept");
            CollectionAssert.DoesNotContain(names, "Imported");
        }
    }
}
