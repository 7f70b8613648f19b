#region Using Directives
using System;
using System.Data.SqlTypes;
using System.Data.SqlClient;
using System.ComponentModel;

using MeltaRex.NetTiers;
using MeltaRex.NetTiers.Data;
using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Data.SqlClient;

using Microsoft.Practices.EnterpriseLibrary.Data;
#endregion

namespace MeltaRex.NetTiers.Data.SqlClient
{
	/// <summary>
	/// This class is the concrete sql client data access logic provider instance that derives from <see cref="SqlUserInfoProviderBase"/> 
	/// and you can customize the behavior by overriding methods.
	/// </summary>
	[DataObject, CLSCompliant(true)]
	public class SqlUserInfoProvider : SqlUserInfoProviderBase
	{
		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="SqlUserInfoProvider"/> class.
		/// </summary>
		/// <param name="connectionString">The connection string.</param>
		/// <param name="useStoredProcedure">if set to <c>true</c> [use stored procedure].</param>
		/// <param name="providerInvariantName">Name of the provider invariant.</param>
	    public SqlUserInfoProvider(string connectionString, bool useStoredProcedure, string providerInvariantName) : base(connectionString, useStoredProcedure, providerInvariantName)
		{
		}

		#endregion
	}
}
