#region Using Directives
using System;
using MeltaRex.NetTiers;
using MeltaRex.NetTiers.Entities;
#endregion

namespace MeltaRex.NetTiers.Data.Bases
{
	/// <summary>
	/// This class is used to create a list of parameterized filter objects.
	/// You can derive from this class, then encapsulate more complex query logic.
	/// </summary>
	[CLSCompliant(true)]
	public class CacheUpdateTypeEnumParameterBuilder : ParameterizedSqlFilterBuilder<CacheUpdateTypeEnumColumn>
	{
		#region Constructors
		/// <summary>
		/// Initializes a new instance of the <see cref="CacheUpdateTypeEnumParameterBuilder"/> class.
		/// </summary>
		public CacheUpdateTypeEnumParameterBuilder() : base() { }
		
		/// <summary>
		/// Initializes a new instance of the <see cref="CacheUpdateTypeEnumParameterBuilder"/> class.
		/// </summary>
		/// <param name="ignoreCase">Case-insensitive if set true.</param>
		public CacheUpdateTypeEnumParameterBuilder(bool ignoreCase) : base(ignoreCase) { }
		
		/// <summary>
		/// Initializes a new instance of the <see cref="CacheUpdateTypeEnumParameterBuilder"/> class.
		/// </summary>
		/// <param name="ignoreCase">Case-insensitive if set true.</param>
		/// <param name="useAnd">Use 'and' logic if set true.</param>
		public CacheUpdateTypeEnumParameterBuilder(bool ignoreCase, bool useAnd) : base(ignoreCase, useAnd) { }
		
		#endregion Constructors

	}
}
