#region Using directives
using System.Data.SqlClient;
using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Data;
#endregion

namespace MeltaRex.NetTiers.Data.Bases
{	
	///<summary>
	/// The base class for NotificationProvider that access the Notification table in the database.
	///</summary>
	public abstract class NotificationProviderBase : NotificationProviderBaseCore
	{
		#region Constructors
		///<summary>
		/// Creates a new <see cref="NotificationProviderBase"/> instance.
		///</summary>
		protected NotificationProviderBase():base()
		{
		}
		#endregion Constructors
		
	} // end class
} // end namespace
