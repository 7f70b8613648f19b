using System;
using System.Xml.Serialization;
using System.Resources;
using MeltaRex.NetTiers;
using MeltaRex.NetTiers.Entities;

namespace MeltaRex.NetTiers.Entities
{
	/// <summary>
	/// This entity is part of the group-by repository. From here you can create custom
	/// methods that allow you to add or change functionality while keeping your
	/// entities as clean as possible.
	/// </summary>
	[Serializable]
	[System.CLSCompliant(true)]
	public partial class WorkflowTriggerEnum : WorkflowTriggerEnumBase
	{
		#region Constructors

		/// <summary>
		/// 
		/// </summary>
		/// <returns></returns>
		public WorkflowTriggerEnum() : base() {}
		
		#endregion
	}
}
