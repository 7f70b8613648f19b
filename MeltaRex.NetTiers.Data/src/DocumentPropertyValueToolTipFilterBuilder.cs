using System;
using System.Data.Common;

using System.Xml.Serialization;

using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Data;

namespace MeltaRex.NetTiers.Data.Bases
{
	#region DocumentPropertyValueToolTipFilterBuilder

	/// <summary>
	/// Class that is used to generate complex 
	/// WHERE clauses inside a SQL command.
	/// </summary>
	[CLSCompliant(true)]
	public class DocumentPropertyValueToolTipFilterBuilder : SqlFilterBuilder<DocumentPropertyValueToolTipColumn>
	{
		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="DocumentPropertyValueToolTipFilterBuilder"/> class.
		/// </summary>
		public DocumentPropertyValueToolTipFilterBuilder() : base() { }

		/// <summary>
		/// Initializes a new instance of the <see cref="DocumentPropertyValueToolTipFilterBuilder"/> class.
		/// </summary>
		public DocumentPropertyValueToolTipFilterBuilder(bool ignoreCase) : base(ignoreCase) { }

		/// <summary>
		/// Initializes a new instance of the <see cref="DocumentPropertyValueToolTipFilterBuilder"/> class.
		/// </summary>
		public DocumentPropertyValueToolTipFilterBuilder(bool ignoreCase, bool useAnd) : base(ignoreCase, useAnd) { }
		
		#endregion
	}
	
	#endregion
	
	#region DocumentPropertyValueToolTipParameterBuilder

	/// <summary>
	/// Class that is used to generate complex 
	/// parameterized WHERE clauses.
	/// </summary>
	[CLSCompliant(true)]
	public class DocumentPropertyValueToolTipParameterBuilder : ParameterizedSqlFilterBuilder<DocumentPropertyValueToolTipColumn>
	{
		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="DocumentPropertyValueToolTipParameterBuilder"/> class.
		/// </summary>
		public DocumentPropertyValueToolTipParameterBuilder() : base() { }

		/// <summary>
		/// Initializes a new instance of the <see cref="DocumentPropertyValueToolTipParameterBuilder"/> class.
		/// </summary>
		public DocumentPropertyValueToolTipParameterBuilder(bool ignoreCase) : base(ignoreCase) { }

		/// <summary>
		/// Initializes a new instance of the <see cref="DocumentPropertyValueToolTipParameterBuilder"/> class.
		/// </summary>
		public DocumentPropertyValueToolTipParameterBuilder(bool ignoreCase, bool useAnd) : base(ignoreCase, useAnd) { }
		
		#endregion
	}
	
	#endregion
	
	#region DocumentPropertyValueToolTipSortBuilder

	/// <summary>
	/// Class that is used to generate complex 
	/// ORDER BY <c>SortExpressions</c> inside a SQL command.
	/// </summary>
	[CLSCompliant(true)]
	public class DocumentPropertyValueToolTipSortBuilder : SqlSortBuilder<DocumentPropertyValueToolTipColumn>
	{
	}
	
	#endregion
	
} // end namespace
