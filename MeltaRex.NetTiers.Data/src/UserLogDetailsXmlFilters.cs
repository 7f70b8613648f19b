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
	#region UserLogDetailsXmlFilterBuilder
	
	/// <summary>
	/// Class that is used to help build filter parameters.
	/// </summary>
	/// <remarks>Child Class: SqlFilterBuilder</remarks>
	[CLSCompliant(true)]	
	public class UserLogDetailsXmlFilterBuilder : SqlFilterBuilder<UserLogDetailsXmlColumn>
	{
		#region Constructors
	
		/// <summary>
		/// Initializes a new instance of the UserLogDetailsXmlFilterBuilder class.
		/// </summary>
		public UserLogDetailsXmlFilterBuilder() : base() { }
	
		/// <summary>
		/// Initializes a new instance of the UserLogDetailsXmlFilterBuilder class.
		/// </summary>
		public UserLogDetailsXmlFilterBuilder(bool ignoreCase) : base(ignoreCase) { }
	
		/// <summary>
		/// Initializes a new instance of the UserLogDetailsXmlFilterBuilder class.
		/// </summary>
		public UserLogDetailsXmlFilterBuilder(bool ignoreCase, bool useAnd) : base(ignoreCase, useAnd) { }
		#endregion
	}

	#endregion
	
	#region UserLogDetailsXmlParameterBuilder
	
	/// <summary>
	/// Class that is used to help build filter parameters.
	/// </summary>
	/// <remarks>Child Class: SqlFilterBuilder</remarks>
	[CLSCompliant(true)]	
	public class UserLogDetailsXmlParameterBuilder : ParameterizedSqlFilterBuilder<UserLogDetailsXmlColumn>
	{	
		#region Constructors
	
		/// <summary>
		/// Initializes a new instance of the UserLogDetailsXmlParameterBuilder class.
		/// </summary>
		public UserLogDetailsXmlParameterBuilder() : base() { }
	
		/// <summary>
		/// Initializes a new instance of the UserLogDetailsXmlParameterBuilder class.
		/// </summary>
		public UserLogDetailsXmlParameterBuilder(bool ignoreCase) : base(ignoreCase) { }
	
		/// <summary>
		/// Initializes a new instance of the UserLogDetailsXmlParameterBuilder class.
		/// </summary>
		public UserLogDetailsXmlParameterBuilder(bool ignoreCase, bool useAnd) : base(ignoreCase, useAnd) { }
		#endregion
	}

	#endregion
	
	#region UserLogDetailsXmlSortBuilder
	
	/// <summary>
	/// Class that is used to help build filter parameters.
	/// </summary>
	/// <remarks>Child Class: SqlFilterBuilder</remarks>
	[CLSCompliant(true)]	
	public class UserLogDetailsXmlSortBuilder : SqlSortBuilder<UserLogDetailsXmlColumn>
	{
		#region Constructors
	
		/// <summary>
		/// Initializes a new instance of the UserLogDetailsXmlSqlSortBuilder class.
		/// </summary>
		public UserLogDetailsXmlSortBuilder() : base() { }
		#endregion
	}

	#endregion
}
