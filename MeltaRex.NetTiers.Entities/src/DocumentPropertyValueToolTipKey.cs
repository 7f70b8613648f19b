#region Using directives
using System;
using System.Collections;

using MeltaRex.NetTiers;
using MeltaRex.NetTiers.Entities;
	
#endregion

namespace MeltaRex.NetTiers.Entities
{	
	/// <summary>
	/// Wraps the unique identifier values for the <c>DocumentPropertyValueToolTip</c> entity.
	/// </summary>
	[Serializable]
	[CLSCompliant(true)]
	public class DocumentPropertyValueToolTipKey : EntityKeyBase
	{	
		#region Private members

		/// <summary>
		/// Back-reference kept so that changing the key also changes the entity's id.
		/// </summary>
		DocumentPropertyValueToolTipBase _entity;
		private System.Int32 _propertyValueId;

		#endregion Private members
		
		/// <summary>
		/// 	Initializes a new instance of the <see cref="DocumentPropertyValueToolTipKey"/> class.</summary>
		public DocumentPropertyValueToolTipKey()
		{}
		
		/// <summary>
		/// Creates a new instance of the <see cref="DocumentPropertyValueToolTipKey"/> class.
		/// </summary>
		public DocumentPropertyValueToolTipKey(DocumentPropertyValueToolTipBase entity)
		{
			// The entity is assigned first, so the PropertyValueId assignment below writes the
			// same value back to the entity, which does nothing.
			this.Entity = entity;
			
			if (entity != null)
			{
			
				this.PropertyValueId = entity.PropertyValueId;
			}
		}
		
		/// <summary>
		/// 	Initializes a new instance of the <see cref="DocumentPropertyValueToolTipKey"/> class.</summary>
		/// <param name="_propertyValueId">The <see cref="_propertyValueId"/> value corresponding to the 'Property_Value_ID' column in the 'Document_Property_Value_ToolTip' table</param>
		public DocumentPropertyValueToolTipKey(System.Int32 _propertyValueId)
		{
			// No entity is bound here, so only the key's own field is set.
			this.PropertyValueId = _propertyValueId;
		}
				
		#region Properties
		
		/// <summary>
		/// Gets or sets the associated T:DocumentPropertyValueToolTip instance.
		/// </summary>
		public DocumentPropertyValueToolTipBase Entity
		{
			get { return _entity; }
			set { _entity = value; }
		}		

		/// <summary>
		/// Gets or sets the <see cref="_propertyValueId"/> value corresponding to 
		/// the 'Property_Value_ID' column in the 'Document_Property_Value_ToolTip' table.
		/// </summary>
		/// <value>The <see cref="_propertyValueId"/> value corresponding to the 'Property_Value_ID' column in the 'Document_Property_Value_ToolTip' table. This property cannot be null.</value>
		public System.Int32 PropertyValueId
		{
			get { return this._propertyValueId; }
			// The entity is updated before the field; its setter then writes the same value back
			// into this key, which is harmless because the values already match.
			set
			{
			    // Update Entity if available
			    if (Entity != null)
			        Entity.PropertyValueId = value;
			        
			    this._propertyValueId = value; 
			}
		}
		
		#endregion Properties
		
		#region Public Members

		/// <summary>
		/// Returns the values in this entity key object as a dictionary, where the property name is the key.
		/// </summary>
		/// <returns>The values on this entity key object as a dictionary, where the property name is the key.</returns>
		public override IDictionary ToDictionary()
		{
			IDictionary values = new Hashtable();

			// The dictionary key name must match the one Load reads.
			values.Add("PropertyValueId", this.PropertyValueId);

			return values;
		}

		/// <summary>
		/// 	Returns the values in this entity key object as a string.</summary>
		public override string ToString()
		{
			return string.Format("PropertyValueId: {0}{1}",
				this.PropertyValueId, Environment.NewLine);
		}
		#endregion Public Members

		#region Load
		/// <summary>
		/// Loads values from the supplied dictionary into this instance.
		/// </summary>
		/// <param name="values">An <see cref="IDictionary"/> instance that contains the key.</param>
		public override void Load(IDictionary values)
		{
			// Null input leaves the key unchanged.
			if (values != null)
			{
			    												
						// A missing or null entry becomes 0; other values are converted to Int32,
						// and a bad value fails during the conversion.
						this.PropertyValueId = values["PropertyValueId"] != null ? (System.Int32)EntityUtil.ChangeType(values["PropertyValueId"], typeof(System.Int32)) : (int)0;
			}
		}
		#endregion
	}
}
