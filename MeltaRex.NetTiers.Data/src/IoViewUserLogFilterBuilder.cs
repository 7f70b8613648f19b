#region Using Directives

using System;

using System.Data.SqlTypes;
using MeltaRex.NetTiers;
using MeltaRex.NetTiers.Entities;		
using MeltaRex.NetTiers.Data;

#endregion Using Directives

namespace MeltaRex.NetTiers.Data.Bases
{	
	#region IoViewUserLogFilterBuilder

	///<summary>
	///An instance of this class is used to generate Filter Conditions at execution time, and when passing parameters to avoid SQL Injection.
	///</summary>
	[System.CLSCompliant(true)]
	public class IoViewUserLogFilterBuilder : SqlFilterBuilder<IoViewUserLogColumn>
	{
		#region Constructors

		/// <summary>
		///  Initializes a new instance of the <see cref="IoViewUserLogFilterBuilder"/> class.
		/// </summary>
		public IoViewUserLogFilterBuilder() : base() { }

		/// <summary>
		///  Initializes a new instance of the <see cref="IoViewUserLogFilterBuilder"/> class.
		/// </summary>
		/// <param name="ignoreCase"><c>True</c> to ignore case; <c>false</c> to honor case.</param>
		public IoViewUserLogFilterBuilder(bool ignoreCase) : base(ignoreCase) { }

		/// <summary>
		///  Initializes a new instance of the <see cref="IoViewUserLogFilterBuilder"/> class.
		/// </summary>
		/// <param name="ignoreCase"><c>True</c> to ignore case; <c>false</c> to honor case.</param>
		/// <param name="useAnd"><c>True</c> to use AND; <c>false</c> to use OR.</param>
		public IoViewUserLogFilterBuilder(bool ignoreCase, bool useAnd) : base(ignoreCase, useAnd) { }
	
		#endregion Constructors

	}
	
	#endregion IoViewUserLogFilterBuilder
	
	#region IoViewUserLogParameterBuilder
	
	///<summary>
	///An instance of this class is used to generate Parameterized Filter Conditions at execution time.
	///</summary>
	[System.CLSCompliant(true)]
	public class IoViewUserLogParameterBuilder : ParameterizedSqlFilterBuilder<IoViewUserLogColumn>
	{
		#region Constructors

		/// <summary>
		///  Initializes a new instance of the <see cref="IoViewUserLogParameterBuilder"/> class.
		/// </summary>
		public IoViewUserLogParameterBuilder() : base() { }

		/// <summary>
		///  Initializes a new instance of the <see cref="IoViewUserLogParameterBuilder"/> class.
		/// </summary>
		/// <param name="ignoreCase"><c>True</c> to ignore case; <c>false</c> to honor case.</param>
		public IoViewUserLogParameterBuilder(bool ignoreCase) : base(ignoreCase) { }

		/// <summary>
		///  Initializes a new instance of the <see cref="IoViewUserLogParameterBuilder"/> class.
		/// </summary>
		/// <param name="ignoreCase"><c>True</c> to ignore case; <c>false</c> to honor case.</param>
		/// <param name="useAnd"><c>True</c> to use AND; <c>false</c> to use OR.</param>
		public IoViewUserLogParameterBuilder(bool ignoreCase, bool useAnd) : base(ignoreCase, useAnd){ }

		#endregion Constructors
	}
	#endregion IoViewUserLogParameterBuilder
	
	#region IoViewUserLogSortBuilder
	
	///<summary>
	///An instance of this class is used to generate SQL Order By Conditions at execution time.
	///</summary>
	[System.CLSCompliant(true)]
	public class IoViewUserLogSortBuilder : SqlSortBuilder<IoViewUserLogColumn>
	{
		#region Constructors

		/// <summary>
		///  Initializes a new instance of the <see cref="IoViewUserLogSortBuilder"/> class.
		/// </summary>
		public IoViewUserLogSortBuilder() : base() {}
		
		#endregion Constructors
	}
	#endregion IoViewUserLogSortBuilder
}
