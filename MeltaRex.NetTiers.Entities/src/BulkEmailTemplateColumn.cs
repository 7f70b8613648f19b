using System;
using System.Data.Common;
using MeltaRex.NetTiers.Entities;

namespace MeltaRex.NetTiers.Entities
{
	/// <summary>
	/// Enumerates the columns of a BulkEmailTemplate.
	/// </summary>
	[System.Serializable]
	public enum BulkEmailTemplateColumn : int
	{
		/// <summary>
		/// DB column: [Bulk.Email BulkEmailTemplate].[Id], Not Null = True, Data Type = System.Int16
		/// </summary>
		[EnumTextValue("Id")]
		[ColumnEnum("Id", typeof(System.Int16), System.Data.DbType.Int16, true, true, false)]
		Id = 1,
		
		/// <summary>
		/// DB column: [Bulk.Email BulkEmailTemplate].[Name], Not Null = True, Data Type = System.String
		/// </summary>
		[EnumTextValue("Name")]
		[ColumnEnum("Name", typeof(System.String), System.Data.DbType.AnsiString, false, false, false, 255)]
		Name = 2,
		
		/// <summary>
		/// DB column: [Bulk.Email BulkEmailTemplate].[Html], Not Null = False, Data Type = System.String
		/// </summary>
		[EnumTextValue("Html")]
		[ColumnEnum("Html", typeof(System.String), System.Data.DbType.AnsiString, false, false, true)]
		Html = 3,
		
		/// <summary>
		/// DB column: [Bulk.Email BulkEmailTemplate].[Subject], Not Null = False, Data Type = System.String
		/// </summary>
		[EnumTextValue("Subject")]
		[ColumnEnum("Subject", typeof(System.String), System.Data.DbType.AnsiString, false, false, true, 255)]
		Subject = 4,
		
		/// <summary>
		/// DB column: [Bulk.Email BulkEmailTemplate].[EmailProfileId], Not Null = False, Data Type = System.Int16
		/// </summary>
		[EnumTextValue("Email Profile Id")]
		[ColumnEnum("EmailProfileId", typeof(System.Int16), System.Data.DbType.Int16, false, false, true)]
		EmailProfileId = 5,
		
		/// <summary>
		/// DB column: [Bulk.Email BulkEmailTemplate].[SendDocumentAsAttachment], Not Null = False, Data Type = System.Boolean
		/// </summary>
		[EnumTextValue("Send Document As Attachment")]
		[ColumnEnum("SendDocumentAsAttachment", typeof(System.Boolean), System.Data.DbType.Boolean, false, false, true)]
		SendDocumentAsAttachment = 6,
		
		/// <summary>
		/// DB column: [Bulk.Email BulkEmailTemplate].[HtmlDocumentTemplateId], Not Null = False, Data Type = System.Int32
		/// </summary>
		[EnumTextValue("Html Document Template Id")]
		[ColumnEnum("HtmlDocumentTemplateId", typeof(System.Int32), System.Data.DbType.Int32, false, false, true)]
		HtmlDocumentTemplateId = 7
	}//End enum

	/// <summary>
	/// Handler for BulkEmailTemplate events.
	/// </summary>
	public delegate void BulkEmailTemplateEventHandler(object sender, BulkEmailTemplateEventArgs e);
}//End namespace
