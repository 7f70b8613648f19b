using System;
using MeltaRex.NetTiers.Entities;

namespace MeltaRex.NetTiers.Data.Bases
{
	/// <summary>	
	///	This class will be removed in future versions
	///</summary>	
	[CLSCompliant(true)]
	public class SearchFilterBuilder : SqlFilterBuilder<SearchColumn>
	{
		#region Constructors
		
		/// <summary>
		///	This class will be removed in future versions
		/// </summary>
		public SearchFilterBuilder() : base() { }
		
		/// <summary>
		///	This class will be removed in future versions
		/// </summary>
		public SearchFilterBuilder(bool ignoreCase) : base(ignoreCase) { }
		
		/// <summary>
		///	This class will be removed in future versions
		/// </summary>
		public SearchFilterBuilder(bool ignoreCase, bool useAnd) : base(ignoreCase, useAnd) { }
		
		#endregion
	}
}
