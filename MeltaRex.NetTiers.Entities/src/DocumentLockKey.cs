#region Using Directives
using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml.Serialization;
#endregion

namespace MeltaRex.NetTiers.Entities
{
	/// <summary> 
	/// Represents the key for the <see cref="MeltaRex.NetTiers.Entities.DocumentLock"/> class.
	/// </summary>	
	[Serializable]
	[CLSCompliant(true)]
	public class DocumentLockKey : EntityKeyBase
	{	
		#region Private Members
		
		/// <summary>
		/// DocumentLockBase Entity.
		/// </summary>
		private DocumentLockBase _entity;

        
	    /// <summary>
	    /// Holds current key value.
        /// <para>
	    /// This property is the mapping to table/view field: 'Document_ID'.
	    /// <br>
        /// FK to Document_Info table.
        /// </para>
	    /// </summary>
        private System.Int32 _documentId;
		#endregion
		
		#region Constructors
		/// <summary> 	 
		/// Initializes a new instance of the DocumentLockKey class.
		/// </summary>
		public DocumentLockKey()
		{
		}

		/// <summary> 	
		/// Initializes a new instance of the DocumentLockKey class.
		/// Using a strongly typed DocumentLockBase
		/// </summary>
		public DocumentLockKey(DocumentLockBase entity)
		{
			// Entity is set first, so the DocumentId setter writes the value back to the entity;
			// the entity's equality check makes that a no-op.
			Entity = entity;
			if (entity != null)
			{
	      	  	DocumentId = entity.DocumentId;
			}
		}

		/// <summary>
		/// Initializes a new instance of the DocumentLockKey class
		/// using the given key value.
		/// </summary>
		public DocumentLockKey(System.Int32 _documentId)
		{
			// No entity is bound here, so only the key field is set.
			DocumentId = _documentId;
		}

		#endregion	
		
		#region Properties
	
		/// <summary>
		/// Gets or sets the current entity.
		/// </summary>
		/// <value>The entity.</value>
		public DocumentLockBase Entity
		{
			get { return _entity; }
			set { _entity = value; }
		}		
		
	    ///<summary>
	    /// Gets or sets the current key property: 'Document_ID'.
	    ///<para>
	    /// FK to Document_Info table.
        /// </para>
		/// <remarks>This property is the mapping to table/view field: 'Document_ID'
        /// <br>
	    /// FK to Document_Info table.
        /// </para>
		/// </remarks>
	    ///</summary>
		/// <value>The property value.</value>
		public System.Int32 DocumentId
		{
		    get
		    {
		        return _documentId;
		    }
		    set
		    {
                // A bound entity is updated first, and the entity setter in turn updates its own
                // key.
                if(Entity != null)
                    Entity.DocumentId = value;

		        _documentId = value;
		    }
		}
		#endregion

        #region Ilist<object> Members
        
        ///<summary>
        /// Loads the current key values using a IDictionary object
        /// </summary>
        /// <param name="values">A valid <see cref="IDictionary"/> object that contains the key values.</param> 
        public override void Load(IDictionary values)
        {
            if(values != null)
            {
                // A missing or null "DocumentId" entry becomes 0, and a null dictionary leaves the
                // key unchanged. An entry that cannot be converted throws.
                DocumentId = (System.Int32) ((values["DocumentId"] != null) ? EntityUtil.ChangeType(values["DocumentId"], typeof(System.Int32)): 0);

            }
        }
        
        ///<summary>
        ///  Creates an IDictionary instance holding the current key values.
        ///</summary>
        ///<returns>An <see cref="IDictionary"/> instance.</returns> 
        public override IDictionary ToDictionary()
        {
            IDictionary values = new Hashtable();
            // The entry name matches the one Load reads, so ToDictionary and Load round-trip the
            // key.
            values.Add("DocumentId", DocumentId);
            return values;
        }
        
        #endregion

        #region Object Overrides

        /// <summary>
        ///  Returns a string representation of the current key values.
        /// </summary>
        public override string ToString()
        {
            return string.Format("DocumentId: {0}{1}", DocumentId, Environment.NewLine);
        }

        #endregion	

	}
}
