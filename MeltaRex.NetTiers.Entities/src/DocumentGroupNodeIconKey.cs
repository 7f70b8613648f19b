#region Using directives

using System;
using System.Collections;

#endregion Using Directives

namespace MeltaRex.NetTiers.Entities
{
	///<summary>
	/// The primary key of <see cref="DocumentGroupNodeIcon"/>; pass it to the service and provider methods that take a key.
	///</summary>
	[Serializable]
	[CLSCompliant(true)]
	public partial class DocumentGroupNodeIconKey : EntityKeyBase
	{
		#region Private Members

		private DocumentGroupNodeIconBase _entity;
		private int _nodeId;

		#endregion Private Members

		#region Constructors

		///<summary>
		/// Creates an empty key.
		///</summary>
		public DocumentGroupNodeIconKey()
		{
		}

		///<summary>
		/// Creates the key of the entity, bound to it.
		///</summary>
		public DocumentGroupNodeIconKey(DocumentGroupNodeIconBase entity)
		{
			this.Entity = entity;
			if (entity != null)
			{
				this.NodeId = entity.NodeId;
			}
		}

		///<summary>
		/// Creates the key with its values.
		///</summary>
		public DocumentGroupNodeIconKey(int _nodeId)
		{
			this.NodeId = _nodeId;
		}

		#endregion Constructors

		#region Properties

		///<summary>
		/// Gets or sets the entity that the key is bound to.
		///</summary>
		public DocumentGroupNodeIconBase Entity
		{
			get { return this._entity; }
			set { this._entity = value; }
		}

		///<summary>
		/// Gets or sets the NodeId value; setting it also sets the bound entity's.
		///</summary>
		public int NodeId
		{
			get { return this._nodeId; }
			set
			{
				if (this.Entity != null)
					this.Entity.NodeId = value;
				this._nodeId = value;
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
				this.NodeId = values["NodeId"] != null ? (int)EntityUtil.ChangeType(values["NodeId"], typeof(int)) : (int)0;
			}
		}

		///<summary>
		/// Returns the key values by name.
		///</summary>
		public override IDictionary ToDictionary()
		{
			IDictionary values = new Hashtable();
			values.Add("NodeId", this.NodeId);
			return values;
		}

		///<summary>
		/// Returns the key values, e.g. for messages.
		///</summary>
		public override string ToString()
		{
			return String.Format("NodeId: {0}{1}", this.NodeId, Environment.NewLine);
		}

		#endregion Methods
	}
}
