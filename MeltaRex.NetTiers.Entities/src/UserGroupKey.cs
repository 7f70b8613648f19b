#region Using directives

using System;
using System.Collections;

#endregion Using Directives

namespace MeltaRex.NetTiers.Entities
{
	///<summary>
	/// The primary key of <see cref="UserGroup"/>; pass it to the service and provider methods that take a key.
	///</summary>
	[Serializable]
	[CLSCompliant(true)]
	public partial class UserGroupKey : EntityKeyBase
	{
		#region Private Members

		private UserGroupBase _entity;
		private short _groupId;

		#endregion Private Members

		#region Constructors

		///<summary>
		/// Creates an empty key.
		///</summary>
		public UserGroupKey()
		{
		}

		///<summary>
		/// Creates the key of the entity, bound to it.
		///</summary>
		public UserGroupKey(UserGroupBase entity)
		{
			this.Entity = entity;
			if (entity != null)
			{
				this.GroupId = entity.GroupId;
			}
		}

		///<summary>
		/// Creates the key with its values.
		///</summary>
		public UserGroupKey(short _groupId)
		{
			this.GroupId = _groupId;
		}

		#endregion Constructors

		#region Properties

		///<summary>
		/// Gets or sets the entity that the key is bound to.
		///</summary>
		public UserGroupBase Entity
		{
			get { return this._entity; }
			set { this._entity = value; }
		}

		///<summary>
		/// Gets or sets the GroupId value; setting it also sets the bound entity's.
		///</summary>
		public short GroupId
		{
			get { return this._groupId; }
			set
			{
				if (this.Entity != null)
					this.Entity.GroupId = value;
				this._groupId = value;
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
				this.GroupId = values["GroupId"] != null ? (short)EntityUtil.ChangeType(values["GroupId"], typeof(short)) : (short)0;
			}
		}

		///<summary>
		/// Returns the key values by name.
		///</summary>
		public override IDictionary ToDictionary()
		{
			IDictionary values = new Hashtable();
			values.Add("GroupId", this.GroupId);
			return values;
		}

		///<summary>
		/// Returns the key values, e.g. for messages.
		///</summary>
		public override string ToString()
		{
			return String.Format("GroupId: {0}{1}", this.GroupId, Environment.NewLine);
		}

		#endregion Methods
	}
}
