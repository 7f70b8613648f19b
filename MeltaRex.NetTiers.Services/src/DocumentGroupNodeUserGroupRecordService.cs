namespace MeltaRex.NetTiers.Services
{
	///<summary>
	/// Service class to manage entities, server side.
	///</summary>
	[System.CLSCompliant(true)]
	public class DocumentGroupNodeUserGroupRecordService : DocumentGroupNodeUserGroupRecordServiceBase
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="DocumentGroupNodeUserGroupRecordService"/> class.
		/// </summary>
		public DocumentGroupNodeUserGroupRecordService()
		{
		}
	}
} // end namespace
