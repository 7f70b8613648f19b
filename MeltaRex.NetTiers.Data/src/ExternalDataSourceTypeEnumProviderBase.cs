using System;
using System.Data.Common;
using System.Data.SqlClient;
using Microsoft.Practices.EnterpriseLibrary.Data;
using MeltaRex.NetTiers.Entities;

namespace MeltaRex.NetTiers.Data.Bases
{
	#region ExternalDataSourceTypeEnumFilterBuilder

	/// <summary>
	/// Provides a strongly-typed filter builder.
	/// </summary>
	[System.CLSCompliant(true)]
	public class ExternalDataSourceTypeEnumFilterBuilder : SqlFilterBuilder<ExternalDataSourceTypeEnumColumn>
	{
		#region Constructors
		/// <summary>
		/// Initializes a new instance of the <see cref="ExternalDataSourceTypeEnumFilterBuilder"/> class.
		/// </summary>
		public ExternalDataSourceTypeEnumFilterBuilder() : base () { }
		
	
		/// <summary>
		/// Initializes a new instance of the <see cref="ExternalDataSourceTypeEnumFilterBuilder"/> class.
		/// Case-insensitive text comparison can be specified.
		/// </summary>
		public ExternalDataSourceTypeEnumFilterBuilder(bool ignoreCase) : base(ignoreCase)	{}
		/// <summary>
		/// Initializes a new instance of the <see cref="ExternalDataSourceTypeEnumFilterBuilder"/> class.
		/// Case-insensitive text comparison can be specified, and if false an 'OR' join will be used.
		/// </summary>
		public ExternalDataSourceTypeEnumFilterBuilder(bool ignoreCase, bool useAnd) : base(ignoreCase, useAnd)	{}
		#endregion
	}
	
	#endregion
	
	#region ExternalDataSourceTypeEnumParameterBuilder

	/// <summary>
	/// Provides a strongly-typed filter builder.
	/// </summary>
	[System.CLSCompliant(true)]
	public class ExternalDataSourceTypeEnumParameterBuilder : ParameterizedSqlFilterBuilder<ExternalDataSourceTypeEnumColumn>
	{
		#region Constructors
		/// <summary>
		/// Initializes a new instance of the <see cref="ExternalDataSourceTypeEnumParameterBuilder"/> class.
		/// </summary>
		public ExternalDataSourceTypeEnumParameterBuilder() : base () { }
		
	
		/// <summary>
		/// Initializes a new instance of the <see cref="ExternalDataSourceTypeEnumParameterBuilder"/> class.
		/// Case-insensitive text comparison can be specified.
		/// </summary>
		public ExternalDataSourceTypeEnumParameterBuilder(bool ignoreCase) : base(ignoreCase)	{}
		/// <summary>
		/// Initializes a new instance of the <see cref="ExternalDataSourceTypeEnumParameterBuilder"/> class.
		/// Case-insensitive text comparison can be specified, and if false an 'OR' join will be used.
		/// </summary>
		public ExternalDataSourceTypeEnumParameterBuilder(bool ignoreCase, bool useAnd) : base(ignoreCase, useAnd)	{}
		#endregion
	}
	
	#endregion

	#region ExternalDataSourceTypeEnumSortBuilder

	/// <summary>
	/// Provides a strongly-typed sort builder.
	/// </summary>
	[System.CLSCompliant(true)]
	public class ExternalDataSourceTypeEnumSortBuilder : SqlSortBuilder<ExternalDataSourceTypeEnumColumn>
	{		
		#region Constructors
		/// <summary>
		/// Initializes a new instance of the <see cref="ExternalDataSourceTypeEnumSortBuilder"/> class.
		/// </summary>
		public ExternalDataSourceTypeEnumSortBuilder() : base () { }
		
		#endregion
	}
	
	#endregion
	
	#region ExternalDataSourceTypeEnumProviderBase

	///<summary>
	/// This class is the base class for any <see cref="ExternalDataSourceTypeEnumProviderBase"/> implementation.
	/// </summary>
	public abstract class ExternalDataSourceTypeEnumProviderBase : ExternalDataSourceTypeEnumProviderBaseCore
	{
	}

	#endregion
}
