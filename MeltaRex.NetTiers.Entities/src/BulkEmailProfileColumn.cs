#region Using Directives

using System;

#endregion

namespace MeltaRex.NetTiers.Entities
{
	#region BulkEmailProfileColumn

	/// <summary>
	/// Enumerate the BulkEmailProfile columns, numbered from 1 in the order of the table's columns.
	/// </summary>
	[Serializable]
	public enum BulkEmailProfileColumn : int
	{
		///<summary>
		/// Id : 
		///</summary>
		[EnumTextValue("Id")]
		[ColumnEnum("Id", typeof(System.Int16), System.Data.DbType.Int16, true, true, false)]
		Id = 1,

		///<summary>
		/// Name : 
		///</summary>
		[EnumTextValue("Name")]
		[ColumnEnum("Name", typeof(System.String), System.Data.DbType.String, false, false, true, 500)]
		Name = 2,

		///<summary>
		/// UseGmail : 
		///</summary>
		[EnumTextValue("Use Gmail")]
		[ColumnEnum("UseGmail", typeof(System.Boolean), System.Data.DbType.Boolean, false, false, true)]
		UseGmail = 3,

		///<summary>
		/// Host : 
		///</summary>
		[EnumTextValue("Host")]
		[ColumnEnum("Host", typeof(System.String), System.Data.DbType.String, false, false, true, 500)]
		Host = 4,

		///<summary>
		/// Port : 
		///</summary>
		[EnumTextValue("Port")]
		[ColumnEnum("Port", typeof(System.String), System.Data.DbType.String, false, false, true, 500)]
		Port = 5,

		///<summary>
		/// UseSsl : 
		///</summary>
		[EnumTextValue("Use Ssl")]
		[ColumnEnum("UseSsl", typeof(System.Boolean), System.Data.DbType.Boolean, false, false, true)]
		UseSsl = 6,

		///<summary>
		/// UseWindowsAuth : 
		///</summary>
		[EnumTextValue("Use Windows Auth")]
		[ColumnEnum("UseWindowsAuth", typeof(System.Boolean), System.Data.DbType.Boolean, false, false, true)]
		UseWindowsAuth = 7,

		///<summary>
		/// UseCustomAuth : 
		///</summary>
		[EnumTextValue("Use Custom Auth")]
		[ColumnEnum("UseCustomAuth", typeof(System.Boolean), System.Data.DbType.Boolean, false, false, true)]
		UseCustomAuth = 8,

		///<summary>
		/// CustomAuthUsername : 
		///</summary>
		[EnumTextValue("Custom Auth Username")]
		[ColumnEnum("CustomAuthUsername", typeof(System.String), System.Data.DbType.String, false, false, true, 500)]
		CustomAuthUsername = 9,

		///<summary>
		/// CustomAuthPassword : 
		///</summary>
		[EnumTextValue("Custom Auth Password")]
		[ColumnEnum("CustomAuthPassword", typeof(System.String), System.Data.DbType.String, false, false, true, 500)]
		CustomAuthPassword = 10,

		///<summary>
		/// UseLoggedInUserAsSendersEmail : 
		///</summary>
		[EnumTextValue("Use Logged In User As Senders Email")]
		[ColumnEnum("UseLoggedInUserAsSendersEmail", typeof(System.Boolean), System.Data.DbType.Boolean, false, false, true)]
		UseLoggedInUserAsSendersEmail = 11,

		///<summary>
		/// UseEmailForSendersEmail : 
		///</summary>
		[EnumTextValue("Use Email For Senders Email")]
		[ColumnEnum("UseEmailForSendersEmail", typeof(System.Boolean), System.Data.DbType.Boolean, false, false, true)]
		UseEmailForSendersEmail = 12,

		///<summary>
		/// SendersEmail : 
		///</summary>
		[EnumTextValue("Senders Email")]
		[ColumnEnum("SendersEmail", typeof(System.String), System.Data.DbType.String, false, false, true, 500)]
		SendersEmail = 13,

		///<summary>
		/// UseEmailForRecipientEmail : 
		///</summary>
		[EnumTextValue("Use Email For Recipient Email")]
		[ColumnEnum("UseEmailForRecipientEmail", typeof(System.Boolean), System.Data.DbType.Boolean, false, false, true)]
		UseEmailForRecipientEmail = 14,

		///<summary>
		/// RecipientEmail : 
		///</summary>
		[EnumTextValue("Recipient Email")]
		[ColumnEnum("RecipientEmail", typeof(System.String), System.Data.DbType.String, false, false, true, 500)]
		RecipientEmail = 15,

		///<summary>
		/// UsePropertyForReciptentEmail : 
		///</summary>
		[EnumTextValue("Use Property For Reciptent Email")]
		[ColumnEnum("UsePropertyForReciptentEmail", typeof(System.Boolean), System.Data.DbType.Boolean, false, false, true)]
		UsePropertyForReciptentEmail = 16,

		///<summary>
		/// ReciptentEmailTypeId : 
		///</summary>
		[EnumTextValue("Reciptent Email Type Id")]
		[ColumnEnum("ReciptentEmailTypeId", typeof(System.Int16), System.Data.DbType.Int16, false, false, true)]
		ReciptentEmailTypeId = 17,

		///<summary>
		/// UseExternalDatasourceForReciptentEmail : 
		///</summary>
		[EnumTextValue("Use External Datasource For Reciptent Email")]
		[ColumnEnum("UseExternalDatasourceForReciptentEmail", typeof(System.Boolean), System.Data.DbType.Boolean, false, false, true)]
		UseExternalDatasourceForReciptentEmail = 18,

		///<summary>
		/// IncludeCc : 
		///</summary>
		[EnumTextValue("Include Cc")]
		[ColumnEnum("IncludeCc", typeof(System.Boolean), System.Data.DbType.Boolean, false, false, true)]
		IncludeCc = 19,

		///<summary>
		/// UseLoggedInUserAsCcEmail : 
		///</summary>
		[EnumTextValue("Use Logged In User As Cc Email")]
		[ColumnEnum("UseLoggedInUserAsCcEmail", typeof(System.Boolean), System.Data.DbType.Boolean, false, false, true)]
		UseLoggedInUserAsCcEmail = 20,

		///<summary>
		/// UseEmailForCcEmail : 
		///</summary>
		[EnumTextValue("Use Email For Cc Email")]
		[ColumnEnum("UseEmailForCcEmail", typeof(System.Boolean), System.Data.DbType.Boolean, false, false, true)]
		UseEmailForCcEmail = 21,

		///<summary>
		/// CcEmail : 
		///</summary>
		[EnumTextValue("Cc Email")]
		[ColumnEnum("CcEmail", typeof(System.String), System.Data.DbType.String, false, false, true, 500)]
		CcEmail = 22,

		///<summary>
		/// ExternalDatasourceName : 
		///</summary>
		[EnumTextValue("External Datasource Name")]
		[ColumnEnum("ExternalDatasourceName", typeof(System.String), System.Data.DbType.String, false, false, true, 500)]
		ExternalDatasourceName = 23
	}//End enum

	#endregion BulkEmailProfileColumn

	/// <summary>
	/// Represents the method that will handle the ColumnChanging and ColumnChanged events of <see cref="BulkEmailProfile"/>.
	/// </summary>
	public delegate void BulkEmailProfileEventHandler(object sender, BulkEmailProfileEventArgs e);
}
