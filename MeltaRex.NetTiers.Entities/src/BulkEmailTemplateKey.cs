/*
 * Holds the short Id key of a BulkEmailTemplate, which may be bound to an entity whose Id the
 * setter keeps in step. Load reads the key from an "Id" dictionary entry, and ToDictionary writes
 * it back to one.
 */
using System;
using System.Collections;
using System.ComponentModel.DataAnnotations;

namespace MeltaRex.NetTiers.Entities
{
	///<summary>
	/// Encapsulates the 'key' for table 'BulkEmailTemplate'
	///</summary>	
	[Serializable]
	[System.CLSCompliant(true)]
	public class BulkEmailTemplateKey : EntityKeyBase
	{	
		private BulkEmailTemplateBase _entity;
		private short _id;

		#region Constructors	
	
		public BulkEmailTemplateKey()
		{
		}
		
		public BulkEmailTemplateKey(BulkEmailTemplateBase entity)
		{
			// Entity is set before Id so that the Id setter writes the value back to this same
			// entity.
			Entity = entity;
			
			if (entity != null)
			{
				this.Id = entity.Id;
			}
		}
		
		public BulkEmailTemplateKey(short _id)
		{
			this.Id = _id;
		}
		#endregion Constructors
	
		#region Properties
	
			
		public BulkEmailTemplateBase Entity
		{
			get { return _entity; }
			set { _entity = value; }
		}
			
		public short Id
		{
			get { return _id; }
			set 
			{ 
				// When an entity is bound, every set also changes that entity's Id, so the key and
				// the entity stay equal.
				if(this.Entity != null)
					this.Entity.Id = value;

				_id = value;
			}
		}
		#endregion Properties

		#region Methods
		public override void Load(IDictionary values)
		{
			if(values != null)
			{
				// A null dictionary leaves Id unchanged. A missing or null "Id" entry sets it to
				// 0.
				Id = values["Id"] != null ? (short)EntityUtil.ChangeType(values["Id"], typeof(short)) : (short)0;
			}
		}
	
		public override IDictionary ToDictionary()
		{
			IDictionary values = new Hashtable();
			values.Add("Id", Id);
			return values;
		}
		
		public override string ToString()
		{
			// For Id 5, this gives "Id: 5" followed by a newline.
			return String.Format("Id: {0}{1}", this.Id, Environment.NewLine);
		}
		#endregion Methods
	}
}
