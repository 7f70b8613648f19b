using System;
using System.Data.SqlClient;
using MeltaRex.NetTiers;
using MeltaRex.NetTiers.Data;
using MeltaRex.NetTiers.Data.SqlClient;

namespace MeltaRex.NetTiers.Data.SqlClient
{
	/// <summary>
	/// This class implements the <see cref="SavedViewProviderBase"/> class
	/// for the NetTiers provider using Microsoft SQL Server T-SQL language.
	/// </summary>
	[System.ComponentModel.DataObject]
	[System.CLSCompliant(true)]
	public class SqlSavedViewProvider : SqlSavedViewProviderBase
	{		
		#region Constructors
		/// <summary>
		/// Initializes a new instance of the <see cref="SqlSavedViewProvider"/> class. 
		/// </summary>
		/// <param name="connectionString">Database connection string.</param>
		/// <param name="useStoredProcedure">Specifies whether it uses stored procedures or generated inline SQL queries.</param>
		/// <param name="providerInvariantName">Name of the provider invariant.</param>
		public SqlSavedViewProvider(string connectionString, bool useStoredProcedure, string providerInvariantName) : base(connectionString, useStoredProcedure, providerInvariantName) {}
		#endregion
	}
}
