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
	#region WorkflowParameterBuilder
	
	/// <summary>
	/// Class that derives from the ParameterizedSqlFilterBuilder class which
	///  is used to build parameterized <see cref="string"/> clause for Filtering
	/// </summary>
	[CLSCompliant(true)]
	public class WorkflowParameterBuilder : ParameterizedSqlFilterBuilder<WorkflowColumn>
	{
		#region Constructors
	
		/// <summary>
		/// Initializes a new instance of the <c>WorkflowParameterBuilder</c> class.
		/// </summary>
		public WorkflowParameterBuilder() : base()
		{
		}

		/// <summary>
		/// Initializes a new instance of the <c>WorkflowParameterBuilder</c> class.
		/// </summary>
		/// <param name="ignoreCase">Specifies if the instanced filter will be case sensitive or not.</param>
		public WorkflowParameterBuilder(bool ignoreCase) : base(ignoreCase)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <c>WorkflowParameterBuilder</c> class.
		/// </summary>
		/// <param name="ignoreCase">Specifies if the instanced filter will be case sensitive or not.</param>
		/// <param name="useAnd">Indicates if this SQL instance should default to AND or OR operations between members.</param>
		public WorkflowParameterBuilder(bool ignoreCase, bool useAnd) : base(ignoreCase, useAnd)
		{
		}
		
		#endregion

	} // end class WorkflowParameterBuilder
	
	#endregion
} // end namespace
