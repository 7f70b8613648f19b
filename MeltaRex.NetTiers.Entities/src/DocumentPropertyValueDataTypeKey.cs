#region Using Directives

using System;
using System.Collections;		// IDictionary
using System.Collections.Generic;
using System.Data;
using System.Text;				// StringBuilder
using System.Xml;				// XmlDocument & XmlNode
using System.Xml.XPath;			// XPathNodeIterator

using System.ComponentModel.Design;
using System.Security.Permissions;
using System.Security.Principal;

using MeltaRex.NetTiers;
using MeltaRex.NetTiers.Entities;

#endregion

namespace MeltaRex.NetTiers.Entities
{
	/// <summary>
	/// Represents the DataRepository.DocumentPropertyValueDataType object.
	/// </summary>
	[Serializable]
	[CLSCompliant(true)]
	public class DocumentPropertyValueDataTypeKey : EntityKeyBase
	{		
		#region Private member variables

		/// <summary>
		/// Optional link back to the entity; while set, key changes are also written onto the
		/// entity.
		/// </summary>
		DocumentPropertyValueDataTypeBase _entity;

		private Int32 _propertyValueId;
		#endregion
	
		#region Constructors
		/// <summary>
		/// Creates a new <see cref="DocumentPropertyValueDataTypeKey"/> instance.
		/// </summary>
		public DocumentPropertyValueDataTypeKey()
		{}

		/// <summary>
		/// Creates a new <see cref="DocumentPropertyValueDataTypeKey"/> instance.
		/// </summary>
		public DocumentPropertyValueDataTypeKey(DocumentPropertyValueDataTypeBase entity)
		{
			// Assigns the entity first, so the id copied next also writes back to it, which here
			// leaves the entity's value unchanged.
			this.Entity = entity;
			if(entity != null)
			{
				this.PropertyValueId = entity.PropertyValueId;
			}
		}

		/// <summary>
		/// Creates a new <see cref="DocumentPropertyValueDataTypeKey"/> instance.
		/// </summary>
		/// <param name="_propertyValueId"></param>
		public DocumentPropertyValueDataTypeKey(Int32 _propertyValueId)
		{
			this.PropertyValueId = _propertyValueId;
		}
		#endregion 
		
		#region Properties

		/// <summary>
		/// 	The underlying entity object   
		/// </summary>
		public DocumentPropertyValueDataTypeBase Entity
		{
			get {return _entity; }
			set {_entity = value; }
		}
		#region PropertyValueId

		/// <summary>
		///  
		/// </summary>
		public Int32 PropertyValueId
		{
			get {return _propertyValueId; }
			set
			{
				// Keeps the bound entity's id in step with the key; changing the key therefore
				// changes the entity too.
				if(Entity != null) Entity.PropertyValueId = value;
				_propertyValueId = value;
			}
		}
		#endregion
		
		#endregion
		
		#region Base Method Overrides
		
		/// <summary>
		///		Fills the Key with the values of the specified <see cref="IDictionary"/> object.
		/// </summary>
		/// <param name="values">A <see cref="IDictionary"/> that contains the key properties</param> 
		public override void Load(IDictionary values)
		{
			if(values != null)
			{
				// A missing or null entry resets the id to 0; an entry present in the dictionary
				// is converted, so "42" loads as 42.
				this.PropertyValueId = (values["PropertyValueId"] != null) ? (Int32) EntityUtil.ChangeType(values["PropertyValueId"], typeof(Int32)) : (int)0;
			}
		}
		
		/// <summary>
		///		Fills a <see cref="IDictionary"/> object with the values of the current key.
		/// </summary>
		/// <returns>A <see cref="IDictionary"/> that contains the current key.</returns>		
		public override IDictionary ToDictionary()
		{
			// Uses the same "PropertyValueId" entry name that Load reads, so a round trip keeps
			// the id.
			IDictionary values = new Hashtable();
			values.Add("PropertyValueId", PropertyValueId );
			return values;
		}
		#endregion
		
		#region ToString() Method

		/// <summary>
		/// Returns a string that represents the current key.
		/// </summary>
		/// <returns>A string that represents the current key.</returns>		
		public override string ToString()
		{
			return String.Format("PropertyValueId: {0}{1}",
				PropertyValueId, Environment.NewLine);
		}
	
		#endregion
	}//End Class
	
#if false // a repeat: DocumentPropertyValueDataTypeColumn.cs is the copy built
	#region DocumentPropertyValueDataTypeColumn Enum

	/// <summary>
	/// Enumerate the DocumentPropertyValueDataType columns.
	/// </summary>
	[CLSCompliant(true)]
	public enum DocumentPropertyValueDataTypeColumn
	{		
		///<summary>		
		/// 
		///</summary>
		[EnumTextValue("Property_Value_ID")]
		[ColumnEnum("Property_Value_ID", typeof(System.Int32), System.Data.DbType.Int32, true, true)]
		PropertyValueId,
	}//End enum
	#endregion
#endif
	
} // end namespace
