#region Using Directives
using System;
using System.Data.SqlClient;

using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Data;
using MeltaRex.NetTiers.Data.Bases;
using Microsoft.Practices.EnterpriseLibrary.Data;
#endregion

namespace MeltaRex.NetTiers.Data.Bases
{
	#region WorkflowSortBuilder
	
	/// <summary>
	/// Class that derives from SqlSortBuilder to build
	///  <see cref="String"/> clause for Sorting.
	/// </summary>
	[CLSCompliant(true)]
	public class WorkflowSortBuilder : SqlSortBuilder<WorkflowColumn>
	{		
		#region Constructors
	
		/// <summary>
		/// Initializes a new instance of the <c>WorkflowSortBuilder</c> class.
		/// </summary>
		public WorkflowSortBuilder() : base()
		{
		}
		
		#endregion
	
	} // end class WorkflowSortBuilder
	
	#endregion

} // end namespace
