namespace MeltaRex.NetTiers.Data.SqlClient
{
	#region Using Directives

	using System;
	using System.Data.SqlClient;
    using Microsoft.Practices.EnterpriseLibrary.Data;
	using System.ComponentModel;

	using MeltaRex.NetTiers.Data;
	using MeltaRex.NetTiers;
	using MeltaRex.NetTiers.Entities;
	
	#endregion

	/// <summary>
	/// This class is the SqlClient implementation of the WorkflowActionEnumXactionOptionEnum provider.
	/// All of its work is done by <see cref="SqlWorkflowActionEnumXactionOptionEnumProviderBase"/>.
	/// </summary>
	[CLSCompliant(true)]
	[DataObject]
	public class SqlWorkflowActionEnumXactionOptionEnumProvider : SqlWorkflowActionEnumXactionOptionEnumProviderBase
	{
        /// <summary>
        /// Passes all three arguments unchanged to the base provider; useStoredProcedure picks
        /// stored procedures over dynamic queries, and providerInvariantName names the ADO.NET
        /// provider used to open connectionString.
        /// </summary>
        public SqlWorkflowActionEnumXactionOptionEnumProvider(string connectionString, bool useStoredProcedure, string providerInvariantName) : base(connectionString, useStoredProcedure, providerInvariantName)
		{
		}
	}
}
