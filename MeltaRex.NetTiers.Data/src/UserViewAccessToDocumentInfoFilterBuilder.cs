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
	/// This class is used to filter the <see cref="MeltaRex.NetTiers.Entities.UserViewAccessToDocumentInfo"/> type list using a dynamic filter with support for logical AND or OR.
	/// This class inherits its functionality from the <see cref="SqlFilterBuilder{T}"/> base class.
	/// It's recommended that you use the MeltaRex.NetTiers.Data.FilterParameter, MeltaRex.NetTiers.Data.OrFilterParameter, MeltaRex.NetTiers.Data.AndFilterParameter classes to filter the list without using this class.
	/// </summary>
	[System.CLSCompliant(true)]
	public class UserViewAccessToDocumentInfoFilterBuilder : SqlFilterBuilder<UserViewAccessToDocumentInfoColumn>
	{		
		#region Constructors
		/// <summary>
		///		Initializes a new instance of the <see cref="UserViewAccessToDocumentInfoFilterBuilder"/> class.
		/// </summary>
		public UserViewAccessToDocumentInfoFilterBuilder() : base() { }
				
		/// <summary>
		///		Initializes a new instance of the <see cref="UserViewAccessToDocumentInfoFilterBuilder"/> class.
		/// </summary>
		/// <param name="ignoreCase"></param>
		/// <remarks></remarks>
		public UserViewAccessToDocumentInfoFilterBuilder(bool ignoreCase) : base(ignoreCase) { }
				
		/// <summary>
		///		Initializes a new instance of the <see cref="UserViewAccessToDocumentInfoFilterBuilder"/> class.
		/// </summary>
		/// <param name="ignoreCase"></param>
		/// <param name="useAnd"></param>
		/// <remarks></remarks>
		public UserViewAccessToDocumentInfoFilterBuilder(bool ignoreCase, bool useAnd) : base(ignoreCase, useAnd) { }
		#endregion
	}
} // end namespace
