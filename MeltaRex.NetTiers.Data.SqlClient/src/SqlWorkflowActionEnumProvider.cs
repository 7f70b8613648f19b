using System;
using System.Data.SqlClient;
	
using MeltaRex.NetTiers.Data;
using MeltaRex.NetTiers.Data.Bases;
using MeltaRex.NetTiers.Entities;
using Microsoft.Practices.EnterpriseLibrary.Data;
#region Using Directives
#endregion Using Directives

namespace MeltaRex.NetTiers.Data.SqlClient
{
	/// <summary>
	/// This class is the Sql Server implementation of the WorkflowActionEnumProviderBase which
	/// itself is an abstract class based on the base NetTiersProvider.
	/// </summary>
	[System.ComponentModel.DataObject]
	[CLSCompliant(true)]
	public class SqlWorkflowActionEnumProvider : SqlWorkflowActionEnumProviderBase
	{	
		#region Constructors
		
		/// <summary>
		/// Creates a new <see cref="SqlWorkflowActionEnumProvider"/> instance.
		/// </summary>
		public SqlWorkflowActionEnumProvider(string connectionString, bool useStoredProcedure, string providerInvariantName)
			: base(connectionString, useStoredProcedure, providerInvariantName)
		{
		}


		#endregion
	}
}
