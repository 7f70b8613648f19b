using System;
using System.Data.Common;
using MeltaRex.NetTiers.Entities;

namespace MeltaRex.NetTiers.Entities
{
	/// <summary>
	/// Enumerates the columns of a DbVersion.
	/// </summary>
	[System.Serializable]
	public enum DbVersionColumn : int
	{
		/// <summary>
		/// DB column: [XDocs GlobalProperties DbVersion].[Version_ID], Not Null = True, Data Type = System.Int16
		/// </summary>
		[EnumTextValue("Version Id")]
		[ColumnEnum("Version_ID", typeof(System.Int16), System.Data.DbType.Int16, true, true, false)]
		VersionId = 1,
		
		/// <summary>
		/// DB column: [XDocs GlobalProperties DbVersion].[Version_Name], Not Null = False, Data Type = System.String
		/// </summary>
		[EnumTextValue("Version Name")]
		[ColumnEnum("Version_Name", typeof(System.String), System.Data.DbType.StringFixedLength, false, false, true, 10)]
		VersionName = 2
	}//End enum

	/// <summary>
	/// Handler for DbVersion events.
	/// </summary>
	public delegate void DbVersionEventHandler(object sender, DbVersionEventArgs e);
}//End namespace
