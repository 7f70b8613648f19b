/*
 * Lists the two columns of the DocumentPropertyValueGrade table. The first ColumnEnum boolean is
 * true only on PropertyValueId, the member documented as primary key.
 */
namespace MeltaRex.NetTiers.Entities
{
	using System;
	using System.Data;
#region DocumentPropertyValueGradeColumn Enumerations

	/// <summary>
	/// Enumerate the DocumentPropertyValueGrade table columns.
	/// </summary>
	[Serializable]
	public enum DocumentPropertyValueGradeColumn
	{
		///<summary>
		///Primary Key
		///</summary>
		[EnumTextValue("Property Value Id")]
		[ColumnEnum("PropertyValueId", typeof(System.Int32), System.Data.DbType.Int32, true, false, false)]
		PropertyValueId = 1,
		/// <summary>
		/// Grade is Int16, the same width as the short Grade property of
		/// IDocumentPropertyValueGrade.
		/// </summary>
		[EnumTextValue("Grade")]
		[ColumnEnum("Grade", typeof(System.Int16), System.Data.DbType.Int16, false, false, false)]
		Grade = 2,
	}
	#endregion DocumentPropertyValueGradeColumn Enumerations
}
