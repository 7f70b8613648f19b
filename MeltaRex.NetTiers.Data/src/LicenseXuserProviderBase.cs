#region Using Directives
using System;
using System.Data.SqlClient;
using Microsoft.Practices.EnterpriseLibrary.Data;

using MeltaRex.NetTiers;
using MeltaRex.NetTiers.Data;
using MeltaRex.NetTiers.Entities;
#endregion Using Directives

namespace MeltaRex.NetTiers.Data.Bases
{
	/// <summary>
	/// This class is the base class for any <see cref="LicenseXuserProvider"/> implementation.
	/// It exposes methods witch allows to query, insert, update or delete <see cref="MeltaRex.NetTiers.Entities.LicenseXuser"/> objects
	/// from a database.
	/// </summary>
	/// <remarks>
	/// The default connection string is used to connect to the database.
	/// In order to use non-default connection string you should use the <see cref="LicenseXuserProvider"/>.
	/// You can get an instance of the <see cref="LicenseXuserProvider"/> class using the static accessor <see cref="DataRepository.LicenseXuserProvider"/>.
	///	Then just use method <see cref="LicenseXuserProvider.SetConnectionString(System.String)"/> to set the connection string.
	/// </remarks>
	public abstract class LicenseXuserProviderBase : LicenseXuserProviderBaseCore
	{
		#region Constructors
		
		/// <summary>
		/// 	Creates a new <see cref="LicenseXuserProviderBase"/> instance.
		/// </summary>
		protected LicenseXuserProviderBase():base()
		{

		}
		#endregion Constructors
	}
}
