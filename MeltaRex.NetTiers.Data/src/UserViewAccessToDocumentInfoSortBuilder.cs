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
	/// This class is used to sort the <see cref="MeltaRex.NetTiers.Entities.UserViewAccessToDocumentInfo"/> type list using a dynamic filter and provides maximum flexibility.
	/// This class inherits its functionality from the <see cref="SqlSortBuilder{T}"/> base class.
	/// It is a generic concrete class and can be replaced by using <see cref="SqlSortBuilder{UserViewAccessToDocumentInfoColumn}"/>.
	/// </summary>
	[System.CLSCompliant(true)]
	public class UserViewAccessToDocumentInfoSortBuilder : SqlSortBuilder<UserViewAccessToDocumentInfoColumn>
	{
		#region Constructors
		/// <summary>
		///		Initializes a new instance of the <see cref="UserViewAccessToDocumentInfoSortBuilder"/> class.
		/// </summary>
		public UserViewAccessToDocumentInfoSortBuilder() : base() { }
		#endregion
	}
} // end namespace
