#region Using Directives


using MeltaRex.NetTiers.Entities;
#endregion

namespace MeltaRex.NetTiers.Entities
{
	/// <summary>
	///	This class represents the delegate that handles events raised by the <see cref="WorkflowLastProcesed"/> class.
	/// </summary>
	public delegate void WorkflowLastProcesedEventHandler(object sender, WorkflowLastProcesedEventArgs e);
}
