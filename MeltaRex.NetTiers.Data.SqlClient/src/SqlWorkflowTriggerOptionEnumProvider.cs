#region Using directives

using System;
using System.ComponentModel;

using MeltaRex.NetTiers;

using MeltaRex.NetTiers.Data;
#endregion

namespace MeltaRex.NetTiers.Data.SqlClient
{
	/// <summary>
	/// Provides insight to an underlying data storage location, providing ways to execute queries
	/// against the enumeration type boundary based on the <code>SqlWorkflowTriggerOptionEnum</code> enumeration.
	/// </summary>
	[DataObject]
	[CLSCompliant(true)]
	public class SqlWorkflowTriggerOptionEnumProvider : SqlWorkflowTriggerOptionEnumProviderBase
	{
	
		#region Constructors
		
		/// <summary>
		/// Creates a new <see cref="SqlWorkflowTriggerOptionEnumProvider"/> instance
		/// that creates connections based on the supplied connectionString and providerInvariantName.
		/// </summary>
		/// <param name="connectionString">A connection string.</param>
		/// <param name="useStoredProcedure">If true, assumes StoredProcedures are present to support the provider, otherwise is false
		/// and the provider will use <see cref="SqlTransactionManager" /> to access the database using SqlCommands.
		/// </param>
		/// <param name="providerInvariantName">The .NET Framework data provider.</param>
		public SqlWorkflowTriggerOptionEnumProvider(string connectionString, bool useStoredProcedure, string providerInvariantName) : base(connectionString, useStoredProcedure, providerInvariantName)
		{
		}
		#endregion
	} // end class
} // end namespace
