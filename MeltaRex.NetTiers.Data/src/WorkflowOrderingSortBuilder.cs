using System;

#region NetTiers
using MeltaRex.NetTiers.Entities;
#endregion

namespace MeltaRex.NetTiers.Data.Bases
{	
	///<summary>
	///  A Sql sort builder. 
	///  It is useful for defining a strongly typed sort clause.
	///</summary>	
	[CLSCompliant(true)]
	public class WorkflowOrderingSortBuilder : SqlSortBuilder<WorkflowOrderingColumn>
	{
		#region Constructors
		
		/// <summary>
		/// Initializes a new instance of the WorkflowOrderingSortBuilder class.
		/// </summary>
		public WorkflowOrderingSortBuilder():base(){}
		
		#endregion Constructors

	} // end class
} // end namespace
