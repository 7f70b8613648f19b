#region Using Directives
using System;
using System.CodeDom.Compiler;
using System.Collections;
using System.Collections.Generic;
using System.Xml.Serialization;

using MeltaRex.NetTiers.Entities;
#endregion
	
namespace MeltaRex.NetTiers.Entities
{
	#region DocumentAdditionalXmlKey
	/// <summary>
	/// Represents the primary key of the DocumentAdditionalXml object.
	/// </summary>
	[Serializable]
	[CLSCompliant(true)]
	public class DocumentAdditionalXmlKey : EntityKeyBase
	{	
		#region Variable Declarations
		
		private DocumentAdditionalXmlBase _entity;

		private int _documentId = 0;
		#endregion

		#region Constructors
		/// <summary>
		/// Create an Empty DocumentAdditionalXmlKey
		/// </summary>
		public DocumentAdditionalXmlKey()
		{

		}
		/// <summary>
		/// Create a DocumentAdditionalXmlKey from a DocumentAdditionalXml object.
		/// </summary>
		public DocumentAdditionalXmlKey(DocumentAdditionalXmlBase entity)
		{
			// The entity is set first so that the DocumentId setter writes the value back to it.
			Entity = entity;
			if ( entity != null )
			{
			this.DocumentId = entity.DocumentId;
			}
		}
		
		/// <summary>
		/// Constructs a new Primary Key from scratch, allowing you to set each key's value once.
		/// </summary>
		public DocumentAdditionalXmlKey(int _documentId)
		{
			this.DocumentId = _documentId;
		}
		/// <summary>
		/// The DocumentAdditionalXml object..
		/// </summary>    
		public DocumentAdditionalXmlBase Entity
		{
			get { return this._entity; }
			set { this._entity = value; }
		}
		
		/// <summary>
		/// Allows access to the DocumentId property.
		/// </summary>
		/// <value>This type is System.Int32.</value>
		public int DocumentId
		{
			get
			{
				return this._documentId;
			}
			set
			{
				// Changing the key also changes the DocumentId of the attached entity, which
				// raises that entity's change events.
				if ( Entity != null) Entity.DocumentId = value;
				this._documentId = value;
			}
		}
		#endregion

		#region Methods	
		/// <summary>
		/// Loads a dictionary with a key's values.
		/// </summary>
		/// <param name="values">An IDictionary to load with key values.</param>
		public override void Load(IDictionary values)
		{
			if ( values != null )
			{	
				// A missing or null entry resets DocumentId to 0.
				this.DocumentId = (values["DocumentId"] != null) ? (int)EntityUtil.ChangeType(values["DocumentId"], typeof(int)) : (int)0;
			}				
		}
		
		/// <summary>
		/// Converts this instance into a dictionary containing the pk values.
		/// </summary>
		/// <returns></returns>
		public override IDictionary ToDictionary()
		{
			IDictionary _columnValues = new Hashtable();
			_columnValues.Add("DocumentId", this.DocumentId);
			return _columnValues;
		}
			
		/// <summary>
		/// Returns a string representation of this key and its values.
		/// </summary>
		/// <returns>A string that represents this key.</returns>
		public override string ToString()
		{
			return string.Format("DocumentId: {0}{1}", this.DocumentId, Environment.NewLine);
		}
		#endregion
	}
	#endregion
} // end namespace
