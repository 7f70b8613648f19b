using System;
using System.ComponentModel;
using System.Data.Common;
using System.Data.SqlClient;
using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Data;
using MeltaRex.NetTiers.Data.Bases;

namespace MeltaRex.NetTiers.Data.SqlClient
{
	#region SqlSecurityAccessObjectTypeProvider Class
	/// <summary>
	/// This class is the SQL Server implementation of the Entity Provider.
	/// </summary>
	[CLSCompliant(true)]
	[DataObject]
	public class SqlSecurityAccessObjectTypeProvider : SqlSecurityAccessObjectTypeProviderBase
	{
		#region Constructors
		/// <summary>
		/// Initializes a new instance of the <see cref="SqlSecurityAccessObjectTypeProvider"/> class.
		/// </summary>
		/// <param name="connectionString">The connection string.</param>
		/// <param name="useStoredProcedure">if set to <c>true</c> [use stored procedure].</param>
		/// <param name="providerInvariantName">Name of the provider invariant.</param>
		public SqlSecurityAccessObjectTypeProvider(string connectionString, bool useStoredProcedure, string providerInvariantName)
            : base(connectionString, useStoredProcedure, providerInvariantName)
        { }		
		#endregion
	}
    #endregion
}
