using System;
using System.Data.SqlClient;
using MeltaRex.NetTiers.Entities;

namespace MeltaRex.NetTiers.Data.Bases
{	
	///<summary>
	/// This class is used to represent a SQL query with conditional WHERE clause.
	///</summary>
	[CLSCompliant(true)]
	public class BulkEmailProfileParameterBuilder : ParameterizedSqlFilterBuilder<BulkEmailProfileColumn>
	{
		#region Constructors

		///<summary>
		/// Public Constructor
		///</summary>
		public BulkEmailProfileParameterBuilder() : base() { }
		
		///<summary>
		/// Public Constructor
		///</summary>
		public BulkEmailProfileParameterBuilder(bool ignoreCase) : base(ignoreCase) { }

		///<summary>
		/// Public Constructor
		///</summary>
		public BulkEmailProfileParameterBuilder(bool ignoreCase, bool useAnd) : base(ignoreCase, useAnd) { }
		#endregion Constructors
		
	}
}
