using System;

using MeltaRex.NetTiers.Entities;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace MeltaRex.NetTiers.Data.SqlClient
{
	#region SqlDocumentDataProvider
	
	/// <summary>
	/// SQL Server implementation of IDocumentDataProvider
	/// </summary>
	/// <remarks>
	/// Data Logic Tier.
	/// This class groups data access methods commonly used in the management of
	/// Documents.
	/// </remarks>
	[CLSCompliant(true)]
	[System.ComponentModel.DataObject]
	public class SqlDocumentDataProvider: SqlDocumentDataProviderBase
	{
		#region Constructors
		#region SqlDocumentDataProvider
		/// <summary>
		/// Initializes a new instance of the <see cref="SqlDocumentDataProvider"/> class.
		/// </summary>
		/// <param name="connectionString">The connectionString.</param>
		/// <param name="useStoredProcedure">if set to <c>true</c> stored procedures are used.</param>
		/// <param name="providerInvariantName">Name of the provider invariant.</param>
		public SqlDocumentDataProvider(string connectionString, bool useStoredProcedure, string providerInvariantName) : base(connectionString, useStoredProcedure, providerInvariantName)
		{
		}
		#endregion
		#endregion
	}
	#endregion
}
