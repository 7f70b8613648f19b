#region using directives

using System;
using System.ComponentModel;
using Microsoft.Practices.EnterpriseLibrary.Data;
using MeltaRex.NetTiers.Data;
using MeltaRex.NetTiers.Entities;
#endregion

namespace MeltaRex.NetTiers.Data.SqlClient
{
	/// <summary>
	/// This class is the data access class for the DocumentPropertyValueXUserGroup table in SQL Server database.
	/// </summary>
	[DataObject, CLSCompliant(true)]
	public class SqlDocumentPropertyValueXuserGroupProvider : SqlDocumentPropertyValueXuserGroupProviderBase
	{
		#region Constructors
		/// <summary>
		/// Initializes a new instance of the <see cref="SqlDocumentPropertyValueXuserGroupProvider"/> class.
		/// </summary>
		/// <param name="connectionString"></param>
		/// <param name="useStoredProcedure"></param>
		/// <param name="providerInvariantName"></param>
		public SqlDocumentPropertyValueXuserGroupProvider(string connectionString, bool useStoredProcedure, string providerInvariantName) : base (connectionString, useStoredProcedure, providerInvariantName)
		{
		}
		#endregion

	}
}
