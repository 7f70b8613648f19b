#region Using Directives
using System.Data.Sql;
using Microsoft.Practices.EnterpriseLibrary.Data;

using MeltaRex.NetTiers;
using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Data;
#endregion

namespace MeltaRex.NetTiers.Data.Bases
{
	/// <summary>
	/// Abstract base class for UserGroupRecord data providers.
	/// </summary>
	public abstract class UserGroupRecordProviderBase : UserGroupRecordProviderBaseCore
	{	
	
		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="UserGroupRecordProviderBase"/> class.
		/// </summary>
		protected UserGroupRecordProviderBase() : base()
		{
		}
		#endregion Constructors
	} //End Class
} // end namespace
