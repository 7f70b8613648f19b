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
	#region WorkflowFilterBuilder
	
	/// <summary>
	/// Class that derives from the SqlFilterBuilder class which
	///  is used to build <see cref="String"/> clause for Filtering
	/// </summary>
	[CLSCompliant(true)]
	public class WorkflowFilterBuilder : SqlFilterBuilder<WorkflowColumn>
	{
		#region Constructors
	
		/// <summary>
		/// Initializes a new instance of the <c>WorkflowFilterBuilder</c> class.
		/// </summary>
		public WorkflowFilterBuilder() : base()
		{
		}

		/// <summary>
		/// Initializes a new instance of the <c>WorkflowFilterBuilder</c> class.
		/// </summary>
		/// <param name="ignoreCase">Specifies if the instanced filter will be case sensitive or not.</param>
		public WorkflowFilterBuilder(bool ignoreCase) : base(ignoreCase)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <c>WorkflowFilterBuilder</c> class.
		/// </summary>
		/// <param name="ignoreCase">Specifies if the instanced filter will be case sensitive or not.</param>
		/// <param name="useAnd">Indicates if this SQL instance should default to AND or OR operations between members.</param>
		public WorkflowFilterBuilder(bool ignoreCase, bool useAnd) : base(ignoreCase, useAnd)
		{
		}
		
		#endregion
	} // end class WorkflowFilterBuilder
	
	#endregion
} // end namespace
