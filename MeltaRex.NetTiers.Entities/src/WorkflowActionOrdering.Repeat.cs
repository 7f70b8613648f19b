#region Using directives

using System;
using System.Xml.Serialization;



#endregion

namespace MeltaRex.NetTiers.Entities
{
	/// <summary>
	/// The entity class for workflow action ordering.
	/// </summary>
	/// <seealso cref="WorkflowActionOrderingBase"/>
	[Serializable, CLSCompliant(true)]
	public partial class WorkflowActionOrdering : WorkflowActionOrderingBase
	{
		#region Constructors

		/// <summary>
		/// Initializes an empty instance.
		/// </summary>
		public WorkflowActionOrdering() : base() {}
		#endregion Constructors
	}
}
