/*
 * Checks the connection strings that ConnectionStringHelper.GetConnectionString builds for SQL
 * Server and Windows logins, and that all missing values are gathered into one ZendaRexException.
 */
using NUnit.Framework;
using ZendaRex.Helper.Database;
using ZendaRex.Helper.ExceptionHandling;

namespace ZendaRex.Helper.Tests
{
    [TestFixture]
    public class ConnectionStringHelperTests
    {
        [Test]
        public void SqlAndWindowsLogins()
        {
            var sql = ConnectionStringHelper.GetConnectionString("srv", "docs", "sql", "sa", "secret");
            // The first call passes "sql" and the other test passes "SQL", so the login type is
            // expected to match in any case; the Windows login leaves out user and password.
            var windows = ConnectionStringHelper.GetConnectionString("srv", "docs", "Windows", "", "");

            Assert.AreEqual("server=srv; database=docs; User ID=sa; Password=secret; persist security info=True; Asynchronous Processing=true;", sql);
            Assert.AreEqual("server=srv; database=docs; Integrated Security=SSPI; Asynchronous Processing=true;", windows);
        }

        /// <summary>
        /// Every missing value is reported, one a line.
        /// </summary>
        [Test]
        public void MissingValuesAreAllReported()
        {
            var exception = Assert.Throws<ZendaRexException>(() => ConnectionStringHelper.GetConnectionString("", "", "SQL", "", ""));

            // Splitting on Environment.NewLine also checks the order of the messages: server, then
            // database, then the credentials.
            Assert.AreEqual(new[] { "Server Name can't be empty.", "Database Name can't be empty.", "Must specify User Name and Password for SQL Server Authentication." },
                exception.Message.Split(new[] { System.Environment.NewLine }, System.StringSplitOptions.None));
        }
    }
}
