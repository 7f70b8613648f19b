namespace MeltaRex.NetTiers.Entities
{
	using System;
	
	#region ExternalDataSourceTypeEnumList Enumerations
	/// <summary>
	/// Lists the static data from the ExternalDataSourceTypeEnum table.
	/// </summary>
	[Serializable,Flags]
	public enum ExternalDataSourceTypeEnumList
	{
		/// <summary>
		/// Corresponds to the data set on row 1 in the enum
		/// </summary>
		ODBC_Datasource = 1,
		
		/// <summary>
		/// Corresponds to the data set on row 2 in the enum
		/// </summary>
		Web_Endpoint = 2,
	}
	#endregion
}
