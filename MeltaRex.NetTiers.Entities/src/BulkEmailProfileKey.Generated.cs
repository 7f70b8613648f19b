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
	#region BulkEmailProfileKey

	/// <summary>
	/// Represents the primary key of the BulkEmailProfile object.
	/// </summary>
	[Serializable]
	[CLSCompliant(true)]
	public class BulkEmailProfileKey : EntityKeyBase
	{	
		#region Variable Declarations
		
		private BulkEmailProfileBase _entity;

		/// <summary>
		/// Zero stands for an unset key, and Load also falls back to it when the "Id" entry is
		/// null.
		/// </summary>
		private short _id = 0;
		#endregion

		#region Constructors
		/// <summary>
		/// Create an Empty BulkEmailProfileKey
		/// </summary>
		public BulkEmailProfileKey()
		{

		}
		/// <summary>
		/// Create a BulkEmailProfileKey from a BulkEmailProfile object.
		/// </summary>
		public BulkEmailProfileKey(BulkEmailProfileBase entity)
		{
			// The entity is attached before Id is assigned, so the Id setter writes the same value
			// back to the entity.
			Entity = entity;
			if ( entity != null )
			{
			this.Id = entity.Id;
			}
		}
		
		/// <summary>
		/// Constructs a new Primary Key from scratch, allowing you to set each key's value once.
		/// </summary>
		public BulkEmailProfileKey(short _id)
		{
			// Entity is still null at this point, so only the key's own field is set.
			this.Id = _id;
		}
		/// <summary>
		/// The BulkEmailProfile object..
		/// </summary>    
		public BulkEmailProfileBase Entity
		{
			get { return this._entity; }
			set { this._entity = value; }
		}
		
		/// <summary>
		/// Allows access to the Id property.
		/// </summary>
		/// <value>This type is System.Int16.</value>
		public short Id
		{
			get
			{
				return this._id;
			}
			set
			{
				// Keeps an attached entity in step with its key, so changing the key also changes
				// the entity's Id.
				if ( Entity != null) Entity.Id = value;
				this._id = value;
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
				// A missing or null "Id" entry resets the key to 0 instead of leaving the old
				// value in place.
				this.Id = (values["Id"] != null) ? (short)EntityUtil.ChangeType(values["Id"], typeof(short)) : (short)0;
			}				
		}
		
		/// <summary>
		/// Converts this instance into a dictionary containing the pk values.
		/// </summary>
		/// <returns></returns>
		public override IDictionary ToDictionary()
		{
			IDictionary _columnValues = new Hashtable();
			_columnValues.Add("Id", this.Id);
			return _columnValues;
		}
			
		/// <summary>
		/// Returns a string representation of this key and its values.
		/// </summary>
		/// <returns>A string that represents this key.</returns>
		public override string ToString()
		{
			// Ends with a newline so that keys can be written one after another, one per line.
			return string.Format("Id: {0}{1}", this.Id, Environment.NewLine);
		}
		#endregion
	}
	#endregion
} // end namespace
