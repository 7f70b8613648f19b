using System;
using MeltaRex.NetTiers.Entities;

namespace MeltaRex.NetTiers.Data.Bases
{
	#region DocumentPropertyValueDataTypeFileFilterBuilder

	/// <summary>
	/// Specifies a filter builder without knowing the underlying database type.
	/// </summary>
	/// <remarks>
	/// DocumentPropertyValueDataTypeFileFilterBuilder class is a SqlFilerBuilder specialized implementation used to create
	/// filters specifically adapted to a database. It avoids the need to know the underlying database data type of
	/// each column of the <c>DocumentPropertyValueDataTypeFileColumn</c> enumeration.
	/// To compute the filters, the DocumentPropertyValueDataTypeFileFilterBuilder calls the <see cref="SqlFilterBuilder{T}.GetParameter"/> method
	/// for each <c>DocumentPropertyValueDataTypeFileColumn</c> enumeration.
	/// <seealso cref="FilterBuilder"/>
	/// </remarks>
	/// <example>
	/// This sample illustrates the general use of the filter builders.
	/// You will find specialized examples in the specialized filter builders or by reading
	/// the documentation on the MSDN web sites.
	/// <code>
	/// //
	/// // WHERE (CategoryName LIKE 'Bev%' OR  SupplierID &gt;= 16) AND UnitPrice &lt; 705.00
	/// // ORDER BY ProductName DESC
	/// //
	/// SqlFilterBuilder&lt;ProductColumn&gt; filter = new SqlFilterBuilder&lt;ProductColumn&gt;();
	/// SqlFilterBuilder&lt;ProductColumn&gt; subFilter = new SqlFilterBuilder&lt;ProductColumn&gt;(SqlUtil.OR);
	///
	/// subFilter.AppendLike(ProductColumn.CategoryName, "Bev%");
	/// subFilter.AppendGreaterThanOrEqual(ProductColumn.SupplierID, "16");
	/// filter.AppendFilter(subFilter);
	/// filter.AppendLessThan(ProductColumn.UnitPrice, "705.00");
	///
	/// SqlSortBuilder&lt;ProductColumn&gt; sort = new SqlSortBuilder&lt;ProductColumn&gt;();
	/// sort.Append(ProductColumn.ProductName, SqlSortDirections.Ascending);
	///
	///	TList&lt;Product&gt; productList = DataRepository.ProductProvider.GetPaged(filter.ToString(), sort.ToString(), 0, 50, 0);
	///	Assert.IsNotNull(productList, "List is Empty");
	/// </code>
	/// </example>
	[CLSCompliant(true)]
	public class DocumentPropertyValueDataTypeFileFilterBuilder : SqlFilterBuilder<DocumentPropertyValueDataTypeFileColumn>
	{
		/// <summary>	
		/// Initializes a new instance of the DocumentPropertyValueDataTypeFileFilterBuilder class.
		/// </summary>
		public DocumentPropertyValueDataTypeFileFilterBuilder() : base() { }

		/// <summary>
		/// Initializes a new instance of the DocumentPropertyValueDataTypeFileFilterBuilder class.
		/// </summary>
		/// <param name="ignoreCase">Ignore case when constructing the query.</param>
		public DocumentPropertyValueDataTypeFileFilterBuilder(bool ignoreCase) : base(ignoreCase) { }
		/// <summary>
		/// Initializes a new instance of the DocumentPropertyValueDataTypeFileFilterBuilder class.
		/// </summary>
		/// <param name="ignoreCase">Ignore case when constructing the query.</param>
		/// <param name="useAnd">Use and clause.</param>
		public DocumentPropertyValueDataTypeFileFilterBuilder(bool ignoreCase, bool useAnd) : base(ignoreCase, useAnd) { }
	}
	#endregion

	#region DocumentPropertyValueDataTypeFileParameterBuilder
	/// <summary>
	/// Specifies a ParameterizedSqlFilterBuilder builder without knowing the underlying database type.
	/// </summary>
	/// <remarks>
	/// DocumentPropertyValueDataTypeFileParameterBuilder class is a SqlFilerBuilder specialized implementation used to create
	/// filters specifically adapted to a database. It avoids the need to know the underlying database data type of
	/// each column of the <c>DocumentPropertyValueDataTypeFileColumn</c> enumeration.
	/// To compute the filters, the DocumentPropertyValueDataTypeFileParameterBuilder calls the <see cref="SqlFilterBuilder{T}.GetParameter"/> method
	/// for each <c>DocumentPropertyValueDataTypeFileColumn</c> enumeration.
	/// <seealso cref="ParameterBuilder"/>
	/// </remarks>
	/// <example>
	/// This sample illustrates the general use of the filter builders.
    /// You will find specialized examples in the specialized filter builders or by reading
    /// the documentation on the MSDN web sites.
	/// <code>
	/// //
	/// // WHERE (CategoryName LIKE 'Bev%' OR  SupplierID &gt;= 16) AND UnitPrice &lt; 705.00
	/// // ORDER BY ProductName DESC
	/// //
	/// SqlParameterizedFilterBuilder&lt;ProductColumn&gt; filter = new SqlParameterizedFilterBuilder&lt;ProductColumn&gt;();
	/// SqlParameterizedFilterBuilder&lt;ProductColumn&gt; subFilter = new SqlParameterizedFilterBuilder&lt;ProductColumn&gt;(SqlUtil.OR);
	///
	/// subFilter.AppendLike(ProductColumn.CategoryName, "Bev%");
	/// subFilter.AppendGreaterThanOrEqual(ProductColumn.SupplierID, "16");
	/// filter.AppendFilter(subFilter);
	/// filter.AppendLessThan(ProductColumn.UnitPrice, "705.00");
	///
	/// SqlSortBuilder&lt;ProductColumn&gt; sort = new SqlSortBuilder&lt;ProductColumn&gt;();
	/// sort.Append(ProductColumn.ProductName, SqlSortDirections.Ascending);
	///
	///	TList&lt;Product&gt; productList = DataRepository.ProductProvider.GetPaged(filter.ToString(), sort.ToString(), 0, 50, 0);
	///	Assert.IsNotNull(productList, "List is Empty");
	/// </code>
	/// </example>
	[CLSCompliant(true)]
	public class DocumentPropertyValueDataTypeFileParameterBuilder : ParameterizedSqlFilterBuilder<DocumentPropertyValueDataTypeFileColumn>
	{
		/// <summary>	
		/// Initializes a new instance of the DocumentPropertyValueDataTypeFileParameterBuilder class.
		/// </summary>
		public DocumentPropertyValueDataTypeFileParameterBuilder() : base() { }

		/// <summary>	
		/// Initializes a new instance of the DocumentPropertyValueDataTypeFileParameterBuilder class.
		/// </summary>
		/// <param name="ignoreCase">Ignore the case.</param>
		public DocumentPropertyValueDataTypeFileParameterBuilder(bool ignoreCase) : base(ignoreCase) { }

		/// <summary>	
		/// Initializes a new instance of the DocumentPropertyValueDataTypeFileParameterBuilder class.
		/// </summary>
		/// <param name="ignoreCase">Ignore the case.</param>
		/// <param name="useAnd">Use And clause.</param>
		public DocumentPropertyValueDataTypeFileParameterBuilder(bool ignoreCase, bool useAnd) : base(ignoreCase, useAnd) { }
	}
	#endregion
	
	#region DocumentPropertyValueDataTypeFileSortBuilder
	/// <summary>
	/// Used to create sort expressions.
    /// <seealso cref="SortBuilder"/>
	/// </summary>
	/// <example>
	/// This sample illustrates the general case of the sort builder.
    /// You will find specialized examples in the specialized filter builders or by reading
    /// the documentation on the MSDN web sites.
	/// <code>
	/// //
	/// // WHERE (CategoryName LIKE 'Bev%' OR  SupplierID &gt;= 16) AND UnitPrice &lt; 705.00
	/// // ORDER BY ProductName DESC
	/// //
	/// SqlFilterBuilder&lt;ProductColumn&gt; filter = new SqlFilterBuilder&lt;ProductColumn&gt;();
	/// SqlFilterBuilder&lt;ProductColumn&gt; subFilter = new SqlFilterBuilder&lt;ProductColumn&gt;(SqlUtil.OR);
	///
	/// subFilter.AppendLike(ProductColumn.CategoryName, "Bev%");
	/// subFilter.AppendGreaterThanOrEqual(ProductColumn.SupplierID, "16");
	/// filter.AppendFilter(subFilter);
	/// filter.AppendLessThan(ProductColumn.UnitPrice, "705.00");
	///
	/// SqlSortBuilder&lt;ProductColumn&gt; sort = new SqlSortBuilder&lt;ProductColumn&gt;();
	/// sort.Append(ProductColumn.ProductName, SqlSortDirections.Ascending);
	///
	///	TList&lt;Product&gt; productList = DataRepository.ProductProvider.GetPaged(filter.ToString(), sort.ToString(), 0, 50, 0);
	///	Assert.IsNotNull(productList, "List is Empty");
	/// </code>
	/// </example>
	[CLSCompliant(true)]
	public class DocumentPropertyValueDataTypeFileSortBuilder : SqlSortBuilder<DocumentPropertyValueDataTypeFileColumn>
	{
		/// <summary>
		/// Initializes a new instance of the DocumentPropertyValueDataTypeFileSortBuilder class.
		/// </summary>
		public DocumentPropertyValueDataTypeFileSortBuilder() : base() { }
	}
	#endregion

} // end namespace
