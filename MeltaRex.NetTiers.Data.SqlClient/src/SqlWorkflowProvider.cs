using System;
using System.ComponentModel;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.Common;
using MeltaRex.NetTiers.Entities;
using Microsoft.Practices.EnterpriseLibrary.Data.Sql;

namespace MeltaRex.NetTiers.Data.SqlClient
{	
	///<summary>
	/// This class is the Data Access Logic Component for the Workflow business entity.
	///</summary>
    [CLSCompliant(true)]
    [DataObjectAttribute(true)]
	public class SqlWorkflowProvider : SqlWorkflowProviderBase
	{		
			
		#region Constructors
		
		/// <summary>
		/// Creates a new <see cref="SqlWorkflowProvider"/> instance.	
		/// </summary>
		public SqlWorkflowProvider(string connectionString, bool useStoredProcedure, string providerInvariantName)
			: base(connectionString, useStoredProcedure, providerInvariantName)
		{
		}
		#endregion Constructors
		
	}
	
}
