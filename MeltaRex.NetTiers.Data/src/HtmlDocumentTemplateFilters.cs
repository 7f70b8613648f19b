#region Using Directives
using System;
using System.Data.SqlClient;
using System.Xml.XPath;

using MeltaRex.NetTiers;
using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Data;
#endregion

namespace MeltaRex.NetTiers.Data.Bases
{
	#region HtmlDocumentTemplateFilterBuilder
	
	/// <summary>
	/// Class that is used to help build filter parameters.
	/// </summary>
	/// <remarks>Child Class: SqlFilterBuilder</remarks>
	[CLSCompliant(true)]	
	public class HtmlDocumentTemplateFilterBuilder : SqlFilterBuilder<HtmlDocumentTemplateColumn>
	{
		#region Constructors
	
		/// <summary>
		/// Initializes a new instance of the HtmlDocumentTemplateFilterBuilder class.
		/// </summary>
		public HtmlDocumentTemplateFilterBuilder() : base() { }
	
		/// <summary>
		/// Initializes a new instance of the HtmlDocumentTemplateFilterBuilder class.
		/// </summary>
		public HtmlDocumentTemplateFilterBuilder(bool ignoreCase) : base(ignoreCase) { }
	
		/// <summary>
		/// Initializes a new instance of the HtmlDocumentTemplateFilterBuilder class.
		/// </summary>
		public HtmlDocumentTemplateFilterBuilder(bool ignoreCase, bool useAnd) : base(ignoreCase, useAnd) { }
		#endregion
	}

	#endregion
	
	#region HtmlDocumentTemplateParameterBuilder
	
	/// <summary>
	/// Class that is used to help build filter parameters.
	/// </summary>
	/// <remarks>Child Class: SqlFilterBuilder</remarks>
	[CLSCompliant(true)]	
	public class HtmlDocumentTemplateParameterBuilder : ParameterizedSqlFilterBuilder<HtmlDocumentTemplateColumn>
	{	
		#region Constructors
	
		/// <summary>
		/// Initializes a new instance of the HtmlDocumentTemplateParameterBuilder class.
		/// </summary>
		public HtmlDocumentTemplateParameterBuilder() : base() { }
	
		/// <summary>
		/// Initializes a new instance of the HtmlDocumentTemplateParameterBuilder class.
		/// </summary>
		public HtmlDocumentTemplateParameterBuilder(bool ignoreCase) : base(ignoreCase) { }
	
		/// <summary>
		/// Initializes a new instance of the HtmlDocumentTemplateParameterBuilder class.
		/// </summary>
		public HtmlDocumentTemplateParameterBuilder(bool ignoreCase, bool useAnd) : base(ignoreCase, useAnd) { }
		#endregion
	}

	#endregion
	
	#region HtmlDocumentTemplateSortBuilder
	
	/// <summary>
	/// Class that is used to help build filter parameters.
	/// </summary>
	/// <remarks>Child Class: SqlFilterBuilder</remarks>
	[CLSCompliant(true)]	
	public class HtmlDocumentTemplateSortBuilder : SqlSortBuilder<HtmlDocumentTemplateColumn>
	{
		#region Constructors
	
		/// <summary>
		/// Initializes a new instance of the HtmlDocumentTemplateSqlSortBuilder class.
		/// </summary>
		public HtmlDocumentTemplateSortBuilder() : base() { }
		#endregion
	}

	#endregion
}
