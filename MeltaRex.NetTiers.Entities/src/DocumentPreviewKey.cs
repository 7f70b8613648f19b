using System;
using System.Collections;
using System.Xml.Serialization;
using System.Collections.Generic;

namespace MeltaRex.NetTiers.Entities
{
	/// <summary>
	/// Represents the primary key for the 'Document_Preview' table.   It contains one property per table column.
	/// This object is serializable, so it can be passed to an ASMX Web Service or to/from a WSE Web Service. 
	/// </summary>
	[Serializable]
	[CLSCompliant(true)]
	public class DocumentPreviewKey : EntityKeyBase
	{
        private DocumentPreviewBase _entity;

		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="DocumentPreviewKey"/> class.
		/// </summary>
		public DocumentPreviewKey() {}
		
		/// <summary>
		/// Initializes a new instance of the <see cref="DocumentPreviewKey"/> class.
		/// </summary>
		public DocumentPreviewKey(DocumentPreviewBase entity)
		{
			// Setting Entity before DocumentId lets the assignment below write through to the
			// entity, where the equality check stops it as a no-op.
			Entity = entity;
			if (entity != null)
			{
				// Copies the entity's current id; a null entity leaves the key at 0.
				DocumentId = entity.DocumentId;
			}
		}
		
		/// <summary>
		/// Initializes a new instance of the <see cref="DocumentPreviewKey"/> class.
		/// </summary>
		public DocumentPreviewKey(int _documentId)
		{
			// No entity is attached, so this key does not update any entity.
			this.DocumentId = _documentId;
		}

    	#endregion Constructors
    	
    	#region Properties
    	
		/// <summary>
		/// Gets or sets the DocumentPreview instance.
		/// </summary>
		public DocumentPreviewBase Entity
		{
			get
			{
				return _entity;
			}
			set
			{
				_entity = value;
			}
		}
		
		#region DocumentId
		private int _documentId;
		/// <summary>
		/// Gets or sets the DocumentId property.
		/// </summary>
		public int DocumentId
		{
			get { return _documentId; }
			set
			{
				// Writing the key also changes the entity, whose setter writes back here; the
				// equality check there ends the cycle.
				if (Entity != null)
				{
					Entity.DocumentId = value;
				}
				_documentId = value;
			}
		}
		#endregion Document
		
		#endregion Properties

		#region Load

		/// <summary>
		/// Loads the key with data.
		/// </summary>
		/// <param name="values">The values to load the key with.</param>
		public override void Load(IDictionary values)
		{
			if (values != null)
			{
				
				// A missing or null "DocumentId" entry becomes 0 rather than throwing; a null
				// dictionary leaves the key unchanged.
				this.DocumentId = values["DocumentId"] != null ? (int) EntityUtil.ChangeType(values["DocumentId"], typeof(int)) : (int)0;
			}
		}
		#endregion

		#region ToDictionary
		/// <summary>
		/// Returns the primary key as a IDictionary object.
		/// </summary>
		/// <returns>A <see cref="IDictionary"/> that contains the key/value pair.</returns>
		public override IDictionary ToDictionary()
		{
			IDictionary values = new Hashtable();
			
			// The dictionary key "DocumentId" matches the name Load reads.
			values.Add("DocumentId", DocumentId);
			return values;
		}
		#endregion

		#region ToString
		/// <summary>
		/// Returns a string that represents the current <see cref="DocumentPreviewKey"/>.
		/// </summary>
		/// <returns>A <see cref="String" /> that represents the current <see cref="DocumentPreviewKey"/>.</returns>
		public override string ToString()
		{
			return String.Format("DocumentId: {0}{1}", DocumentId, System.Environment.NewLine);
		}
		#endregion

	} // End class
} // End namespace
