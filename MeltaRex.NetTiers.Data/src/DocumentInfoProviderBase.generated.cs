using System;
using System.Data.SqlClient;




using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Data;

namespace MeltaRex.NetTiers.Data.Bases
{
	#region DocumentInfoFilterBuilder

	/// <summary>
	/// Used to create a SQLfilter
	/// </summary>
	[CLSCompliant(true)]
	public class DocumentInfoFilterBuilder : SqlFilterBuilder<DocumentInfoColumn>
	{
		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="DocumentInfoFilterBuilder"/> class.
		/// </summary>
		public DocumentInfoFilterBuilder() : base() { }

		/// <summary>
		/// Initializes a new instance of the <see cref="DocumentInfoFilterBuilder"/> class.
		/// </summary>
		/// <param name="ignoreCase">if set to <c>true</c> [ignore case].</param>
		public DocumentInfoFilterBuilder( bool ignoreCase ) : base(ignoreCase) { }

		/// <summary>
		/// Initializes a new instance of the <see cref="DocumentInfoFilterBuilder"/> class.
		/// </summary>
		/// <param name="ignoreCase">if set to <c>true</c> [ignore case].</param>
		/// <param name="useAnd">if set to <c>true</c> [use and].</param>
		public DocumentInfoFilterBuilder( bool ignoreCase, bool useAnd ) : base(ignoreCase, useAnd) { }
		#endregion
	} // end class
	#endregion

	#region DocumentInfoParameterBuilder

	/// <summary>
	/// Used to create a parameterized SQL Filter.
	/// </summary>
	[CLSCompliant(true)]
	public class DocumentInfoParameterBuilder : ParameterizedSqlFilterBuilder<DocumentInfoColumn>
	{
		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="DocumentInfoParameterBuilder"/> class.
		/// </summary>
		public DocumentInfoParameterBuilder() : base() { }
		
		/// <summary>
		/// Initializes a new instance of the <see cref="DocumentInfoParameterBuilder"/> class.
		/// </summary>
		/// <param name="ignoreCase">if set to <c>true</c> [ignore case].</param>
		public DocumentInfoParameterBuilder( bool ignoreCase ) : base(ignoreCase) { }

		/// <summary>
		/// Initializes a new instance of the <see cref="DocumentInfoParameterBuilder"/> class.
		/// </summary>
		/// <param name="ignoreCase">if set to <c>true</c> [ignore case].</param>
		/// <param name="useAnd">if set to <c>true</c> [use and].</param>
		public DocumentInfoParameterBuilder( bool ignoreCase, bool useAnd ) : base(ignoreCase, useAnd) { }
		#endregion
	}
	#endregion
	
	#region DocumentInfoSortBuilder

	/// <summary>
	/// Used to create a <see cref="SqlSortBuilder&lt;DocumentInfoColumn&gt;"/> instance.
	/// SortBuilder that specifies the properties on which to sort BY and the direction of the sort.
	/// </summary>
	[CLSCompliant(true)]
	public class DocumentInfoSortBuilder : SqlSortBuilder<DocumentInfoColumn>
	{
		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="DocumentInfoSortBuilder"/> class.
		/// </summary>
		public DocumentInfoSortBuilder() : base() { }

		#endregion
	} // end class
	#endregion
} // end namespace
