using System;
using System.Security.Permissions;
using System.Xml.Serialization;
using System.ComponentModel.DataAnnotations;

using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Entities.Validation;

namespace MeltaRex.NetTiers.Entities
{
	/// <summary>
	/// Represents a record in the 'Document_Preview' table.
	/// 
	/// This object inherits from the DocumentPreviewBase object, which inherits from the EntityBase class.
	/// </summary>
	[Serializable]
	[CLSCompliant(true)]
	public class DocumentPreview : DocumentPreviewBase
	{
		#region Public Methods

		/// <summary>
		/// Creates new <see cref="DocumentPreview"/> instance.
		/// </summary>
		public DocumentPreview() : base() {}

        #endregion Public Methods
	} //End Class
} //End namespace
