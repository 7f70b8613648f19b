#region Using Directives

using System;

#endregion

namespace MeltaRex.NetTiers.Entities
{
	/// <summary>
	/// 	Strongly Typed <see cref="WorkflowActionEnum"/> class.
	/// </summary>
	[Serializable]
	[CLSCompliant(true)]
	public class WorkflowActionEnum : WorkflowActionEnumBase
    {
		#region Standard Constructors
 		///<Summary>
		///		Default Constructor.		
 		///</Summary>
		public WorkflowActionEnum() : base()
		{
		}
		#endregion
	}//end class
}//end namespace MeltaRex.NetTiers.Entities
