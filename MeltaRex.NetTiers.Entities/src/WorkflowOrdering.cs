using System;
using System.Xml.Serialization;

namespace MeltaRex.NetTiers.Entities
{
	///<summary>
	/// An object representation of the 'Workflow_Ordering' table. [No description found]
	///</summary>
	[Serializable]
	[CLSCompliant(true)]
	public class WorkflowOrdering : WorkflowOrderingBase
	{
		#region Constructors

		/// <summary>
		/// Holds custom members for Workflow_Ordering; the generated logic is in
		/// WorkflowOrderingBase.
		/// </summary>
		public WorkflowOrdering() : base() {}

		#endregion
	}
	
}
