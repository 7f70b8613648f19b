namespace MeltaRex.NetTiers.Services
{
	using System;
	
	///<summary>
	///An instance of the "DocumentPropertyTypeRelationshipGroupService" type.
	///</summary>
	[System.CLSCompliant(true)]
	public class DocumentPropertyTypeRelationshipGroupService : DocumentPropertyTypeRelationshipGroupServiceBase
	{
		/// <summary>
		/// Creates a new instance of the <see cref="DocumentPropertyTypeRelationshipGroupService"/> class.
		/// </summary>
		public DocumentPropertyTypeRelationshipGroupService()
		{
		}
	}//End Class
}//End namespace
