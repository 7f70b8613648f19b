using System;
using System.Linq;
using System.Data.SqlClient;

using MeltaRex.NetTiers;
using MeltaRex.NetTiers.Data;
using MeltaRex.NetTiers.Data.Bases;
using MeltaRex.NetTiers.Entities;

namespace MeltaRex.NetTiers.Data.Bases
{
	/// <summary>
	/// This class is used to parameterize filter values for the <see cref="MeltaRex.NetTiers.Entities.UserViewAccessToDocumentInfo"/> type list.
	/// This class inherits its functionality from the <see cref="ParameterizedSqlFilterBuilder{T}"/> base class.
	/// It is a generic concrete class and can be replaced by using <see cref="ParameterizedSqlFilterBuilder{UserViewAccessToDocumentInfoColumn}"/>.
	/// </summary>
	[System.CLSCompliant(true)]
	public class UserViewAccessToDocumentInfoParameterBuilder : ParameterizedSqlFilterBuilder<UserViewAccessToDocumentInfoColumn>
	{
		#region Constructors
		/// <summary>
		///		Initializes a new instance of the <see cref="UserViewAccessToDocumentInfoParameterBuilder"/> class.
		/// </summary>
		public UserViewAccessToDocumentInfoParameterBuilder() : base() { }
				
		/// <summary>
		///		Initializes a new instance of the <see cref="UserViewAccessToDocumentInfoParameterBuilder"/> class.
		/// </summary>
		/// <param name="ignoreCase"></param>
		/// <remarks></remarks>
		public UserViewAccessToDocumentInfoParameterBuilder(bool ignoreCase) : base(ignoreCase) { }
				
		/// <summary>
		///		Initializes a new instance of the <see cref="UserViewAccessToDocumentInfoParameterBuilder"/> class.
		/// </summary>
		/// <param name="ignoreCase"></param>
		/// <param name="useAnd"></param>
		/// <remarks></remarks>
		public UserViewAccessToDocumentInfoParameterBuilder(bool ignoreCase, bool useAnd) : base(ignoreCase, useAnd) { }
		#endregion
	}
} // end namespace
