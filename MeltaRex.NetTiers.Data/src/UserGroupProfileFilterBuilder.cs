using System;
using System.Data.Common;

using System.Xml.Serialization;

using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Data;

namespace MeltaRex.NetTiers.Data.Bases
{
	#region UserGroupProfileFilterBuilder

	/// <summary>
	/// Class that is used to generate complex 
	/// WHERE clauses inside a SQL command.
	/// </summary>
	[CLSCompliant(true)]
	public class UserGroupProfileFilterBuilder : SqlFilterBuilder<UserGroupProfileColumn>
	{
		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="UserGroupProfileFilterBuilder"/> class.
		/// </summary>
		public UserGroupProfileFilterBuilder() : base() { }

		/// <summary>
		/// Initializes a new instance of the <see cref="UserGroupProfileFilterBuilder"/> class.
		/// </summary>
		public UserGroupProfileFilterBuilder(bool ignoreCase) : base(ignoreCase) { }

		/// <summary>
		/// Initializes a new instance of the <see cref="UserGroupProfileFilterBuilder"/> class.
		/// </summary>
		public UserGroupProfileFilterBuilder(bool ignoreCase, bool useAnd) : base(ignoreCase, useAnd) { }
		
		#endregion
	}
	
	#endregion
	
	#region UserGroupProfileParameterBuilder

	/// <summary>
	/// Class that is used to generate complex 
	/// parameterized WHERE clauses.
	/// </summary>
	[CLSCompliant(true)]
	public class UserGroupProfileParameterBuilder : ParameterizedSqlFilterBuilder<UserGroupProfileColumn>
	{
		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="UserGroupProfileParameterBuilder"/> class.
		/// </summary>
		public UserGroupProfileParameterBuilder() : base() { }

		/// <summary>
		/// Initializes a new instance of the <see cref="UserGroupProfileParameterBuilder"/> class.
		/// </summary>
		public UserGroupProfileParameterBuilder(bool ignoreCase) : base(ignoreCase) { }

		/// <summary>
		/// Initializes a new instance of the <see cref="UserGroupProfileParameterBuilder"/> class.
		/// </summary>
		public UserGroupProfileParameterBuilder(bool ignoreCase, bool useAnd) : base(ignoreCase, useAnd) { }
		
		#endregion
	}
	
	#endregion
	
	#region UserGroupProfileSortBuilder

	/// <summary>
	/// Class that is used to generate complex 
	/// ORDER BY <c>SortExpressions</c> inside a SQL command.
	/// </summary>
	[CLSCompliant(true)]
	public class UserGroupProfileSortBuilder : SqlSortBuilder<UserGroupProfileColumn>
	{
	}
	
	#endregion
	
} // end namespace
