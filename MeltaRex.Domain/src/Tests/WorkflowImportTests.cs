/*
 * Builds one database for the whole fixture and checks a workflow import from a DataTable against
 * it. The test runs the import on a session bound to that database and reads the workflows back
 * after one row fails validation, so a failed import must leave both the existing workflows and
 * the earlier valid rows as they were. CreateDatabase runs before any test uses its connection
 * string, and DropDatabase removes the database once all tests finish.
 */
using System;
using System.Data;
using System.Linq;
using MeltaRex.DataInterface.Tests;
using MeltaRex.Domain.Context;
using MeltaRex.Domain.DbConnections;
using MeltaRex.Domain.Workflow.UseCases;
using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Services;
using NUnit.Framework;

namespace MeltaRex.Domain.Tests
{
    /// <summary>
    /// The workflow import, as WorkflowXmlImporter runs it on a session, against a new database on the SQL
    /// Server stand-in; ignored when the stand-in does not answer.
    /// </summary>
    [TestFixture]
    public class WorkflowImportTests
    {
        private StandInDatabase _database;

        [OneTimeSetUp]
        public void CreateDatabase()
        {
            _database = new StandInDatabase("WorkflowImport");
        }

        [OneTimeTearDown]
        public void DropDatabase()
        {
            // Null when CreateDatabase threw, so the check keeps teardown from failing on top of
            // that error.
            if (_database != null)
                _database.Drop();
        }

        [Test]
        public void AReplaceImportWhoseLaterRowFails_KeepsTheWorkflowsItWouldReplace()
        {
            // The connection string comes from the fixture database, so the import works on the
            // database this fixture created.
            var session = new DbConnOnlyAdminSessionWithNoCache(new DbConn(SessionBase.GetFactory(TestContext.CurrentContext.TestDirectory), _database.ConnectionString(_database.Name), 0, 1, 1, "office"));
            var service = new WorkflowService();
            service.Insert(WorkflowServiceBase.CreateWorkflow(null, 1, "Kept", true));
            var table = new DataTable("Workflow");
            table.Columns.Add("WorkflowId");
            table.Columns.Add("UserId");
            table.Columns.Add("Name");
            table.Columns.Add("Enabled");
            // The first row is valid, so only an undone import keeps "Imported" out of the table
            // after the second row fails.
            table.Rows.Add("1", "1", "Imported", "True");
            // A name past the column's 500 characters, which the service refuses.
            table.Rows.Add("2", "1", new string('x', 501), "True");

            // The exception must escape Execute; if it were caught inside, the test would fail
            // here.
            Assert.Throws<EntityNotValidException>(() => new WorkflowPopulator_FromDataTable(session, table, true).Execute());

            // "Kept" shows that the existing rows survive the failure, and the missing "Imported"
            // shows that the valid first row was not left saved.
            var names = service.GetAll().Select(workflow => workflow.Name).ToList();
            CollectionAssert.Contains(names, "Kept");
            CollectionAssert.DoesNotContain(names, "Imported");
        }
    }
}
