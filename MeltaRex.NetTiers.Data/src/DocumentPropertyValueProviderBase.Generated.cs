using System;
using System.Data.SqlClient;
using Microsoft.Practices.EnterpriseLibrary.Data;
using MeltaRex.NetTiers;
using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Data;

namespace MeltaRex.NetTiers.Data.Bases
{		
	///<summary>
	/// This class is used to filter the 'DocumentPropertyValue' table by a given set of conditions.
	///</summary>
	/// <remarks>
	/// Use of this filter/sort builder is preferable to using literal SQL expressions as it is more Object Oriented, 
	/// and helps to alleviate syntactical and spelling errors. It also abstracts the underlying data store implementation
	/// which adds flexibility to your code and the design.
	///</remarks>
	[CLSCompliant(true)]
	public class DocumentPropertyValueFilterBuilder : SqlFilterBuilder<DocumentPropertyValueColumn>
	{
		#region Constructors
		
		/// <summary>	
        /// Initializes a new instance of the <see cref="DocumentPropertyValueFilterBuilder"/> class.
		/// </summary>
		public DocumentPropertyValueFilterBuilder() : base() { }

		/// <summary>	
		/// Initializes a new instance of the <see cref="DocumentPropertyValueFilterBuilder"/> class
		/// with case sensitive option.
		/// </summary>
		public DocumentPropertyValueFilterBuilder(bool ignoreCase) : base(ignoreCase) { }

        /// <summary>	
		/// Initializes a new instance of the <see cref="DocumentPropertyValueFilterBuilder"/> class
		/// with case sensitive option and a boolean indicating whether to use 'AND' or 'OR' in concatenating the filter statements.
		/// </summary>
		public DocumentPropertyValueFilterBuilder(bool ignoreCase, bool useAnd) : base(ignoreCase, useAnd) { }
		#endregion
	}
	
	#region DocumentPropertyValueParameterBuilder
	
	///<summary>
	/// This class is used to represent a parameter builder for the 'DocumentPropertyValue' table.		
	///</summary>
	/// <remarks>
	/// Use of this builder is preferable to using literal SQL expressions as it is more Object Oriented, 
	/// and helps to alleviate syntactical and spelling errors. It also abstracts the underlying data store implementation
	/// which adds flexibility to your code and the design.
	///</remarks>
	[CLSCompliant(true)]
	public class DocumentPropertyValueParameterBuilder : ParameterizedSqlFilterBuilder<DocumentPropertyValueColumn>
	{
		#region Constructors
			
		/// <summary>	
		/// Initializes a new instance of the <see cref="DocumentPropertyValueParameterBuilder"/> class.
		/// </summary>
		public DocumentPropertyValueParameterBuilder() : base() { }

		/// <summary>	
		/// Initializes a new instance of the <see cref="DocumentPropertyValueFilterBuilder"/> class
		/// with case sensitive option.
		/// </summary>
		public DocumentPropertyValueParameterBuilder(bool ignoreCase) : base(ignoreCase) { }

		/// <summary>	
		/// Initializes a new instance of the <see cref="DocumentPropertyValueFilterBuilder"/> class
		/// with case sensitive option and a boolean indicating whether to use 'AND' or 'OR' in concatenating the filter statements.
		/// </summary>
		public DocumentPropertyValueParameterBuilder(bool ignoreCase, bool useAnd) : base(ignoreCase, useAnd) { }
		#endregion
	}
	#endregion
	
	#region DocumentPropertyValueSortBuilder
	
	///<summary>
	/// This class is used to represent a sort builder for the 'DocumentPropertyValue' table.
	///</summary> 
	/// <remarks>
	/// Use of this builder is preferable to using literal SQL expressions as it is more Object Oriented, 
	/// and helps to alleviate syntactical and spelling errors. It also abstracts the underlying data store implementation
	/// which adds flexibility to your code and the design.
	///</remarks>
	[CLSCompliant(true)]
	public class DocumentPropertyValueSortBuilder : SqlSortBuilder<DocumentPropertyValueColumn>
	{
		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="DocumentPropertyValueSortBuilder"/> class.
		/// </summary>
		public DocumentPropertyValueSortBuilder() : base() { }
		#endregion
	}
	
	#endregion
}
