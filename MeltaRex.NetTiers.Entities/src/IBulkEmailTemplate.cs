/*
 * Declares the bulk email template contract: a name, HTML body and subject, an attachment flag,
 * and nullable references to an email profile and an HTML document template.
 */
namespace MeltaRex.NetTiers.Entities
{
	#region using directives

	using System;
	using MeltaRex.NetTiers.Entities;

	#endregion
	
	/// <summary>
	/// Represents a BulkEmailTemplate in the DataSource.
	/// </summary>
	public partial interface IBulkEmailTemplate
	{
		#region Properties
	
		short Id
		{
			get;
			set;
		}	
		
		string Name
		{
			get;
			set;
		}	
		
		string Html
		{
			get;
			set;
		}	
		
		string Subject
		{
			get;
			set;
		}	
		
		/// <summary>
		/// Nullable&lt;short&gt; matches the short Id of IBulkEmailProfile, and null leaves the
		/// template with no profile value.
		/// </summary>
		System.Nullable<short> EmailProfileId
		{
			get;
			set;
		}	
		
		System.Nullable<bool> SendDocumentAsAttachment
		{
			get;
			set;
		}	
		
		System.Nullable<int> HtmlDocumentTemplateId
		{
			get;
			set;
		}	
					
		#endregion Properties

		Object Clone();
	} // End Interface
} // End namespace
