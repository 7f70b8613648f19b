// Stand-in for Microsoft Enterprise Library's Data Access block: SqlDatabase, a Database on Microsoft SQL
// Server through System.Data.SqlClient.
using System.Data.Common;
using System.Data.SqlClient;

namespace Microsoft.Practices.EnterpriseLibrary.Data.Sql
{
	/// <summary>A <see cref="Database"/> on SQL Server.</summary>
	public class SqlDatabase : Database
	{
		public SqlDatabase(string connectionString)
			: base(connectionString, SqlClientFactory.Instance)
		{
		}

		protected override void DeriveParameters(DbCommand discoveryCommand)
		{
			SqlCommandBuilder.DeriveParameters((SqlCommand)discoveryCommand);
		}
	}
}
