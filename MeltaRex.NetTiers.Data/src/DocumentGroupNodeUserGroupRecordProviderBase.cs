using System.Data.SqlClient;
using MeltaRex.NetTiers.Data;
using MeltaRex.NetTiers.Entities;

namespace MeltaRex.NetTiers.Data.Bases
{
	/// <summary>
	/// The base class for DocumentGroupNodeUserGroupRecordProvider
	/// </summary>
	public abstract class DocumentGroupNodeUserGroupRecordProviderBase : DocumentGroupNodeUserGroupRecordProviderBaseCore
	{
		#region Constructors

		/// <summary>
		/// Creates a new <see cref="DocumentGroupNodeUserGroupRecordProviderBase"/> instance.
		/// </summary>
		protected DocumentGroupNodeUserGroupRecordProviderBase() : base()
		{
		}

		#endregion
	} // end class
} // end namespace
