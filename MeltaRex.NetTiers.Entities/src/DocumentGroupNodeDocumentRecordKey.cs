#region Using directives

using System;
using System.Collections;

#endregion Using Directives

namespace MeltaRex.NetTiers.Entities
{
	///<summary>
	/// The primary key of <see cref="DocumentGroupNodeDocumentRecord"/>; pass it to the service and provider methods that take a key.
	///</summary>
	[Serializable]
	[CLSCompliant(true)]
	public partial class DocumentGroupNodeDocumentRecordKey : EntityKeyBase
	{
		#region Private Members

		private DocumentGroupNodeDocumentRecordBase _entity;
		private int _nodeId;
		private int _documentId;

		#endregion Private Members

		#region Constructors

		///<summary>
		/// Creates an empty key.
		///</summary>
		public DocumentGroupNodeDocumentRecordKey()
		{
		}

		///<summary>
		/// Creates the key of the entity, bound to it.
		///</summary>
		public DocumentGroupNodeDocumentRecordKey(DocumentGroupNodeDocumentRecordBase entity)
		{
			this.Entity = entity;
			if (entity != null)
			{
				this.NodeId = entity.NodeId;
				this.DocumentId = entity.DocumentId;
			}
		}

		///<summary>
		/// Creates the key with its values.
		///</summary>
		public DocumentGroupNodeDocumentRecordKey(int _nodeId, int _documentId)
		{
			this.NodeId = _nodeId;
			this.DocumentId = _documentId;
		}

		#endregion Constructors

		#region Properties

		///<summary>
		/// Gets or sets the entity that the key is bound to.
		///</summary>
		public DocumentGroupNodeDocumentRecordBase Entity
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

		///<summary>
		/// Gets or sets the DocumentId value; setting it also sets the bound entity's.
		///</summary>
		public int DocumentId
		{
			get { return this._documentId; }
			set
			{
				if (this.Entity != null)
					this.Entity.DocumentId = value;
				this._documentId = value;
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
				this.DocumentId = values["DocumentId"] != null ? (int)EntityUtil.ChangeType(values["DocumentId"], typeof(int)) : (int)0;
			}
		}

		///<summary>
		/// Returns the key values by name.
		///</summary>
		public override IDictionary ToDictionary()
		{
			IDictionary values = new Hashtable();
			values.Add("NodeId", this.NodeId);
			values.Add("DocumentId", this.DocumentId);
			return values;
		}

		///<summary>
		/// Returns the key values, e.g. for messages.
		///</summary>
		public override string ToString()
		{
			return String.Format("NodeId: {0}{2}DocumentId: {1}{2}", this.NodeId, this.DocumentId, Environment.NewLine);
		}

		#endregion Methods
	}
}
