namespace MeltaRex.NetTiers.Services
{
		/// <summary>
		/// Contains the service layer logic and business methods for the  'UserViewAccessToDocumentInfo' table.
		/// </summary>	
		[System.CLSCompliant(true)]
		public class UserViewAccessToDocumentInfoService : UserViewAccessToDocumentInfoServiceBase
		{
		} // End Class
} // End Namespace
