using System.Data.Common;
using System.Xml.Serialization;
using MeltaRex.NetTiers.Entities; // EnumTextValue

namespace MeltaRex.NetTiers.Entities
{
	#region Custom Event Delegates

	/// <summary>
	/// Represents the method that will handle an event.
	/// </summary>
	public delegate void WorkflowLastProcesedEventHandler(object sender, WorkflowLastProcesedEventArgs e);

	#endregion
}
