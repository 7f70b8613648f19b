using System;
using System.Data.SqlClient;
using System.Net.Mail;
using System.Transactions;

namespace MeltaRex.NetTiers.Services
{ 
	/// <summary>
	/// Carries no members of its own, so every operation comes from IoErrorServiceBase; custom
	/// behaviour for this service goes in this class.
	/// </summary>
	[CLSCompliant(true)]
	public class IoErrorService : IoErrorServiceBase
	{
		
		#region Construstors
	
		/// <summary>	
		/// Initializes a new instance of the IoErrorService class.
		/// </summary>
		public IoErrorService() : base()
		{
		}
		#endregion Constructors
	} // End Class
} // End namespace
