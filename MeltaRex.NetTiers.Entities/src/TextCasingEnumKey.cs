#region Using directives

using System;
using System.Collections;

#endregion Using Directives

namespace MeltaRex.NetTiers.Entities
{
	///<summary>
	/// The primary key of <see cref="TextCasingEnum"/>; pass it to the service and provider methods that take a key.
	///</summary>
	[Serializable]
	[CLSCompliant(true)]
	public partial class TextCasingEnumKey : EntityKeyBase
	{
		#region Private Members

		private TextCasingEnumBase _entity;
		private byte _id;

		#endregion Private Members

		#region Constructors

		///<summary>
		/// Creates an empty key.
		///</summary>
		public TextCasingEnumKey()
		{
		}

		///<summary>
		/// Creates the key of the entity, bound to it.
		///</summary>
		public TextCasingEnumKey(TextCasingEnumBase entity)
		{
			this.Entity = entity;
			if (entity != null)
			{
				this.Id = entity.Id;
			}
		}

		///<summary>
		/// Creates the key with its values.
		///</summary>
		public TextCasingEnumKey(byte _id)
		{
			this.Id = _id;
		}

		#endregion Constructors

		#region Properties

		///<summary>
		/// Gets or sets the entity that the key is bound to.
		///</summary>
		public TextCasingEnumBase Entity
		{
			get { return this._entity; }
			set { this._entity = value; }
		}

		///<summary>
		/// Gets or sets the Id value; setting it also sets the bound entity's.
		///</summary>
		public byte Id
		{
			get { return this._id; }
			set
			{
				if (this.Entity != null)
					this.Entity.Id = value;
				this._id = value;
			}
		}

		#endregion Properties

		#region Methods

		///<summary>
		/// Sets the key values from the dictionary; a missing value sets 0.
		///</summary>
		public override void Load(IDictionary values)
		{
			if (values != null)
			{
				this.Id = values["Id"] != null ? (byte)EntityUtil.ChangeType(values["Id"], typeof(byte)) : (byte)0;
			}
		}

		///<summary>
		/// Returns the key values by name.
		///</summary>
		public override IDictionary ToDictionary()
		{
			IDictionary values = new Hashtable();
			values.Add("Id", this.Id);
			return values;
		}

		///<summary>
		/// Returns the key values, e.g. for messages.
		///</summary>
		public override string ToString()
		{
			return String.Format("Id: {0}{1}", this.Id, Environment.NewLine);
		}

		#endregion Methods
	}
}
