using System;
using System.Data.SqlClient;
using System.Xml.Serialization;

using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Entities.Validation;

namespace MeltaRex.NetTiers.Entities
{
	/// <summary>
	/// DataSource.UserViewAccessToDocumentInfo object.
	/// </summary>
    [Serializable]
    [CLSCompliant(true)]
	public class UserViewAccessToDocumentInfo : UserViewAccessToDocumentInfoBase
	{
		#region Constructors
		/// <summary>
		/// Initializes a new instance of the <see cref="UserViewAccessToDocumentInfo"/> class.
		/// </summary>
		public UserViewAccessToDocumentInfo() : base() {}
		#endregion
	}		
}
