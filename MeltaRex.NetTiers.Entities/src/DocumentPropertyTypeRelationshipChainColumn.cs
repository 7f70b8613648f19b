using System;
using System.Data.Common;
using MeltaRex.NetTiers.Entities;

namespace MeltaRex.NetTiers.Entities
{
	/// <summary>
	/// Enumerates the columns of a DocumentPropertyTypeRelationshipChain.
	/// </summary>
	[System.Serializable]
	public enum DocumentPropertyTypeRelationshipChainColumn : int
	{
		/// <summary>
		/// DB column: [XDocs DocumentPropertyTypes DocumentPropertyTypeRelationshipChain].[Id], Not Null = True, Data Type = System.Int32
		/// </summary>
		[EnumTextValue("Id")]
		[ColumnEnum("Id", typeof(System.Int32), System.Data.DbType.Int32, true, true, false)]
		Id = 1,
		
		/// <summary>
		/// DB column: [XDocs DocumentPropertyTypes DocumentPropertyTypeRelationshipChain].[Name], Not Null = False, Data Type = System.String
		/// </summary>
		[EnumTextValue("Name")]
		[ColumnEnum("Name", typeof(System.String), System.Data.DbType.AnsiString, false, false, true, 50)]
		Name = 2
	}//End enum

	/// <summary>
	/// Handler for DocumentPropertyTypeRelationshipChain events.
	/// </summary>
	public delegate void DocumentPropertyTypeRelationshipChainEventHandler(object sender, DocumentPropertyTypeRelationshipChainEventArgs e);
}//End namespace
