#region Using directives
using System;
using System.Collections;
using System.Collections.Generic;
			
using MeltaRex.NetTiers;
using MeltaRex.NetTiers.Entities;
#endregion

namespace MeltaRex.NetTiers.Entities
{	
	/// <summary>
	/// Encapsulates the 'DocumentPropertyTypeDetailRecord_PrimaryKey' primary key
	/// for the 'Document_Property_Type_Detail_Record' table.
	/// </summary>
	[CLSCompliant(true)]
	[Serializable]
	public class DocumentPropertyTypeDetailRecordKey : EntityKeyBase
	{
		#region Constructors
		
		/// <summary>
		/// Initializes a new instance of the DocumentPropertyTypeDetailRecordKey class.
		/// </summary>
		public DocumentPropertyTypeDetailRecordKey()
		{}

		/// <summary>
		/// Initializes a new instance of the DocumentPropertyTypeDetailRecordKey class.
		/// </summary>
		public DocumentPropertyTypeDetailRecordKey(DocumentPropertyTypeDetailRecordBase entity)
		{
			// Binds the key to the entity before copying values, so the setters below write those
			// same values back into the entity. Those writes do nothing, because the values are
			// already equal.
			this.Entity = entity;
			
			if (entity != null)
			{
				ParentPropertyValueId = entity.ParentPropertyValueId;
				PropertyValueId = entity.PropertyValueId;
			}
			
		}
		
		/// <summary>
		/// Initializes a new instance of the DocumentPropertyTypeDetailRecordKey class.
        /// </summary>
		/// <param name="_parentPropertyValueId">The _parent property value id.</param>	
		/// <param name="_propertyValueId">The _property value id.</param>	
		public DocumentPropertyTypeDetailRecordKey(System.Int32 _parentPropertyValueId, System.Int32 _propertyValueId)
		{
			#region Init Properties

			// Writes the fields directly, so no entity is touched and Entity stays null.
			this._parentPropertyValueId = _parentPropertyValueId;
			this._propertyValueId = _propertyValueId;
			
			#endregion
		}
		#endregion

		#region Properties
		/// <summary>
		/// Gets or sets the Entity this key belongs too.
		/// </summary>
		/// <value>The entity.</value>
		public DocumentPropertyTypeDetailRecordBase Entity
		{
			get { return _entity; }
			set { _entity = value; }
		}
		private DocumentPropertyTypeDetailRecordBase _entity;

        /// <summary> 
        /// Gets or sets the ParentPropertyValueId property. 
        /// </summary>
		public System.Int32 ParentPropertyValueId
		{
			get { return _parentPropertyValueId; }
			set 
			{
					// While a key is bound to an entity, setting its value also changes the
					// entity's key and raises the entity's change events.
					if (Entity != null)
						Entity.ParentPropertyValueId = value;
					_parentPropertyValueId = value; 
			}
		}
		private System.Int32 _parentPropertyValueId;
        /// <summary> 
        /// Gets or sets the PropertyValueId property. 
        /// </summary>
		public System.Int32 PropertyValueId
		{
			get { return _propertyValueId; }
			set 
			{
					if (Entity != null)
						Entity.PropertyValueId = value;
					_propertyValueId = value; 
			}
		}
		private System.Int32 _propertyValueId;
		#endregion Properties
		
		#region Methods

        /// <summary>
        ///     Loads the specified values.
        /// </summary>
        /// <param name="values">The values.</param>
        public override void Load(IDictionary values)
        {
            if (values != null)
            {
                // A missing or null entry becomes 0, and any other value is converted to Int32 by
                // EntityUtil.ChangeType.
                ParentPropertyValueId = values[@"ParentPropertyValueId"] != null ? (System.Int32)EntityUtil.ChangeType(values[@"ParentPropertyValueId"], typeof(System.Int32)) : (int)0;
                PropertyValueId = values[@"PropertyValueId"] != null ? (System.Int32)EntityUtil.ChangeType(values[@"PropertyValueId"], typeof(System.Int32)) : (int)0;
            }
        }

        /// <summary>
        /// Creates a dictionary and loads it with property names and values.
        /// </summary>
        /// <returns>A <see cref="Dictionary&lt;string,object&gt;"/>.</returns>
        public override IDictionary ToDictionary()
        {
            IDictionary dictionary = new Hashtable();
            dictionary.Add("ParentPropertyValueId", this.ParentPropertyValueId);
            dictionary.Add("PropertyValueId", this.PropertyValueId);
            return dictionary;
        }

		/// <summary>
		/// Creates a string that represents the current object.
		/// </summary>
		/// <returns>A string that represents the current object.</returns>
        public override string ToString()
        {
            return string.Format("ParentPropertyValueId: {0}{2}PropertyValueId: {1}{2}", this.ParentPropertyValueId, this.PropertyValueId, Environment.NewLine);
        }

		#endregion Methods
	} // end class
} // end namespace
