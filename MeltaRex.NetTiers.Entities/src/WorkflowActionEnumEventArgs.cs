#region Using Directives
using MeltaRex.NetTiers.Entities;
#endregion
namespace MeltaRex.NetTiers.Entities
{
	/// <summary>
	/// Provides data for the WorkflowActionEnum event.
	/// </summary>
	public delegate void WorkflowActionEnumEventHandler(object sender, WorkflowActionEnumEventArgs e);
} // namespace
