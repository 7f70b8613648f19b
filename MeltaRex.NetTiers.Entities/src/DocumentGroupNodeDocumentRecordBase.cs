#region Using Directives

using System;
using System.Collections;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Text;
using System.Xml.Serialization;

using MeltaRex.NetTiers.Entities.Validation;
#endregion

namespace MeltaRex.NetTiers.Entities
{
	///<summary>
	/// An object representation of the 'Document_Group_Node_Document_Record' table.
	///</summary>
	[Serializable, DataObject, CLSCompliant(true)]
	public abstract partial class DocumentGroupNodeDocumentRecordBase : EntityBase, IDocumentGroupNodeDocumentRecord, IEntityId<DocumentGroupNodeDocumentRecordKey>, ICloneable, ICloneableEx
	{
		#region Variable Declarations

		private DocumentGroupNodeDocumentRecordEntityData entityData;
		/// <summary>
		/// The values as they were at the last AcceptChanges; null until then.
		/// </summary>
		private DocumentGroupNodeDocumentRecordEntityData _originalData;
		/// <summary>
		/// The values cloned at BeginEdit, which CancelEdit restores.
		/// </summary>
		private DocumentGroupNodeDocumentRecordEntityData backupData;
		private bool inTxn = false;
		private string entityTrackingKey;
		[NonSerialized]
		private TList<DocumentGroupNodeDocumentRecord> parentCollection;
		private DocumentGroupNodeDocumentRecordKey _entityId;

		#endregion Variable Declarations

		#region Events

		/// <summary>
		/// Occurs when a column value is changing.
		/// </summary>
		[field: NonSerialized]
		public event DocumentGroupNodeDocumentRecordEventHandler ColumnChanging;

		/// <summary>
		/// Occurs when a column value has changed.
		/// </summary>
		[field: NonSerialized]
		public event DocumentGroupNodeDocumentRecordEventHandler ColumnChanged;

		#endregion Events

		#region Constructors

		///<summary>
		/// Creates a new instance of the <see cref="DocumentGroupNodeDocumentRecordBase"/> class for a new record.
		///</summary>
		protected DocumentGroupNodeDocumentRecordBase()
		{
			this.entityData = new DocumentGroupNodeDocumentRecordEntityData();
		}

		#endregion Constructors

		#region Properties

		///<summary>
		/// Gets or sets the NodeId property (column Node_ID).
		///</summary>
		[DataObjectField(true, false, false)]
		[Description(""), Bindable(BindableSupport.Yes)]
		public virtual int NodeId
		{
			get { return this.entityData.NodeId; }
			set
			{
				if (Equals(this.entityData.NodeId, value))
					return;

				OnPropertyChanging("NodeId");
				OnColumnChanging(DocumentGroupNodeDocumentRecordColumn.NodeId, this.entityData.NodeId);
				this.entityData.NodeId = value;
				this.EntityId.NodeId = value;
				if (this.EntityState == EntityState.Unchanged)
					this.EntityState = EntityState.Changed;
				OnColumnChanged(DocumentGroupNodeDocumentRecordColumn.NodeId, this.entityData.NodeId);
				OnPropertyChanged("NodeId");
			}
		}

		///<summary>
		/// Gets or sets the NodeId that the record has in the data source, by which it is updated.
		///</summary>
		[Browsable(false)]
		public virtual int OriginalNodeId
		{
			get { return this.entityData.OriginalNodeId; }
			set { this.entityData.OriginalNodeId = value; }
		}

		///<summary>
		/// Gets or sets the DocumentId property (column Document_ID).
		///</summary>
		[DataObjectField(true, false, false)]
		[Description(""), Bindable(BindableSupport.Yes)]
		public virtual int DocumentId
		{
			get { return this.entityData.DocumentId; }
			set
			{
				if (Equals(this.entityData.DocumentId, value))
					return;

				OnPropertyChanging("DocumentId");
				OnColumnChanging(DocumentGroupNodeDocumentRecordColumn.DocumentId, this.entityData.DocumentId);
				this.entityData.DocumentId = value;
				this.EntityId.DocumentId = value;
				if (this.EntityState == EntityState.Unchanged)
					this.EntityState = EntityState.Changed;
				OnColumnChanged(DocumentGroupNodeDocumentRecordColumn.DocumentId, this.entityData.DocumentId);
				OnPropertyChanged("DocumentId");
			}
		}

		///<summary>
		/// Gets or sets the DocumentId that the record has in the data source, by which it is updated.
		///</summary>
		[Browsable(false)]
		public virtual int OriginalDocumentId
		{
			get { return this.entityData.OriginalDocumentId; }
			set { this.entityData.OriginalDocumentId = value; }
		}

		#endregion Properties

		#region Source Based Properties

		///<summary>
		/// Gets or sets the node of NodeId, when it is loaded.
		///</summary>
		[XmlIgnore, Browsable(false)]
		public virtual DocumentGroupNode NodeIdSource
		{
			get { return this.entityData.NodeIdSource; }
			set { this.entityData.NodeIdSource = value; }
		}

		///<summary>
		/// Gets or sets the document of DocumentId, when it is loaded.
		///</summary>
		[XmlIgnore, Browsable(false)]
		public virtual DocumentInfo DocumentIdSource
		{
			get { return this.entityData.DocumentIdSource; }
			set { this.entityData.DocumentIdSource = value; }
		}

		///<summary>
		/// Gets or sets the primary key of the record, bound to it.
		///</summary>
		[XmlIgnore, Browsable(false)]
		public virtual DocumentGroupNodeDocumentRecordKey EntityId
		{
			get
			{
				if (this._entityId == null)
					this._entityId = new DocumentGroupNodeDocumentRecordKey(this);
				return this._entityId;
			}
			set
			{
				if (value != null)
					value.Entity = this;
				this._entityId = value;
			}
		}

		///<summary>
		/// Gets or sets the current state of the record.
		///</summary>
		[Browsable(false), XmlIgnore]
		public override EntityState EntityState
		{
			get { return this.entityData.EntityState; }
			set { this.entityData.EntityState = value; }
		}

		///<summary>
		/// Gets or sets the tracking key, e.g. "DocumentGroupNodeDocumentRecord|1"; it is built once from the primary key.
		///</summary>
		[Browsable(false), XmlIgnore]
		public override string EntityTrackingKey
		{
			get
			{
				if (this.entityTrackingKey == null)
					this.entityTrackingKey = new StringBuilder("DocumentGroupNodeDocumentRecord").Append("|").Append(this.NodeId).Append("|").Append(this.DocumentId).ToString();
				return this.entityTrackingKey;
			}
			set
			{
				if (value != null)
					this.entityTrackingKey = value;
			}
		}

		///<summary>
		/// Gets the name of the underlying table.
		///</summary>
		[Browsable(false), XmlIgnore]
		public override string TableName
		{
			get { return "Document_Group_Node_Document_Record"; }
		}

		///<summary>
		/// Gets the names of the underlying table's columns.
		///</summary>
		[Browsable(false), XmlIgnore]
		public override string[] TableColumns
		{
			get { return new string[] { "Node_ID", "Document_ID" }; }
		}

		#endregion Source Based Properties

		#region Methods

		/// <summary>
		/// Adds the validation rules of the columns.
		/// </summary>
		protected override void AddValidationRules()
		{
		}

		///<summary>
		/// Raises the ColumnChanging event.
		///</summary>
		public virtual void OnColumnChanging(DocumentGroupNodeDocumentRecordColumn column, object value)
		{
			if (IsEntityTracked && this.EntityState != EntityState.Added && !EntityManager.TrackChangedEntities)
				EntityManager.StopTracking(this.entityTrackingKey);
			if (SuppressEntityEvents)
				return;

			DocumentGroupNodeDocumentRecordEventHandler handler = ColumnChanging;
			if (handler != null)
				handler(this, new DocumentGroupNodeDocumentRecordEventArgs(column, value));
		}

		///<summary>
		/// Raises the ColumnChanged event.
		///</summary>
		public virtual void OnColumnChanged(DocumentGroupNodeDocumentRecordColumn column, object value)
		{
			if (SuppressEntityEvents)
				return;

			DocumentGroupNodeDocumentRecordEventHandler handler = ColumnChanged;
			if (handler != null)
				handler(this, new DocumentGroupNodeDocumentRecordEventArgs(column, value));

			OnEntityChanged();
		}

		/// <summary>
		/// Tells the parent list that the record has changed, unless an edit is open.
		/// </summary>
		private void OnEntityChanged()
		{
			if (!SuppressEntityEvents && !this.inTxn && this.parentCollection != null)
				this.parentCollection.EntityChanged(this as DocumentGroupNodeDocumentRecord);
		}

		/// <summary>
		/// Gets or sets the list that holds the record.
		/// </summary>
		[XmlIgnore, Browsable(false)]
		public override object ParentCollection
		{
			get { return this.parentCollection; }
			set { this.parentCollection = value as TList<DocumentGroupNodeDocumentRecord>; }
		}

		#region IEditableObject Members

		void IEditableObject.BeginEdit()
		{
			if (!this.inTxn)
			{
				this.backupData = this.entityData.Clone() as DocumentGroupNodeDocumentRecordEntityData;
				this.inTxn = true;
			}
		}

		void IEditableObject.CancelEdit()
		{
			if (this.inTxn)
			{
				this.entityData = this.backupData;
				this.backupData = null;
				this.inTxn = false;
				if (this.bindingIsNew && this.parentCollection != null)
					this.parentCollection.Remove(this as DocumentGroupNodeDocumentRecord);
			}
		}

		void IEditableObject.EndEdit()
		{
			if (this.inTxn)
			{
				this.backupData = null;
				if (this.IsDirty)
				{
					if (this.bindingIsNew)
						this.EntityState = EntityState.Added;
					else if (this.EntityState == EntityState.Unchanged)
						this.EntityState = EntityState.Changed;
				}
				this.bindingIsNew = false;
				this.inTxn = false;
			}
		}

		#endregion IEditableObject Members

		#region Copy Members

		/// <summary>
		/// Makes a shallow copy: the column values and the state, not the related records.
		/// </summary>
		protected virtual DocumentGroupNodeDocumentRecord Copy(IDictionary existingCopies)
		{
			if (existingCopies == null)
				existingCopies = new Hashtable();
			DocumentGroupNodeDocumentRecord copy = new DocumentGroupNodeDocumentRecord();
			existingCopies.Add(this, copy);
			copy.SuppressEntityEvents = true;
			copy.NodeId = this.NodeId;
			copy.OriginalNodeId = this.OriginalNodeId;
			copy.DocumentId = this.DocumentId;
			copy.OriginalDocumentId = this.OriginalDocumentId;
			copy.EntityState = this.EntityState;
			copy.SuppressEntityEvents = false;
			return copy;
		}

		///<summary>
		/// Makes a shallow copy of the record.
		///</summary>
		public virtual DocumentGroupNodeDocumentRecord Copy()
		{
			return this.Copy(null);
		}

		///<summary>
		/// Returns a shallow copy of the record.
		///</summary>
		public object Clone()
		{
			return this.Copy(null);
		}

		///<summary>
		/// Returns a shallow copy of the record, registered in the copies of the graph.
		///</summary>
		public object Clone(IDictionary existingCopies)
		{
			return this.Copy(existingCopies);
		}

		///<summary>
		/// Returns a deep copy of the record and what it holds.
		///</summary>
		public virtual DocumentGroupNodeDocumentRecord DeepCopy()
		{
			return EntityHelper.Clone<DocumentGroupNodeDocumentRecord>(this as DocumentGroupNodeDocumentRecord);
		}

		#endregion Copy Members

		#region Changed Property Members

		///<summary>
		/// Cancels the changes made since the last AcceptChanges; with none, the record is new and empty again.
		///</summary>
		public override void CancelChanges()
		{
			((IEditableObject)this).CancelEdit();
			this.entityData = this._originalData != null ? this._originalData.Clone() as DocumentGroupNodeDocumentRecordEntityData : new DocumentGroupNodeDocumentRecordEntityData();
		}

		///<summary>
		/// Accepts the changes: the current values become the original ones.
		///</summary>
		public override void AcceptChanges()
		{
			base.AcceptChanges();
			this._originalData = this.entityData.Clone() as DocumentGroupNodeDocumentRecordEntityData;
		}

		///<summary>
		/// Determines whether the column differs from its value at the last AcceptChanges; before it, every column has changed.
		///</summary>
		public bool IsPropertyChanged(DocumentGroupNodeDocumentRecordColumn column)
		{
			if (this._originalData == null)
				return true;
			switch (column)
			{
				case DocumentGroupNodeDocumentRecordColumn.NodeId:
					return !Equals(this.entityData.NodeId, this._originalData.NodeId);
				case DocumentGroupNodeDocumentRecordColumn.DocumentId:
					return !Equals(this.entityData.DocumentId, this._originalData.DocumentId);
				default:
					return false;
			}
		}

		///<summary>
		/// Determines whether the named column differs from its original value.
		///</summary>
		public override bool IsPropertyChanged(string columnName)
		{
			return this.IsPropertyChanged(EntityHelper.GetEnumValue<DocumentGroupNodeDocumentRecordColumn>(columnName));
		}

		#endregion Changed Property Members

		#region System.Object Members

		///<summary>
		/// Determines whether the object is a record with the same column values.
		///</summary>
		public override bool Equals(object obj)
		{
			DocumentGroupNodeDocumentRecordBase other = obj as DocumentGroupNodeDocumentRecordBase;
			return other != null
				&& Equals(this.NodeId, other.NodeId)
				&& Equals(this.DocumentId, other.DocumentId);
		}

		///<summary>
		/// Returns a hash code of the column values.
		///</summary>
		public override int GetHashCode()
		{
			return this.NodeId.GetHashCode() ^ this.DocumentId.GetHashCode();
		}

		///<summary>
		/// Returns the record's type and column values, one a line.
		///</summary>
		public override string ToString()
		{
			return string.Format("{0}{1}- NodeId: {2}{1}- DocumentId: {3}{1}", this.GetType(), Environment.NewLine, this.NodeId, this.DocumentId);
		}

		#endregion System.Object Members

		#endregion Methods

		#region DocumentGroupNodeDocumentRecordEntityData class

		/// <summary>
		/// The values of the record and its state, kept together so that an edit or a change can be rolled back at once.
		/// </summary>
		[Serializable, EditorBrowsable(EditorBrowsableState.Never)]
		protected internal class DocumentGroupNodeDocumentRecordEntityData : ICloneable
		{
			public int NodeId;
			public int OriginalNodeId;
			public int DocumentId;
			public int OriginalDocumentId;
			public DocumentGroupNode NodeIdSource;
			public DocumentInfo DocumentIdSource;
			public EntityState EntityState = EntityState.Added;

			/// <summary>
			/// Copies the values and the state; the related records are shared.
			/// </summary>
			public object Clone()
			{
				return this.MemberwiseClone();
			}
		}

		#endregion DocumentGroupNodeDocumentRecordEntityData class
	}

	#region DocumentGroupNodeDocumentRecordEventArgs class

	///<summary>
	/// Provides data for the ColumnChanging and ColumnChanged events of <see cref="DocumentGroupNodeDocumentRecord"/>.
	///</summary>
	public class DocumentGroupNodeDocumentRecordEventArgs : EventArgs
	{
		private readonly DocumentGroupNodeDocumentRecordColumn column;
		private readonly object value;

		///<summary>
		/// Creates the event data for the column and its value.
		///</summary>
		public DocumentGroupNodeDocumentRecordEventArgs(DocumentGroupNodeDocumentRecordColumn column, object value)
		{
			this.column = column;
			this.value = value;
		}

		///<summary>
		/// Gets the column.
		///</summary>
		public DocumentGroupNodeDocumentRecordColumn Column
		{
			get { return this.column; }
		}

		///<summary>
		/// Gets the column value.
		///</summary>
		public object Value
		{
			get { return this.value; }
		}
	}

	#endregion DocumentGroupNodeDocumentRecordEventArgs class
}
