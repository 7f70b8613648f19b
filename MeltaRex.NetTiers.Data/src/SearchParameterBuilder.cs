using System;
using MeltaRex.NetTiers.Entities;

namespace MeltaRex.NetTiers.Data.Bases
{
	/// <summary>	
	///	This class will be removed in future versions
	///</summary>

	[CLSCompliant(true)]
	public class SearchParameterBuilder : ParameterizedSqlFilterBuilder<SearchColumn>
	{
		#region Constructors
		
		/// <summary>
		///	This class will be removed in future versions
		/// </summary>
		public SearchParameterBuilder() : base() { }
		
		/// <summary>
		///	This class will be removed in future versions
		/// </summary>
		public SearchParameterBuilder(bool ignoreCase) : base(ignoreCase) { }
		
		/// <summary>
		///	This class will be removed in future versions
		/// </summary>
		public SearchParameterBuilder(bool ignoreCase, bool useAnd) : base(ignoreCase, useAnd) { }
		
		#endregion
	}
}
