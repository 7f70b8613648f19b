using System;
using System.Collections;

namespace MeltaRex.NetTiers.Entities
{
	#region WordFooterTemplateKey Class

	/// <summary>
	/// Wraps the unique identifier values for the <see cref="WordFooterTemplate"/> object.
	/// </summary>
	[Serializable, CLSCompliant(true)]	
	public class WordFooterTemplateKey : EntityKeyBase
	{
		#region Variable Declarations
		private WordFooterTemplateBase _entity;
		
		private System.Int16 _id;
			
		#endregion

		#region Constructors
		/// <summary>
		/// Creates an empty key.
		/// </summary>
		public WordFooterTemplateKey()
		{}
		
		/// <summary>
		/// Creates a key bound to the given entity.
		/// </summary>
		/// <param name="entity"></param>
		public WordFooterTemplateKey(WordFooterTemplateBase entity)
		{
			// Bound before Id is set, so setting Id writes back to the entity; the entity's value
			// equals it, so that setter returns at once.
			this.Entity = entity;
			
			if (entity != null)
			{
				this.Id = entity.Id;
			}
		}

		/// <summary>
		/// Creates a key with the given id.
		/// </summary>
		/// <param name="_id"></param>
		public WordFooterTemplateKey(System.Int16 _id)
		{
			this.Id = _id;
		}
		#endregion Constructors
		
		#region Properties
		/// <summary>
		/// The entity this key belongs to.
		/// </summary>
		public WordFooterTemplateBase Entity
		{
			get { return this._entity; }
			set { this._entity = value; }
		}
	
		/// <summary>
		/// The id value; also set on the entity when one is bound.
		/// </summary>
		public System.Int16 Id
		{
			get { return this._id; }
			set 
			{
				// Writes the bound entity first, keeping both sides in step when the key is
				// changed directly.
				if(this.Entity != null)
					this.Entity.Id = value;
				this._id = value;
			}
		}
		
		
		#endregion Properties

		#region Methods
		/// <summary>
		/// Loads the key values from the dictionary.
		/// </summary>
		/// <param name="values"></param>
		public override void Load(IDictionary values)
		{
			if(values != null)
			{
				// A missing or null "Id" entry sets the key to 0 and writes 0 through to any bound
				// entity.
				Id = values["Id"] != null ? (System.Int16)EntityUtil.ChangeType(values["Id"], typeof(System.Int16)) : (short)0;
			}
		}
		
		/// <summary>
		/// Returns the key values as a dictionary.
		/// </summary>
		/// <returns></returns>
		public override IDictionary ToDictionary()
		{
			IDictionary values = new Hashtable();
			// Holds only the Id, in the same form Load reads.
			values.Add("Id", Id);
			return values;
		}
		
		/// <summary>
		/// Returns the key values as text.
		/// </summary>
		/// <returns></returns>
		public override string ToString()
		{
			return String.Format("Id: {0}{1}", this.Id, System.Environment.NewLine);
		}
		#endregion Methods
	}
	#endregion WordFooterTemplateKey class
}
