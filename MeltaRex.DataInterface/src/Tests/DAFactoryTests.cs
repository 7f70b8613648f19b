/*
 * Exercises DAFactory's static connection-string helpers: building a string from separate values,
 * reading one from a data link or XML file, and choosing a database type from a provider name.
 * Each test gets its own folder under the temp path, created in SetUp and deleted with its
 * contents in TearDown, and WriteFile writes the test's connection files there in a chosen
 * encoding.
 */
using System;
using System.IO;
using System.Text;
using MeltaRex.DataInterface.Helpers;
using NUnit.Framework;

namespace MeltaRex.DataInterface.Tests
{
    [TestFixture]
    public class DAFactoryTests
    {
        private string _folder;

        [SetUp]
        public void SetUp()
        {
            // A GUID in the folder name keeps each test's files apart.
            _folder = Path.Combine(Path.GetTempPath(), "DAFactoryTests" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(_folder);
        }

        [TearDown]
        public void TearDown()
        {
            Directory.Delete(_folder, true);
        }

        private string WriteFile(string name, string text, Encoding encoding)
        {
            string path = Path.Combine(_folder, name);
            File.WriteAllText(path, text, encoding);
            return path;
        }

        [Test]
        public void Format_ConnectionString_ChecksItsValuesAndBuildsWindowsOrSqlLogins()
        {
            string message;
            // With an empty server, an empty database and SQL authentication, all three problems
            // are reported together, joined by Environment.NewLine, and the result is an empty
            // string.
            Assert.AreEqual(string.Empty, DAFactory.Format_ConnectionString(EnumDatabaseType.MSSQL, "", null, "", "sql", "", "", out message));
            Assert.AreEqual("Server Name can't be empty." + Environment.NewLine + "Database Name can't be empty." + Environment.NewLine
                + "Must specify User Name and Password for SQL Server Authentication.", message);

            // "windows" and "SQL" given in different letter case both select their mode; Windows
            // authentication uses SSPI and leaves out the user and password.
            Assert.AreEqual("server=SRV; database=Docs; Integrated Security=SSPI;",
                DAFactory.Format_ConnectionString(EnumDatabaseType.MSSQL, "SRV", null, "Docs", "windows", null, null, out message));
            Assert.AreEqual(string.Empty, message);
            Assert.AreEqual("server=SRV; database=Docs; User ID=sa; Password=pwd; persist security info=True;",
                DAFactory.Format_ConnectionString(EnumDatabaseType.MSSQL, "SRV", null, "Docs", "SQL", "sa", "pwd", out message));

            // For ORACLE the values are valid but no string is built; the result is empty and the
            // message says so.
            Assert.AreEqual(string.Empty, DAFactory.Format_ConnectionString(EnumDatabaseType.ORACLE, "SRV", null, "Docs", "SQL", "sa", "pwd", out message));
            Assert.AreEqual("Not Implemented", message);
        }

        [Test]
        public void Get_Connection_String_From_File_ReadsAUdlFile()
        {
            // A data link file as Windows writes it: UTF-16, CR LF line ends.
            string path = WriteFile("conn.udl", "[oledb]\r\n; Everything after this line is an OLE DB initstring\r\n"
                + "Provider=SQLNCLI11.1;Integrated Security=SSPI;Persist Security Info=False;Initial Catalog=Docs;Data Source=SRV\\SQLEXPRESS\r\n",
                Encoding.Unicode);
            EnumDatabaseType typeInFile;
            string message;

            // ORACLE is passed in, but typeInFile comes back as MSSQL, taken from the file's
            // SQLNCLI11.1 provider.
            string connString = DAFactory.Get_Connection_String_From_File(EnumDatabaseType.ORACLE, path, out typeInFile, out message);

            // Data Source maps to server and Initial Catalog to database, Integrated Security=SSPI
            // is kept, and Persist Security Info is not carried over.
            Assert.AreEqual("server=SRV\\SQLEXPRESS; database=Docs; Integrated Security=SSPI;", connString);
            Assert.AreEqual(EnumDatabaseType.MSSQL, typeInFile);
        }

        [Test]
        public void Get_Connection_String_From_File_ReadsTheAttributesOfAnXmlFile()
        {
            string path = WriteFile("conn.xml", "<Connection Provider=\"SQLOLEDB\" ServerName=\"SRV\" DatabaseName=\"Docs\" AuthenticationMode=\"SQL\" UserName=\"sa\" PWD=\"pwd\" />", Encoding.UTF8);
            EnumDatabaseType typeInFile;
            string message;

            // ServerName, DatabaseName, UserName and PWD with AuthenticationMode SQL give the same
            // string that Format_ConnectionString builds from the same values.
            Assert.AreEqual("server=SRV; database=Docs; User ID=sa; Password=pwd; persist security info=True;",
                DAFactory.Get_Connection_String_From_File(EnumDatabaseType.MSSQL, path, out typeInFile, out message));

            // A file that starts with an XML declaration is read the same way.
            string declared = WriteFile("declared.xml", "<?xml version=\"1.0\" encoding=\"utf-8\"?>\r\n<Connection Provider=\"SQLOLEDB\" ServerName=\"SRV\" DatabaseName=\"Docs\" AuthenticationMode=\"SQL\" UserName=\"sa\" PWD=\"pwd\" />", Encoding.UTF8);
            Assert.AreEqual("server=SRV; database=Docs; User ID=sa; Password=pwd; persist security info=True;",
                DAFactory.Get_Connection_String_From_File(EnumDatabaseType.MSSQL, declared, out typeInFile, out message));

            // A file that does not exist gives an empty string and a message rather than an
            // exception.
            Assert.AreEqual(string.Empty, DAFactory.Get_Connection_String_From_File(EnumDatabaseType.MSSQL, Path.Combine(_folder, "none.udl"), out typeInFile, out message));
            Assert.AreEqual("Read connection file failed.", message);
        }

        [Test]
        public void Match_Database_Type_From_Provider_Name_MatchesTheStartOfTheName()
        {
            // The match ignores letter case, since "sqlncli11" is lower case, and needs only the
            // start of the provider name.
            Assert.AreEqual(EnumDatabaseType.MSSQL, DAFactory.Match_Database_Type_From_Provider_Name("sqlncli11"));
            Assert.AreEqual(EnumDatabaseType.MYSQL, DAFactory.Match_Database_Type_From_Provider_Name("MySQL ODBC 8.0"));
            Assert.AreEqual(EnumDatabaseType.ORACLE, DAFactory.Match_Database_Type_From_Provider_Name("OraOLEDB.Oracle.1"));
            Assert.AreEqual(EnumDatabaseType.CustomDB03, DAFactory.Match_Database_Type_From_Provider_Name("CustomDB03"));
            // A name that matches no known prefix comes back as MSSQL.
            Assert.AreEqual(EnumDatabaseType.MSSQL, DAFactory.Match_Database_Type_From_Provider_Name("Npgsql"));
        }
    }
}
