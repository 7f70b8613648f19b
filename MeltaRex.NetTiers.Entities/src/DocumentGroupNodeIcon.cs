using System;
using System.Security.Permissions;
using System.Xml.Serialization;
using System.ComponentModel.DataAnnotations;

using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Entities.Validation;

namespace MeltaRex.NetTiers.Entities
{
	/// <summary>
	/// Represents the view data for the vv_DocumentGroupNodeIcon object. 
	/// This object inherits from the <see cref="DocumentGroupNodeIconBase"/> object.
	/// </summary>
	[Serializable]
	[CLSCompliant(true)]
	public class DocumentGroupNodeIcon : DocumentGroupNodeIconBase
	{
		/// <summary>
		/// Creates new <see cref="DocumentGroupNodeIcon"/> instance.
		/// </summary>
		public DocumentGroupNodeIcon() : base() {}
	} //End Class
} //End namespace
