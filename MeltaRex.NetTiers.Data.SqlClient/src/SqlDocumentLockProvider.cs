using System;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Data.Common;
using MeltaRex.NetTiers.Data;

namespace MeltaRex.NetTiers.Data.SqlClient
{
	/// <summary>
	/// This class is the datasource for DocumentLock.
	/// </summary>
	[DataObject]
	[CLSCompliant(true)]
	public class SqlDocumentLockProvider : SqlDocumentLockProviderBase
	{
		/// <summary>
		/// Constructs a new DocumentLockProvider instance.
		/// </summary>
		/// <param name="connectionString">The connection string to be used by this instance.</param>
		/// <param name="useStoredProcedure">True if the provider should use stored procedures.</param>
		/// <param name="providerInvariantName">The database provider invariant name.</param>
		public SqlDocumentLockProvider(string connectionString, bool useStoredProcedure, string providerInvariantName)
		: base(connectionString, useStoredProcedure, providerInvariantName)
		{
		}
	} // End Class

} // End Namespace
