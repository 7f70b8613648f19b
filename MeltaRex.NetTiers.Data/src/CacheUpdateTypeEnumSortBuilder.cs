#region Using Directives
using System;

using MeltaRex.NetTiers;

using MeltaRex.NetTiers.Data;
using MeltaRex.NetTiers.Entities;
#endregion

namespace MeltaRex.NetTiers.Data.Bases
{	
	/// <summary>
	/// This class is used to create IPredicateExpression sorting operands for the 'CacheUpdateTypeEnum' table.
	/// You can derive from this class, then encapsulate more complex query logic.
	/// </summary>
	[CLSCompliant(true)]
	public class CacheUpdateTypeEnumSortBuilder : SqlSortBuilder<CacheUpdateTypeEnumColumn>
	{
		#region Constructors
		/// <summary>
		/// Initializes a new instance of the <see cref="CacheUpdateTypeEnumSortBuilder"/> class.
		/// </summary>
		public CacheUpdateTypeEnumSortBuilder() : base() {}
		#endregion Constructors

	}
	
}
