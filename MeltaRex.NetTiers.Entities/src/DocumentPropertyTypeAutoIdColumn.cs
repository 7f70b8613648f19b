using System;
using System.Data.Common;
using MeltaRex.NetTiers.Entities;

namespace MeltaRex.NetTiers.Entities
{
	/// <summary>
	/// Enumerates the columns of a DocumentPropertyTypeAutoId.
	/// </summary>
	[System.Serializable]
	public enum DocumentPropertyTypeAutoIdColumn : int
	{
		/// <summary>
		/// DB column: [XDocs DocumentPropertyTypes DocumentPropertyTypeAutoId].[PropTypeId], Not Null = True, Data Type = System.Int16
		/// </summary>
		[EnumTextValue("Prop Type Id")]
		[ColumnEnum("PropTypeId", typeof(System.Int16), System.Data.DbType.Int16, true, false, false)]
		PropTypeId = 1,
		
		/// <summary>
		/// DB column: [XDocs DocumentPropertyTypes DocumentPropertyTypeAutoId].[NextAutoId], Not Null = True, Data Type = System.Int32
		/// </summary>
		[EnumTextValue("Next Auto Id")]
		[ColumnEnum("NextAutoId", typeof(System.Int32), System.Data.DbType.Int32, false, false, false)]
		NextAutoId = 2,
		
		/// <summary>
		/// DB column: [XDocs DocumentPropertyTypes DocumentPropertyTypeAutoId].[IncrementAmount], Not Null = True, Data Type = System.Int32
		/// </summary>
		[EnumTextValue("Increment Amount")]
		[ColumnEnum("IncrementAmount", typeof(System.Int32), System.Data.DbType.Int32, false, false, false)]
		IncrementAmount = 3,
		
		/// <summary>
		/// DB column: [XDocs DocumentPropertyTypes DocumentPropertyTypeAutoId].[Prefix], Not Null = False, Data Type = System.String
		/// </summary>
		[EnumTextValue("Prefix")]
		[ColumnEnum("Prefix", typeof(System.String), System.Data.DbType.AnsiString, false, false, true, 200)]
		Prefix = 4,
		
		/// <summary>
		/// DB column: [XDocs DocumentPropertyTypes DocumentPropertyTypeAutoId].[Postfix], Not Null = False, Data Type = System.String
		/// </summary>
		[EnumTextValue("Postfix")]
		[ColumnEnum("Postfix", typeof(System.String), System.Data.DbType.AnsiString, false, false, true, 200)]
		Postfix = 5,
		
		/// <summary>
		/// DB column: [XDocs DocumentPropertyTypes DocumentPropertyTypeAutoId].[IsEFormOnly], Not Null = True, Data Type = System.Boolean
		/// </summary>
		[EnumTextValue("Is Eform Only")]
		[ColumnEnum("IsEFormOnly", typeof(System.Boolean), System.Data.DbType.Boolean, false, false, false)]
		IsEformOnly = 6
	}//End enum

	/// <summary>
	/// Handler for DocumentPropertyTypeAutoId events.
	/// </summary>
	public delegate void DocumentPropertyTypeAutoIdEventHandler(object sender, DocumentPropertyTypeAutoIdEventArgs e);
}//End namespace
