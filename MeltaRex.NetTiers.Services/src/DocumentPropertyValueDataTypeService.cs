namespace MeltaRex.NetTiers.Services
{
	/// <summary>
	/// 	The service class for document property value data types.
	/// </summary>
	/// <seealso cref="DocumentPropertyValueDataTypeServiceBase"/>

	[System.CLSCompliant(true)]
	public class DocumentPropertyValueDataTypeService : DocumentPropertyValueDataTypeServiceBase
	{
		/// <summary>
		/// Parameterless constructor adds no state; all behaviour comes from the base service.
		/// </summary>
		public DocumentPropertyValueDataTypeService() : base(){}
	}
}
