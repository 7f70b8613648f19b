using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace MeltaRex.NetTiers.Entities
{
	/// <summary>
	/// Wraps the unique identifier values for the <c>DocumentData</c> object.
	/// </summary>
	[Serializable, CLSCompliant(true)]
	public class DocumentDataKey : EntityKeyBase
	{
		#region Private Members
		
		/// <summary>
		/// Holds a reference to the Entity that this Key wraps.
		/// </summary>
		private DocumentDataBase _entity;
		
		/////////// Generated For CK:PK_Document_Data
		
		/// <summary>
		/// DocumentId 
		/// </summary>
		private System.Int64 _documentId;
		
		#endregion


		/// <summary>
		/// Initializes a new instance of the <see cref="DocumentDataKey"/> class.
		/// </summary>
		public DocumentDataKey()
		{
		}
		
		/// <summary>
		/// Initializes a new instance of the <see cref="DocumentDataKey"/> class.
		/// </summary>
		/// <param name="entity">A <c>DocumentData</c> object.</param>
		public DocumentDataKey(DocumentDataBase entity) 
		{		
			this.Entity = entity;
			if (entity != null)
			{
					// The value is passed on to the entity again; because the entity's setter
					// stops when the value is equal, this does not loop.
					this.DocumentId = entity.DocumentId;
			}		
		}
		
		/// <summary>
		/// Initializes a new instance of the <see cref="DocumentDataKey"/> class.
		/// </summary>
		public DocumentDataKey(System.Int64 _documentId)
		{
				this.DocumentId = _documentId;
		}

		#region Public Properties

		///<summary>
		///	Gets or sets the entity object.
		///</summary>		
		public DocumentDataBase Entity
		{
			get { return _entity; }
			set { _entity = value; }
		}

		/////////// Generated For CK:PK_Document_Data
		
		///<summary>
		/// Gets or sets the DocumentId property. 
		///</summary>
		public System.Int64 DocumentId
		{
			get
			{
				return _documentId;
			}
			set
			{
				// Writes through to the attached entity first, so the key and the entity's column
				// stay the same.
				if (Entity != null)
					Entity.DocumentId = value;
				
				_documentId = value;
			}
		}
		
		#endregion


		///<summary>
		///	Loads the <see cref="DocumentDataKey"/> object with the supplied <see cref="IDictionary"/>.
		///</summary>
        ///<param name="values">The <see cref="IDictionary"/> instance that contains the key property values.</param>
        ///<exception cref="Exception">In case of failure.</exception>
        public override void Load(IDictionary values)
		{
			if (values != null)
			{
						// A missing or null "DocumentId" entry sets the key to 0 instead of
						// leaving its value unchanged.
						this.DocumentId = (values["DocumentId"] != null) ? (System.Int64) EntityUtil.ChangeType(values["DocumentId"], typeof(System.Int64)) : (long)0;
			}						
		}
        
		///<summary>
		///  Returns a <c>IDictionary</c> object with the unique identifier property values. 
		///</summary>
		///<returns>An <see cref="IDictionary"/> instance that contains the key property values.</returns>
		public override IDictionary ToDictionary()
		{
				IDictionary values = new Hashtable();
				values.Add("DocumentId", this.DocumentId);
			return values;
		}

		/// <summary>
		/// Represents the <c>DocumentDataKey</c> in a formatted string.
		/// </summary>		
        public override string ToString()
        {
			return String.Format("DocumentId: {0}{1}",this.DocumentId, Environment.NewLine);
        }
        
	} // End Class
} // End namespace
