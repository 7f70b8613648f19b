namespace MeltaRex.NetTiers.Data.SqlClient
{
	/// <summary>
	/// This class is the Custom Data Access component for the Workflow_trigger_enum_x_trigger_option_enum table.
	/// </summary>
	[System.ComponentModel.DataObject]
	[System.CLSCompliant(true)]
	public class SqlWorkflowTriggerEnumXtriggerOptionEnumProvider : SqlWorkflowTriggerEnumXtriggerOptionEnumProviderBase
	{
		/// <summary>
		/// Passes all three settings through unchanged to the generated base class, which does the
		/// actual data access for this table.
		/// </summary>
		public SqlWorkflowTriggerEnumXtriggerOptionEnumProvider(string connectionString, bool useStoredProcedure, string providerInvariantName)
			: base(connectionString, useStoredProcedure, providerInvariantName)
		{
		}
	}
}
