/*
 * Enumerates the seven ExternalDataSource table columns. TypeId is Int16, like the Id in
 * ExternalDataSourceTypeEnumColumn. The static values in ExternalDataSourceTypeEnumList are 1 and
 * 2, so a TypeId value can be compared with that list after a cast.
 */
namespace MeltaRex.NetTiers.Entities
{
	using System;
	using System.Data;
#region ExternalDataSourceColumn Enumerations

	/// <summary>
	/// Enumerate the ExternalDataSource table columns.
	/// </summary>
	[Serializable]
	public enum ExternalDataSourceColumn
	{
		///<summary>
		///Primary Key
		///</summary>
		[EnumTextValue("Id")]
		[ColumnEnum("Id", typeof(System.Int16), System.Data.DbType.Int16, true, true, false)]
		Id = 1,
		[EnumTextValue("Name")]
		[ColumnEnum("Name", typeof(System.String), System.Data.DbType.AnsiString, false, false, false, 500)]
		Name = 2,
		/// <summary>
		/// The connection string has a length argument of 5000, the largest in any enum shown here.
		/// </summary>
		[EnumTextValue("Udl Connection String")]
		[ColumnEnum("UdlConnectionString", typeof(System.String), System.Data.DbType.AnsiString, false, false, false, 5000)]
		UdlConnectionString = 3,
		/// <summary>
		/// SqlCommandText and SearchParamPropTypesXml carry no length argument, so no size is
		/// recorded for them.
		/// </summary>
		[EnumTextValue("Sql Command Text")]
		[ColumnEnum("SqlCommandText", typeof(System.String), System.Data.DbType.AnsiString, false, false, false)]
		SqlCommandText = 4,
		[EnumTextValue("Search Param Prop Types Xml")]
		[ColumnEnum("SearchParamPropTypesXml", typeof(System.String), System.Data.DbType.AnsiString, false, false, true)]
		SearchParamPropTypesXml = 5,
		/// <summary>
		/// ExternalDataSourceTypeEnumList gives 1 as ODBC_Datasource and 2 as Web_Endpoint.
		/// </summary>
		[EnumTextValue("Type Id")]
		[ColumnEnum("TypeId", typeof(System.Int16), System.Data.DbType.Int16, false, false, false)]
		TypeId = 6,
		/// <summary>
		/// Url and SearchParamPropTypesXml are the only members of this enum with the third
		/// ColumnEnum boolean set.
		/// </summary>
		[EnumTextValue("Url")]
		[ColumnEnum("Url", typeof(System.String), System.Data.DbType.AnsiString, false, false, true)]
		Url = 7,
	}
	#endregion ExternalDataSourceColumn Enumerations
}
