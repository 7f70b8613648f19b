namespace MeltaRex.NetTiers.Data.SqlClient
{
	#region Using Directives
	using System;
	using System.ComponentModel;
	using System.Data.SqlClient;

	using MeltaRex.NetTiers.Data;
	using MeltaRex.NetTiers.Data.SqlClient;

	using MeltaRex.NetTiers.Entities;

	using Microsoft.Practices.EnterpriseLibrary.Data;
	#endregion

	/// <summary>
	/// This class is the Data Access Logic Component (DAL) for the 'UserViewAccessToDocumentInfo' table that accesses the database using
	/// SqlClient and an optional stored procedure to perform some of the queries.
	/// </summary>
	[DataObject]
	[CLSCompliant(true)]
	public class SqlUserViewAccessToDocumentInfoProvider : SqlUserViewAccessToDocumentInfoProviderBase
	{
    	/// <summary>
		/// Initializes a new instance of the SqlUserViewAccessToDocumentInfoProvider  class.
		/// </summary>
        public SqlUserViewAccessToDocumentInfoProvider(string connectionString, bool useStoredProcedure, string providerInvariantName) : base (connectionString, useStoredProcedure, providerInvariantName)
		{
		}
		#region Custom Methods
		#endregion
	}
}
