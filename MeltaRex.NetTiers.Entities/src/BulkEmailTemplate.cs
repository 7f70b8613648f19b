using System;
using System.Xml.Serialization;

using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Entities.Validation;
using static MeltaRex.NetTiers.Entities.Validation.CommonRules;

namespace MeltaRex.NetTiers.Entities
{
	///<summary>
	/// An object representation of the 'Bulk_Email_Template' table. Pulls the attachment settings and the default email
	///settings for the template.<br/>
	///</summary>
	[Serializable, CLSCompliant(true)]
	public class BulkEmailTemplate : BulkEmailTemplateBase
	{
		
		/// <summary>
		/// Constructor.
		/// </summary>
		public BulkEmailTemplate()
			: base()
		{
		}
	}	
}
