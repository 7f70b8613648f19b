using System;
using MeltaRex.NetTiers.Entities;

namespace MeltaRex.NetTiers.Data.Bases
{
	/// <summary>
	///	This class will be removed in future versions
	/// </summary>
	[CLSCompliant(true)]
	public class SearchSortBuilder : SqlSortBuilder<SearchColumn>
	{		
		#region Constructors
		
		/// <summary>
		///	This class will be removed in future versions
		/// </summary>
		public SearchSortBuilder() : base() { }

		#endregion		
	}
}
