using System;
using System.Data.SqlClient;
using Microsoft.Practices.EnterpriseLibrary.Data;
using MeltaRex.NetTiers;
using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Data;

namespace MeltaRex.NetTiers.Data.Bases
{		
	///<summary>
	/// This class is used to filter the 'CacheUpdate' table by a given set of conditions.
	///</summary>
	/// <remarks>
	/// Use of this filter/sort builder is preferable to using literal SQL expressions as it is more Object Oriented, 
	/// and helps to alleviate syntactical and spelling errors. It also abstracts the underlying data store implementation
	/// which adds flexibility to your code and the design.
	///</remarks>
	[CLSCompliant(true)]
	public class CacheUpdateFilterBuilder : SqlFilterBuilder<CacheUpdateColumn>
	{
		#region Constructors
		
		/// <summary>	
        /// Initializes a new instance of the <see cref="CacheUpdateFilterBuilder"/> class.
		/// </summary>
		public CacheUpdateFilterBuilder() : base() { }

		/// <summary>	
		/// Initializes a new instance of the <see cref="CacheUpdateFilterBuilder"/> class
		/// with case sensitive option.
		/// </summary>
		public CacheUpdateFilterBuilder(bool ignoreCase) : base(ignoreCase) { }

        /// <summary>	
		/// Initializes a new instance of the <see cref="CacheUpdateFilterBuilder"/> class
		/// with case sensitive option and a boolean indicating whether to use 'AND' or 'OR' in concatenating the filter statements.
		/// </summary>
		public CacheUpdateFilterBuilder(bool ignoreCase, bool useAnd) : base(ignoreCase, useAnd) { }
		#endregion
	}
	
	#region CacheUpdateParameterBuilder
	
	///<summary>
	/// This class is used to represent a parameter builder for the 'CacheUpdate' table.		
	///</summary>
	/// <remarks>
	/// Use of this builder is preferable to using literal SQL expressions as it is more Object Oriented, 
	/// and helps to alleviate syntactical and spelling errors. It also abstracts the underlying data store implementation
	/// which adds flexibility to your code and the design.
	///</remarks>
	[CLSCompliant(true)]
	public class CacheUpdateParameterBuilder : ParameterizedSqlFilterBuilder<CacheUpdateColumn>
	{
		#region Constructors
			
		/// <summary>	
		/// Initializes a new instance of the <see cref="CacheUpdateParameterBuilder"/> class.
		/// </summary>
		public CacheUpdateParameterBuilder() : base() { }

		/// <summary>	
		/// Initializes a new instance of the <see cref="CacheUpdateFilterBuilder"/> class
		/// with case sensitive option.
		/// </summary>
		public CacheUpdateParameterBuilder(bool ignoreCase) : base(ignoreCase) { }

		/// <summary>	
		/// Initializes a new instance of the <see cref="CacheUpdateFilterBuilder"/> class
		/// with case sensitive option and a boolean indicating whether to use 'AND' or 'OR' in concatenating the filter statements.
		/// </summary>
		public CacheUpdateParameterBuilder(bool ignoreCase, bool useAnd) : base(ignoreCase, useAnd) { }
		#endregion
	}
	#endregion
	
	#region CacheUpdateSortBuilder
	
	///<summary>
	/// This class is used to represent a sort builder for the 'CacheUpdate' table.
	///</summary> 
	/// <remarks>
	/// Use of this builder is preferable to using literal SQL expressions as it is more Object Oriented, 
	/// and helps to alleviate syntactical and spelling errors. It also abstracts the underlying data store implementation
	/// which adds flexibility to your code and the design.
	///</remarks>
	[CLSCompliant(true)]
	public class CacheUpdateSortBuilder : SqlSortBuilder<CacheUpdateColumn>
	{
		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="CacheUpdateSortBuilder"/> class.
		/// </summary>
		public CacheUpdateSortBuilder() : base() { }
		#endregion
	}
	
	#endregion
}
