namespace MeltaRex.NetTiers.Data.SqlClient
{
	#region Using Directives

	using System;
	using System.ComponentModel;
	using System.Data.Common;
	using System.Configuration; // configuration files
	using System.Xml; // xml files
	using System.Text; // StringBuilder class
	using System.Diagnostics; // for Debug

	using Microsoft.Practices.EnterpriseLibrary.Data;

	#endregion

	/// <summary>
	/// This class is the Sql implementation of the SqlWorkflowTriggerXactionProviderBase.
	/// </summary>	
	[DataObject]
	[CLSCompliant(true)]
	public class SqlWorkflowTriggerXactionProvider : SqlWorkflowTriggerXactionProviderBase
	{
	
		/// <summary>
		/// Initializes a new instance of the <see cref="SqlWorkflowTriggerXactionProvider"/> class.
		/// </summary>
		public SqlWorkflowTriggerXactionProvider(string connectionString, bool useStoredProcedure, string providerInvariantName)
			: base(connectionString, useStoredProcedure, providerInvariantName)
		{}
		
	} // end class
} // end namespace
