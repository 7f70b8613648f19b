#region Using Directives

using System;
using System.ComponentModel;// For: Description Attribute
using System.Data.SqlTypes;// For: MinValue and MaxValue for SqlTypes
using System.Xml.Serialization;
using System.ComponentModel.DataAnnotations;	// For: EnumDataType
using System.Resources;

#endregion

namespace MeltaRex.NetTiers.Entities
{
	#region SequenceColumn
	
	/// <summary>
	/// Enumerate the Sequence table's columns.
	/// </summary>
	[Serializable]
	public enum SequenceColumn: int
	{	
		///<summary>
		/// Id : 
		///</summary>
		[EnumTextValue("Id")]
		[ColumnEnum("Id", typeof(System.Int32), System.Data.DbType.Int32, true, false, false)]
		Id = 1,
		
		///<summary>
		/// Sequence : 
		///</summary>
		[EnumTextValue("Sequence")]
		[ColumnEnum("Sequence", typeof(System.String), System.Data.DbType.AnsiString, false, false, true)]
		Sequence = 2
	}//End enum
	#endregion SequenceColumn
}
