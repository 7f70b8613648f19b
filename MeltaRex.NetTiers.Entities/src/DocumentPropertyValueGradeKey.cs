#region Using Directives

using System;
using System.Collections;
using System.Collections.Generic;

#endregion

namespace MeltaRex.NetTiers.Entities
{
	/// <summary>
	/// This class is an Entity Primary Key for the <see cref="DocumentPropertyValueGrade"/> type
	/// </summary>
	[CLSCompliant(true)]
	[Serializable]
	public class DocumentPropertyValueGradeKey : EntityKeyBase
	{		
		#region Variable Declarations

		private DocumentPropertyValueGradeBase _entity;
		private Int32 _propertyValueId;
		#endregion
	
		/// <summary>
		/// Initializes a new instance of the <see cref="DocumentPropertyValueGradeKey"/> class.
		/// </summary>
		public DocumentPropertyValueGradeKey()
		{}
		
		/// <summary>
		/// Initializes a new instance of the <see cref="DocumentPropertyValueGradeKey"/> class.
		/// </summary>
		public DocumentPropertyValueGradeKey(DocumentPropertyValueGradeBase entity)
		{
			Entity = entity;
			if (entity != null )
			{
				PropertyValueId = entity.PropertyValueId;
			} 
		}
        
		/// <summary>
		/// Initializes a new instance of the <see cref="DocumentPropertyValueGradeKey"/> class.
		/// </summary>
		public DocumentPropertyValueGradeKey(Int32 _propertyValueId)
		{
			this.PropertyValueId = _propertyValueId;
		}

		/// <summary>
		/// Gets or sets the Primary Key Entity
		/// </summary>
		/// <value>The Entity</value>
		public DocumentPropertyValueGradeBase Entity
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
		/// <summary>
		/// Gets or sets the PropertyValueId property. 
		/// </summary>
		public Int32 PropertyValueId
		{
			get
			{
				return _propertyValueId;
			}
			set
			{
				// When bound, the entity is updated first. Its setter writes back here through
				// EntityId, and the assignment below leaves the same value.
				if ( Entity != null ) Entity.PropertyValueId = value;
				_propertyValueId = value;
			}
		}
		public override void Load(IDictionary values)
		{
			if (values != null)
			{
				// A missing or null entry loads as 0. Other values are converted to Int32.
				PropertyValueId = (values["PropertyValueId"] != null) ? (Int32) EntityUtil.ChangeType(values["PropertyValueId"], typeof(Int32)) : (int)0;
			}
		}

		/// <returns>IDictionary</returns>
		public override IDictionary ToDictionary()
		{
			IDictionary map = new Hashtable();
			map.Add("PropertyValueId", PropertyValueId);
			return map;
		}
		
		public override string ToString()
		{
			return String.Format("PropertyValueId: {0}{1}", PropertyValueId ,System.Environment.NewLine);
		}
	}
}
