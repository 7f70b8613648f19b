#region Using Directives

using System;
using System.Data.SqlClient;
using System.ComponentModel;

using NetTiers = MeltaRex.NetTiers;
using MeltaRex.NetTiers;
using MeltaRex.NetTiers.Data;
using MeltaRex.NetTiers.Entities;

#endregion

namespace MeltaRex.NetTiers.Data.SqlClient
{
	///<summary>
	/// This class is the SQL implementation of the data access logic interface for the <see cref="DocumentPropertyTypeAutoId"/> entity.
	///</summary>
	[DataObject, CLSCompliant(true)]
	public class SqlDocumentPropertyTypeAutoIdProvider : SqlDocumentPropertyTypeAutoIdProviderBase
	{
		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="SqlDocumentPropertyTypeAutoIdProvider"/> class.
		/// </summary>
		/// <param name="connectionString">The connection string to access the data source.</param>
		/// <param name="useStoredProcedure">if set to <c>true</c> [use stored procedure].</param>
		/// <param name="providerInvariantName">Name of the provider invariant.</param>
		public SqlDocumentPropertyTypeAutoIdProvider(string connectionString, bool useStoredProcedure, string providerInvariantName) : base(connectionString, useStoredProcedure, providerInvariantName){}

		#endregion
	}
}
