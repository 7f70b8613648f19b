using System;
using System.Text;
using System.Data.SqlClient;
using System.Collections;
using System.Xml.Serialization;

using MeltaRex.NetTiers;
using MeltaRex.NetTiers.Entities;
namespace MeltaRex.NetTiers.Entities
{
	/// <summary>
	/// Wraps the unique identifier for the DocumentPropertyValueIcon object.
	/// </summary>
	[Serializable]
	[CLSCompliant(true)]
	public class DocumentPropertyValueIconKey : EntityKeyBase
	{		
		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="DocumentPropertyValueIconKey"/> class.
		/// </summary>
		public DocumentPropertyValueIconKey()
		{
		}
		
		/// <summary>
		/// Initializes a new instance of the <see cref="DocumentPropertyValueIconKey"/> class.
		/// </summary>
    	/// <param name="_propertyValueId">System.Int32</param>
		public DocumentPropertyValueIconKey(int _propertyValueId)
		{
			this.PropertyValueId = _propertyValueId;
		}
		
		/// <summary>
		/// Initializes a new instance of the <see cref="DocumentPropertyValueIconKey"/> class.
		/// </summary>
    	/// <param name="entity"><see cref="DocumentPropertyValueIconBase"/></param>
		public DocumentPropertyValueIconKey(DocumentPropertyValueIconBase entity)
		{
			// The entity is assigned before PropertyValueId, so the setter writes back into the
			// entity. The value equals the entity's own value, so that write-back changes nothing.
			this.Entity = entity;
			
			// populate the Key values.
				
				if(entity != null)
				{
				
					this.PropertyValueId = entity.PropertyValueId;
				}
		}
		#endregion constructors
		
		#region Accessors / Properties
		
		private DocumentPropertyValueIconBase _entity;
		
		/// <summary>
		/// Gets or sets the <see cref="DocumentPropertyValueIcon"/> object associated with this <see cref="DocumentPropertyValueIcon"/>, if any
		/// </summary>
		public DocumentPropertyValueIconBase Entity
		{
			set { this._entity = value; }
			get { return this._entity; }
		}
		
		#region Properties

    	/// <summary>
    	/// Gets or sets the PropertyValueId property.  
		/// Corresponds to the database table Document_Property_Value_Icon column Property_Value_ID.
		/// </summary>
		/// <value> System.Int32.</value>
		/// <remarks>
		/// </remarks>
		public int PropertyValueId
		{
			set
			{
		        // The key and the entity write to each other. The loop stops because the entity
		        // setter returns early once its value already equals the incoming one: the entity
		        // stores the value before it touches the key, so the key's write back into the
		        // entity finds nothing to change.
		        if(this.Entity != null)this.Entity.PropertyValueId = value;
 
 				this._propertyValueId = value;
         	}
        	get { return _propertyValueId; }
		}
		private int _propertyValueId;


		#endregion
		#endregion
		
		#region Methods		

		/// <summary>
        /// Loads the key values from the provided dictionary.
        /// </summary>
        /// <param name="values"><see cref="IDictionary"/> containing the keys PropertyValueId</param>
		public override void Load(System.Collections.IDictionary values)
		{
			if(values != null)
			{
				// A missing or null entry loads as 0. Other values are converted to int. A null
				// dictionary leaves the key unchanged.
				PropertyValueId = values["PropertyValueId"] != null ?
				(int)EntityUtil.ChangeType(values["PropertyValueId"],typeof(int)):(int)0;

			}
		}
		
		/// <summary>
		/// Converts the key values to an <see cref="IDictionary"/>.
		/// </summary>
		/// <returns>IDictionary</returns>
		public override System.Collections.IDictionary ToDictionary()
		{
			IDictionary values = new Hashtable();
			// The dictionary uses the property name, not the column name Property_Value_ID, so
			// Load can read the same dictionary back.
			values.Add("PropertyValueId", PropertyValueId);
			return values;
		}

	
		#endregion

        /// <summary>
        /// ToString Method
        /// </summary>
        /// <returns>A String containing the Keys and values.</returns>
		public override string ToString()
		{
			System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder();
			stringBuilder.AppendFormat("PropertyValueId: {0}{1}", PropertyValueId, Environment.NewLine);
			return stringBuilder.ToString();
		}
	}
}
