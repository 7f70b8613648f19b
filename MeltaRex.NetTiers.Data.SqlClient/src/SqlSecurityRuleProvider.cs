using System;
using System.ComponentModel;
using System.Data.Common;
using System.Data.SqlClient;
using Microsoft.Practices.EnterpriseLibrary.Data.Sql;

using MeltaRex.NetTiers.Data;
using MeltaRex.NetTiers.Data.Bases;
using MeltaRex.NetTiers.Entities;

namespace MeltaRex.NetTiers.Data.SqlClient
{
	/// <summary>
	/// This class is the Sql implementation of the generated DataProvider flavor. 
	/// </summary>
	[DataObject,CLSCompliant(true)]
	public class SqlSecurityRuleProvider : SqlSecurityRuleProviderBase
	{
		#region Constructors
		
		/// <summary>
		/// Creates a new <see cref="SqlSecurityRuleProvider"/> class.
		/// </summary>
		public SqlSecurityRuleProvider(string connectionString, bool useStoredProcedure, string providerInvariantName)
		 : base(connectionString, useStoredProcedure, providerInvariantName)
		{
		}
		#endregion
	}
}
