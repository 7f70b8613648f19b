using System;
using System.Data.Common;
using MeltaRex.NetTiers.Entities;

namespace MeltaRex.NetTiers.Entities
{
	/// <summary>
	/// Enumerates the columns of a DocumentPropertyTypeRelationship.
	/// </summary>
	[System.Serializable]
	public enum DocumentPropertyTypeRelationshipColumn : int
	{
		/// <summary>
		/// DB column: [XDocs DocumentPropertyTypes DocumentPropertyTypeRelationship].[Id], Not Null = True, Data Type = System.Int32
		/// </summary>
		[EnumTextValue("Id")]
		[ColumnEnum("Id", typeof(System.Int32), System.Data.DbType.Int32, true, true, false)]
		Id = 1,
		
		/// <summary>
		/// DB column: [XDocs DocumentPropertyTypes DocumentPropertyTypeRelationship].[ChainId], Not Null = True, Data Type = System.Int32
		/// </summary>
		[EnumTextValue("Chain Id")]
		[ColumnEnum("ChainId", typeof(System.Int32), System.Data.DbType.Int32, false, false, false)]
		ChainId = 2,
		
		/// <summary>
		/// DB column: [XDocs DocumentPropertyTypes DocumentPropertyTypeRelationship].[TypeID], Not Null = True, Data Type = System.Int16
		/// </summary>
		[EnumTextValue("Type Id")]
		[ColumnEnum("TypeID", typeof(System.Int16), System.Data.DbType.Int16, false, false, false)]
		TypeId = 3
	}//End enum

	/// <summary>
	/// Handler for DocumentPropertyTypeRelationship events.
	/// </summary>
	public delegate void DocumentPropertyTypeRelationshipEventHandler(object sender, DocumentPropertyTypeRelationshipEventArgs e);
}//End namespace
