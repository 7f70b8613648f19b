/*
 * Enumerates the DocumentPropertyValueToolTip table columns, keyed by Property_Value_ID, for the
 * IDocumentPropertyValueToolTip entity.
 */
namespace MeltaRex.NetTiers.Entities
{
	using System;
	using System.Data;
#region DocumentPropertyValueToolTipColumn Enumerations

	/// <summary>
	/// Enumerate the DocumentPropertyValueToolTip table columns.
	/// </summary>
	[Serializable]
	public enum DocumentPropertyValueToolTipColumn
	{
		///<summary>
		///Primary Key
		///</summary>
		[EnumTextValue("Property Value Id")]
		[ColumnEnum("Property_Value_ID", typeof(System.Int32), System.Data.DbType.Int32, true, false, false)]
		PropertyValueId = 1,
		/// <summary>
		/// Tooltip is AnsiString with a length argument of 2000. Its third ColumnEnum boolean is
		/// false, like Grade and unlike File, Filename and the icon columns.
		/// </summary>
		[EnumTextValue("Tooltip")]
		[ColumnEnum("Tooltip", typeof(System.String), System.Data.DbType.AnsiString, false, false, false, 2000)]
		Tooltip = 2,
	}
	#endregion DocumentPropertyValueToolTipColumn Enumerations
}
