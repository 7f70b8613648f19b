namespace MeltaRex.NetTiers.Services
{
	/// <summary>
	///	This class is the Service class for the DocumentPropertyValueDataTypeFile entity.
	/// </summary>
	[System.CLSCompliant(true)]
	public class DocumentPropertyValueDataTypeFileService : DocumentPropertyValueDataTypeFileServiceBase
	{
		#region Constructors
		/// <summary>
		/// Parameterless public constructor adds nothing; all behaviour comes from
		/// DocumentPropertyValueDataTypeFileServiceBase.
		/// </summary>
		public DocumentPropertyValueDataTypeFileService()
		{
		}
		#endregion
	}
}
