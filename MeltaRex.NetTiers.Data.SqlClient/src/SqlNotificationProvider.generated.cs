#region Using Directives
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.ComponentModel;
using System.Data.Common;
using MeltaRex.NetTiers.Data;
#endregion

namespace MeltaRex.NetTiers.Data.SqlClient
{
	///<summary>
	/// This class is the provider that should be used against a SQL database (compatible with SQL Server 2000)
	/// inherits from SqlNotificationProviderBase
	///</summary>
	[DataObject]
	[System.CLSCompliant(true)]
	public class SqlNotificationProvider : SqlNotificationProviderBase
	{
		#region Constructor
		/// <summary>
		/// Creates a new <see cref="SqlNotificationProvider"/> instance.
		/// </summary>
		/// <param name="connectionString">The connection string.</param>
		/// <param name="useStoredProcedure">if set to <c>true</c> database interactions are encapsulated with stored procedures; otherwise.</param>
		/// <param name="providerInvariantName">Name of the provider invariant.</param>
		public SqlNotificationProvider(string connectionString, bool useStoredProcedure, string providerInvariantName)
		: base(connectionString, useStoredProcedure, providerInvariantName)
		{
		}
		#endregion Constructor		
	} // end class		
} // end namespace
