namespace MeltaRex.NetTiers.Services
{
	/// <summary>
	/// Summary description for DocumentInfoService.
	/// </summary>
	[System.CLSCompliant(true)]
	public class DocumentInfoService : DocumentInfoServiceBase
	{
		/// <summary>
		/// Empty constructor; all operations are inherited from DocumentInfoServiceBase.
		/// </summary>
		public DocumentInfoService()
		{
		}
	}
}
