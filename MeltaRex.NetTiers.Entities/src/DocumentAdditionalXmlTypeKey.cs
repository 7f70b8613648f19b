#region Using Directives

using System;
using System.Xml.Serialization;
using System.Collections.Generic;

using MeltaRex.NetTiers.Entities;

#endregion

namespace MeltaRex.NetTiers.Entities
{
	///<summary>
	/// Represents the composite primary key for the 'Document_AdditionalXML_Type' table.
	///</summary>
	[Serializable]
	[CLSCompliant(true)]
	public partial class DocumentAdditionalXmlTypeKey : EntityKeyBase
	{
		#region Variable Declarations

		private DocumentAdditionalXmlTypeBase _entity;
		private Int16 _typeId;

		#endregion

		#region Constructors
		
			
		/// <summary>
		/// Initializes a new instance of the <see cref="DocumentAdditionalXmlTypeKey"/> class.
		/// </summary>
		public DocumentAdditionalXmlTypeKey()
		{		
		}
		
			
		/// <summary>
		/// Initializes a new instance of the <see cref="DocumentAdditionalXmlTypeKey"/> class.
		/// </summary>
		/// <param name="entity">The DocumentAdditionalXmlType Class object used to initialize the objects properties.</param>
		public DocumentAdditionalXmlTypeKey(DocumentAdditionalXmlTypeBase entity)
		{
			// Entity is set first so the TypeId assignment below writes back into the entity, a
			// no-op because the values match.
			Entity = entity;
			
			if ( entity != null )
			{
			 	TypeId = entity.TypeId;
			}
		}

		
		/// <summary>
		/// Initializes a new instance of the <see cref="DocumentAdditionalXmlTypeKey"/> class.
		/// </summary>
		public DocumentAdditionalXmlTypeKey(Int16 _typeId)
		{
			// No entity is attached, so this key stands alone.
			TypeId = _typeId;
		}
		#endregion
		
		#region Properties
			
		/// <summary>
		/// Gets or sets the Entity related to this Key object.
		/// </summary>
		public DocumentAdditionalXmlTypeBase Entity
		{
			get { return _entity; }
			set	{ _entity = value; }
		}
		
		#region TypeId

		/// <summary>
		/// 	Gets or sets the value for TypeId.		
		/// </summary>
		/// <value>	This type is <see cref="System.Int16"/></value>
		public Int16 TypeId
		{
			get	
			{
				return _typeId;
			}
			set
			{
				// The write into the entity happens before the key's own field is set; the entity
				// setter then assigns the key's TypeId again with the same value, which ends the
				// cycle.
				if (this.Entity != null)
					this.Entity.TypeId = value;
				
				_typeId = value;
			}
		}
		#endregion TypeId

		#endregion Properties

		#region Methods
		/// <summary>
		/// 	Replaces the content of this instance with the parameter values.
		/// </summary>
		/// <param name="values">A <see cref="System.Collections.IDictionary"/> containing the replacement values</param>
		public override void Load(System.Collections.IDictionary values)
		{
			if (values != null)
			{
				// A missing or null entry loads 0, not an error.
				this.TypeId = (values["TypeId"] != null ? (Int16)EntityUtil.ChangeType(values["TypeId"], typeof(Int16)) : (short)0);
			}
		}

		/// <summary>
		/// 	Returns a <see cref="System.Collections.IDictionary"/> object containing the entity's primary key values.
		/// </summary>
		/// <returns>A <see cref="System.Collections.IDictionary"/> object.</returns>
		public override System.Collections.IDictionary ToDictionary()
		{
			var values = new System.Collections.Hashtable();
			values.Add("TypeId", this.TypeId );
			return values;
		}

		/// <summary>
		/// Returns a System.String that represents the current System.Object.
		/// </summary>
		/// <returns>A System.String that represents the current System.Object.</returns>
		public override string ToString()
		{
			return String.Format("TypeId: {0}" + System.Environment.NewLine, this.TypeId);
		}
		#endregion Methods
		
		#region Private/Protected Methods
		#endregion Private/Protected Methods
				
	}
}
