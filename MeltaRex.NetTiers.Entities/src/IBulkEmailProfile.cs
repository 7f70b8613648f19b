/*
 * Declares the bulk email profile contract: mail server host and port, SSL and authentication
 * choices, sender, recipient and CC address options, and the BulkEmailTemplate rows linked to the
 * profile. Most options are Nullable<bool>, so each has three states, and readers must treat null
 * separately from false.
 */
namespace MeltaRex.NetTiers.Entities
{
	#region using directives

	using System;
	using MeltaRex.NetTiers.Entities;

	#endregion
	
	/// <summary>
	/// Represents a BulkEmailProfile in the DataSource.
	/// </summary>
	public partial interface IBulkEmailProfile
	{
		#region Properties
	
		/// <summary>
		/// Id is short, the same width as the Nullable&lt;short&gt; EmailProfileId of
		/// IBulkEmailTemplate.
		/// </summary>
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
		
		System.Nullable<bool> UseGmail
		{
			get;
			set;
		}	
		
		string Host
		{
			get;
			set;
		}	
		
		/// <summary>
		/// Port is a string, not a number, so any numeric use needs a parse that copes with
		/// non-numeric text.
		/// </summary>
		string Port
		{
			get;
			set;
		}	
		
		System.Nullable<bool> UseSsl
		{
			get;
			set;
		}	
		
		System.Nullable<bool> UseWindowsAuth
		{
			get;
			set;
		}	
		
		System.Nullable<bool> UseCustomAuth
		{
			get;
			set;
		}	
		
		string CustomAuthUsername
		{
			get;
			set;
		}	
		
		string CustomAuthPassword
		{
			get;
			set;
		}	
		
		System.Nullable<bool> UseLoggedInUserAsSendersEmail
		{
			get;
			set;
		}	
		
		System.Nullable<bool> UseEmailForSendersEmail
		{
			get;
			set;
		}	
		
		string SendersEmail
		{
			get;
			set;
		}	
		
		System.Nullable<bool> UseEmailForRecipientEmail
		{
			get;
			set;
		}	
		
		string RecipientEmail
		{
			get;
			set;
		}	
		
		System.Nullable<bool> UsePropertyForReciptentEmail
		{
			get;
			set;
		}	
		
		/// <summary>
		/// ReciptentEmailTypeId is Nullable&lt;short&gt;, the same width as PropertyTypeId in
		/// IDocumentPropertyType.
		/// </summary>
		System.Nullable<short> ReciptentEmailTypeId
		{
			get;
			set;
		}	
		
		System.Nullable<bool> UseExternalDatasourceForReciptentEmail
		{
			get;
			set;
		}	
		
		System.Nullable<bool> IncludeCc
		{
			get;
			set;
		}	
		
		System.Nullable<bool> UseLoggedInUserAsCcEmail
		{
			get;
			set;
		}	
		
		System.Nullable<bool> UseEmailForCcEmail
		{
			get;
			set;
		}	
		
		string CcEmail
		{
			get;
			set;
		}	
		
		string ExternalDatasourceName
		{
			get;
			set;
		}	
					
		#endregion Properties
		
		/// <summary>
		/// Clone returns object, so callers cast the result back to the entity type.
		/// </summary>
		Object Clone();
		
		#region Source Navigation Properties		
			
		/// <summary>
		/// These are the templates reached from this profile. Their EmailProfileId has the width of
		/// Id above.
		/// </summary>
		TList<BulkEmailTemplate> BulkEmailTemplateCollection
		{
			get;
			set;
		}

		#endregion Source Navigation Properties
		
	} // End Interface
} // End namespace
