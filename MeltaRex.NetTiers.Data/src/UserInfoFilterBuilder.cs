#region Using Directives
using System;
using System.Data.SqlClient;

using Microsoft.Practices.EnterpriseLibrary.Data;

using MeltaRex.NetTiers.Data;
using MeltaRex.NetTiers.Entities;
#endregion

namespace MeltaRex.NetTiers.Data.Bases
{	
	///<summary>
	/// The supported filter parameters for the <c>UserInfo</c> entity.
	///</summary>
	[CLSCompliant(true)]
	public class UserInfoFilterBuilder : SqlFilterBuilder<UserInfoColumn>
	{
		#region Constructors
		///<summary>
		///		Initializes a new instance of the <see cref="UserInfoFilterBuilder"/> class.
		///</summary>
		public UserInfoFilterBuilder() : base() { }
		
		///<summary>
		///		Initializes a new instance of the <see cref="UserInfoFilterBuilder"/> class.
		/// 
        ///	<remarks>
        ///     IgnoreCase - indicates whether to ignore the case when creating the filter clause.
        ///	</remarks>
		///</summary>
		public UserInfoFilterBuilder(bool ignoreCase) : base(ignoreCase) { }
			
		///<summary>
		///		Initializes a new instance of the <see cref="UserInfoFilterBuilder"/> class.
        /// 
        ///	<remarks>
        ///     IgnoreCase - indicates whether to ignore the case when creating the filter clause.
        ///     UseAnd     - indicates whether the filter uses the AND operator.
        ///	</remarks>
		///</summary>
		public UserInfoFilterBuilder(bool ignoreCase, bool useAnd) : base(ignoreCase, useAnd) { }
		#endregion Constructors
	}
	
	#region UserInfoParameterBuilder
	
	///<summary>
	/// The supported filter parameters for the <c>UserInfo</c> entity.
	///</summary>
	[CLSCompliant(true)]
	public class UserInfoParameterBuilder : ParameterizedSqlFilterBuilder<UserInfoColumn>
	{
		#region Constructors
		///<summary>
		///		Initializes a new instance of the <see cref="UserInfoParameterBuilder"/> class.
		///</summary>
		public UserInfoParameterBuilder() : base() { }
			
		///<summary>
		///		Initializes a new instance of the <see cref="UserInfoParameterBuilder"/> class.
		///</summary>
		///<param name="ignoreCase">A boolean indicating whether to ignore the case or not.</param>
		public UserInfoParameterBuilder(bool ignoreCase) : base(ignoreCase) { }
			
		///<summary>
		///		Initializes a new instance of the <see cref="UserInfoParameterBuilder"/> class.
		///</summary>
		///<param name="ignoreCase">A boolean indicating whether to ignore the case or not.</param>
		///<param name="useAnd">A boolean indicating whether the filter uses the AND operator.</param>
		public UserInfoParameterBuilder(bool ignoreCase, bool useAnd) : base(ignoreCase, useAnd) { }
		#endregion Constructors
	}
	#endregion
	
	#region UserInfoSortBuilder
	
	/// <summary>
	/// Class that is used to build sort criterias, that can be used so sort 
	/// entities when you are using the classes that support 
	/// this functionallity.
	/// </summary>
	[CLSCompliant(true)]
	public class UserInfoSortBuilder : SqlSortBuilder<UserInfoColumn>
	{
		#region Constructors
		///<summary>
		///		Initializes a new instance of the <see cref="UserInfoSortBuilder"/> class.
		///</summary>
		public UserInfoSortBuilder() : base() { }
		#endregion Constructors
	}
	#endregion

} // end namespace
