/*
 * Creates a throwaway SQL Server database from the desktop create scripts and runs the .netTiers
 * provider against it. The one-time setup reads the server port and login from a stubs config
 * file, probes master, runs the create scripts and then initialises the provider, which the tests
 * share through the provider field. The teardown clears the connection pools and drops the
 * database again. When the probe fails, the whole fixture is ignored, not failed, and the teardown
 * does nothing because provider is still null.
 */
using System;
using System.Collections.Specialized;
using System.Data.SqlClient;
using System.IO;
using System.Linq;

using MeltaRex.NetTiers.Data.Bases;
using MeltaRex.NetTiers.Entities;
using NUnit.Framework;

namespace MeltaRex.NetTiers.Data.SqlClient.Tests
{
	/// <summary>
	/// The .netTiers provider on a database made by the create scripts, as NewDatabaseView makes one, on the SQL
	/// Server stand-in that stubs/SqlServer/SqlServer.conf describes (its port and its first login); ignored when the
	/// stand-in does not answer.
	/// </summary>
	[TestFixture]
	public class SqlNetTiersProviderTests
	{
		private string root, server, login, password, databaseName;
		private SqlNetTiersProvider provider;

		[OneTimeSetUp]
		public void CreateDatabase()
		{
			// Two folders above the test output folder is taken as the repository root, which both
			// the config file and the SQL scripts are found from.
			root = Path.GetFullPath(Path.Combine(TestContext.CurrentContext.TestDirectory, "..", ".."));
			string[] settings = File.ReadAllLines(Path.Combine(root, "stubs", "SqlServer", "SqlServer.conf"));
			// The login setting holds "user:password"; splitting into at most two parts keeps a
			// password that itself contains ':' whole.
			string[] account = Setting(settings, "login").Split(new[] { ':' }, 2);
			server = "localhost," + Setting(settings, "port");
			login = account[0];
			password = account[1];
			// Eight hex digits of a fresh GUID give each run its own database, so leftovers from
			// an earlier run or a parallel run do not clash.
			databaseName = "NetTiersTest" + Guid.NewGuid().ToString("N").Substring(0, 8);
			try
			{
				// The short timeout makes an unreachable server fail the probe in about five
				// seconds instead of the client default of fifteen.
				using (SqlConnection connection = new SqlConnection(ConnectionString("master") + ";Connect Timeout=5"))
					connection.Open();
			}
			catch (SqlException e)
			{
				// Ignoring inside the one-time setup skips every test in the fixture.
				Assert.Ignore("The SQL Server stand-in is not reachable at " + server + ": " + e.Message);
			}

			// The database does not exist yet, so the create script runs from master, and the
			// tables script then runs inside the new database.
			RunScript("CreateStandardDatabase.sql", "master");
			RunScript("CreateStandardTablesAndData.sql", databaseName);

			// As DbConn.SetNetTiersProvider configures it.
			NameValueCollection config = new NameValueCollection();
			config.Add("UseStoredProcedure", "false");
			config.Add("EnableEntityTracking", "false");
			config.Add("EntityCreationalFactoryType", "MeltaRex.NetTiers.Entities.EntityFactory");
			config.Add("EnableMethodAuthorization", "false");
			config.Add("ConnectionString", ConnectionString(databaseName));
			config.Add("ConnectionStringName", "TheOtherConnectionStingKey");
			config.Add("DefaultCommandTimeout ", 0.ToString());
			config.Add("ProviderInvariantName", "System.Data.SqlClient");
			config.Add("Description", databaseName);
			config.Add("Name", databaseName);
			provider = new SqlNetTiersProvider();
			provider.Initialize(databaseName, config);
			// Also loads the provider into DataRepository, so lookups that go through the
			// repository instead of this field reach the same database.
			DataRepository.LoadProvider(provider, true);
		}

		[OneTimeTearDown]
		public void DeleteDatabase()
		{
			// Null when the setup was ignored or stopped before the provider was made.
			if (provider == null)
				return;
			// Pooled connections keep sessions open on the test database, and those sessions would
			// block dropping it.
			SqlConnection.ClearAllPools();
			// Runs from master because a database cannot be dropped over a connection to itself.
			RunScript("DeleteDatabase.sql", "master");
		}

		[Test]
		public void ADocumentInfoRowIsInsertedReadUpdatedAndDeleted()
		{
			DocumentInfoProviderBase documents = provider.DocumentInfoProvider;
			DocumentInfo document = new DocumentInfo();
			document.DocumentTitle = "Minutes";
			document.OriginalFileName = "minutes.docx";
			document.OutputFileName = "minutes.docx";
			document.FileExtension = ".docx";
			document.DocumentSizeBytes = 20480;
			document.DateArchived = new DateTime(2024, 3, 5, 14, 30, 0);
			document.UserIdCreator = 1;
			document.DocumentActive = true;

			Assert.IsTrue(documents.Insert(document));
			// The key is produced by the database on insert and written back to the entity.
			Assert.Greater(document.DocumentId, 0);

			DocumentInfo read = documents.GetByDocumentId(document.DocumentId);
			Assert.AreEqual("Minutes", read.DocumentTitle);
			Assert.AreEqual(20480, read.DocumentSizeBytes);
			Assert.AreEqual(new DateTime(2024, 3, 5, 14, 30, 0), read.DateArchived);
			// DateLastDownloaded was never set, so a column left null must read back as null
			// rather than a default date.
			Assert.IsNull(read.DateLastDownloaded);
			Assert.IsTrue(read.DocumentActive);

			read.DocumentTitle = "Minutes of March";
			read.DocumentActive = false;
			read.UserIdLastDownloaded = 1;
			Assert.IsTrue(documents.Update(read));
			DocumentInfo updated = documents.GetByDocumentId(document.DocumentId);
			Assert.AreEqual("Minutes of March", updated.DocumentTitle);
			Assert.IsFalse(updated.DocumentActive);
			// The cast makes the expected value a boxed short?, because AreEqual compares boxed
			// types and an int 1 would not match.
			Assert.AreEqual((short?)1, updated.UserIdLastDownloaded);

			Assert.IsTrue(documents.Delete(document.DocumentId));
			// A lookup by a key with no row gives null, not an exception.
			Assert.IsNull(documents.GetByDocumentId(document.DocumentId));
		}

		[Test]
		public void SavedViewsDeepLoadedAsTheSavedViewServiceLoadsThemHaveTheirCreator()
		{
			SavedView view = SavedView.CreateSavedView(1, "Mine", null, "<layout/>", null, false, false, false, 1, DateTime.Today);
			Assert.IsTrue(provider.SavedViewProvider.Insert(view));

			// As SavedViewService.GetMySavedViews loads them for View Management, whose grid shows the creator.
			TList<SavedView> views = provider.SavedViewProvider.GetByUserIdCreator(1);
			// ExcludeChildren with only UserInfo listed fills just the creator relation of each
			// view.
			provider.SavedViewProvider.DeepLoad(views, true, DeepLoadType.ExcludeChildren, typeof(UserInfo));

			// Single also fails if the inserted view is missing from the list or appears twice.
			Assert.AreEqual(1, views.Single(v => v.Id == view.Id).UserIdCreatorSource.UserId);
		}

		private static string Setting(string[] settings, string key)
		{
			// First throws when the key is absent; Substring skips "key=", so "port=14330" with
			// key "port" gives "14330".
			return settings.First(line => line.StartsWith(key + "=")).Substring(key.Length + 1);
		}

		private string ConnectionString(string database)
		{
			// Uses SQL Server authentication with the login from the config file, never Windows
			// authentication.
			return "Data Source=" + server + ";Initial Catalog=" + database + ";User ID=" + login + ";Password=" + password;
		}

		/// <summary>
		/// As NewDatabaseView runs a script: its placeholders replaced, one batch per "\r\nGO".
		/// </summary>
		private void RunScript(string name, string database)
		{
			// Scripts carry placeholders; the data folder loses its trailing separator and the
			// trial licence key is blanked.
			string script = File.ReadAllText(Path.Combine(root, "MeltaRex.Desktop.Resources", "src", "SqlCreateDatabase", name))
				.Replace("-DATABASE_DIRECTORY-", Path.GetTempPath().TrimEnd(Path.DirectorySeparatorChar))
				.Replace("-DATABASE_NAME-", databaseName)
				.Replace("-TRIAL_LICENSE_KEY-", string.Empty);
			using (SqlConnection connection = new SqlConnection(ConnectionString(database)))
			{
				connection.Open();
				// GO is a client batch separator, not T-SQL, so each batch is sent on its own;
				// only GO after CRLF splits, and empty pieces such as after a final GO are
				// dropped.
				foreach (string batch in script.Split(new[] { "\r\nGO" }, StringSplitOptions.RemoveEmptyEntries))
					using (SqlCommand command = new SqlCommand(batch, connection))
						command.ExecuteNonQuery();
			}
		}
	}
}
