using System;
using System.Data.SqlTypes;
using System.Data.SqlClient;
using System.Xml.Serialization;

using MeltaRex.NetTiers;
using MeltaRex.NetTiers.Entities;

namespace MeltaRex.NetTiers.Entities
{
	///<summary>
	/// The base class for all <see cref="WorkflowActionOrdering"/> entity objects in the object model.
	///</summary>
	[Serializable, CLSCompliant(true)]
	public partial class WorkflowActionOrdering : WorkflowActionOrderingBase
	{
		#region Constructors

		///<summary>
		/// Initializes a new instance of the <see cref="WorkflowActionOrdering"/> class.
		///</summary>
		public WorkflowActionOrdering()
		{}
		
		///<summary>
		/// Initializes a new instance of the <see cref="WorkflowActionOrdering"/> class.
		///</summary>
		public WorkflowActionOrdering(
			System.Int16 _workflowActionId, 
			System.Int16 _ordering)
		{
			// Goes through the base property setters, so change events fire during construction.
			this.WorkflowActionId = _workflowActionId; 
			this.Ordering = _ordering; 
		}
		#endregion Constructors
	}
	
}
