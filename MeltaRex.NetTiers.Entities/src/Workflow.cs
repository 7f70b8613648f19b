#region Using Directives
using System;
using System.ComponentModel.DataAnnotations;
#endregion

namespace MeltaRex.NetTiers.Entities
{
	///<summary>
	/// An object representation of the 'Workflow' table. [No description found in the database]
	///</summary>
	[Serializable] 
	[System.CLSCompliant(true)]	
	public class Workflow : WorkflowBase
	{
		#region Constructors	
		///<summary>
		/// Initializes a new instance of the <see cref="Workflow"/> class.
		///</summary>
		public Workflow()
		{
		}		
		#endregion Constructors
		
#region Data Properties

		///<summary>
		/// Old Id: 
		///</summary> 
		public short OldId { get; set; }
#endregion
	}
}
