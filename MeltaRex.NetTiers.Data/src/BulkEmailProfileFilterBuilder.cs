using System;
using System.Data.SqlClient;
using MeltaRex.NetTiers.Entities;

namespace MeltaRex.NetTiers.Data.Bases
{	
	///<summary>
	/// This class is used to build a paramterized filter query against the 'BulkEmailProfile' table.
	///</summary>
	[CLSCompliant(true)]
	public class BulkEmailProfileFilterBuilder : SqlFilterBuilder<BulkEmailProfileColumn>
	{
		#region Constructors

		///<summary>
		/// Public Constructor
		///</summary>
		public BulkEmailProfileFilterBuilder() : base() { }
		
		///<summary>
		/// Public Constructor
		///</summary>
		public BulkEmailProfileFilterBuilder(bool ignoreCase) : base(ignoreCase) { }

		///<summary>
		/// Public Constructor
		///</summary>
		public BulkEmailProfileFilterBuilder(bool ignoreCase, bool useAnd) : base(ignoreCase, useAnd) { }

		#endregion Constructors
		
	}
}
