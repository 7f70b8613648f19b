#region Using Directives
using MeltaRex.NetTiers.Entities;
#endregion
namespace MeltaRex.NetTiers.Entities
{
	/// <summary>
	/// Provides data for the WorkflowActionEnumXactionOptionEnum event.
	/// </summary>
	public delegate void WorkflowActionEnumXactionOptionEnumEventHandler(object sender, WorkflowActionEnumXactionOptionEnumEventArgs e);
} // namespace
