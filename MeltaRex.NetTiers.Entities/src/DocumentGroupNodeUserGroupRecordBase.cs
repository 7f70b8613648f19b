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
	/// An object representation of the 'Document_Group_Node_User_Group_Record' table.
	///</summary>
	[Serializable, DataObject, CLSCompliant(true)]
	public abstract partial class DocumentGroupNodeUserGroupRecordBase : EntityBase, IDocumentGroupNodeUserGroupRecord, IEntityId<DocumentGroupNodeUserGroupRecordKey>, ICloneable, ICloneableEx
	{
		#region Variable Declarations

		private DocumentGroupNodeUserGroupRecordEntityData entityData;
		/// <summary>
		/// The values as they were at the last AcceptChanges; null until then.
		/// </summary>
		private DocumentGroupNodeUserGroupRecordEntityData _originalData;
		/// <summary>
		/// The values cloned at BeginEdit, which CancelEdit restores.
		/// </summary>
		private DocumentGroupNodeUserGroupRecordEntityData backupData;
		private bool inTxn = false;
		private string entityTrackingKey;
		[NonSerialized]
		private TList<DocumentGroupNodeUserGroupRecord> parentCollection;
		private DocumentGroupNodeUserGroupRecordKey _entityId;

		#endregion Variable Declarations

		#region Events

		/// <summary>
		/// Occurs when a column value is changing.
		/// </summary>
		[field: NonSerialized]
		public event DocumentGroupNodeUserGroupRecordEventHandler ColumnChanging;

		/// <summary>
		/// Occurs when a column value has changed.
		/// </summary>
		[field: NonSerialized]
		public event DocumentGroupNodeUserGroupRecordEventHandler ColumnChanged;

		#endregion Events

		#region Constructors

		///<summary>
		/// Creates a new instance of the <see cref="DocumentGroupNodeUserGroupRecordBase"/> class for a new record.
		///</summary>
		protected DocumentGroupNodeUserGroupRecordBase()
		{
			this.entityData = new DocumentGroupNodeUserGroupRecordEntityData();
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
				OnColumnChanging(DocumentGroupNodeUserGroupRecordColumn.NodeId, this.entityData.NodeId);
				this.entityData.NodeId = value;
				this.EntityId.NodeId = value;
				if (this.EntityState == EntityState.Unchanged)
					this.EntityState = EntityState.Changed;
				OnColumnChanged(DocumentGroupNodeUserGroupRecordColumn.NodeId, this.entityData.NodeId);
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
		/// Gets or sets the UserGroupId property (column User_Group_ID).
		///</summary>
		[DataObjectField(false, false, false)]
		[Description(""), Bindable(BindableSupport.Yes)]
		public virtual int UserGroupId
		{
			get { return this.entityData.UserGroupId; }
			set
			{
				if (Equals(this.entityData.UserGroupId, value))
					return;

				OnPropertyChanging("UserGroupId");
				OnColumnChanging(DocumentGroupNodeUserGroupRecordColumn.UserGroupId, this.entityData.UserGroupId);
				this.entityData.UserGroupId = value;
				if (this.EntityState == EntityState.Unchanged)
					this.EntityState = EntityState.Changed;
				OnColumnChanged(DocumentGroupNodeUserGroupRecordColumn.UserGroupId, this.entityData.UserGroupId);
				OnPropertyChanged("UserGroupId");
			}
		}

		///<summary>
		/// Gets or sets the IsUser property (column Is_User).
		///</summary>
		[DataObjectField(false, false, false)]
		[Description(""), Bindable(BindableSupport.Yes)]
		public virtual bool IsUser
		{
			get { return this.entityData.IsUser; }
			set
			{
				if (Equals(this.entityData.IsUser, value))
					return;

				OnPropertyChanging("IsUser");
				OnColumnChanging(DocumentGroupNodeUserGroupRecordColumn.IsUser, this.entityData.IsUser);
				this.entityData.IsUser = value;
				if (this.EntityState == EntityState.Unchanged)
					this.EntityState = EntityState.Changed;
				OnColumnChanged(DocumentGroupNodeUserGroupRecordColumn.IsUser, this.entityData.IsUser);
				OnPropertyChanged("IsUser");
			}
		}

		///<summary>
		/// Gets or sets the <see cref="DocumentGroupNode"/> that NodeId refers to, filled by a deep load.
		///</summary>
		[XmlIgnore, Browsable(false)]
		public virtual DocumentGroupNode NodeIdSource
		{
			get { return this.entityData.NodeIdSource; }
			set { this.entityData.NodeIdSource = value; }
		}

		#endregion Properties

		#region Source Based Properties

		///<summary>
		/// Gets or sets the primary key of the record, bound to it.
		///</summary>
		[XmlIgnore, Browsable(false)]
		public virtual DocumentGroupNodeUserGroupRecordKey EntityId
		{
			get
			{
				if (this._entityId == null)
					this._entityId = new DocumentGroupNodeUserGroupRecordKey(this);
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
		/// Gets or sets the tracking key, e.g. "DocumentGroupNodeUserGroupRecord|1"; it is built once from the primary key.
		///</summary>
		[Browsable(false), XmlIgnore]
		public override string EntityTrackingKey
		{
			get
			{
				if (this.entityTrackingKey == null)
					this.entityTrackingKey = new StringBuilder("DocumentGroupNodeUserGroupRecord").Append("|").Append(this.NodeId).ToString();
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
			get { return "Document_Group_Node_User_Group_Record"; }
		}

		///<summary>
		/// Gets the names of the underlying table's columns.
		///</summary>
		[Browsable(false), XmlIgnore]
		public override string[] TableColumns
		{
			get { return new string[] { "Node_ID", "User_Group_ID", "Is_User" }; }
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
		public virtual void OnColumnChanging(DocumentGroupNodeUserGroupRecordColumn column, object value)
		{
			if (IsEntityTracked && this.EntityState != EntityState.Added && !EntityManager.TrackChangedEntities)
				EntityManager.StopTracking(this.entityTrackingKey);
			if (SuppressEntityEvents)
				return;

			DocumentGroupNodeUserGroupRecordEventHandler handler = ColumnChanging;
			if (handler != null)
				handler(this, new DocumentGroupNodeUserGroupRecordEventArgs(column, value));
		}

		///<summary>
		/// Raises the ColumnChanged event.
		///</summary>
		public virtual void OnColumnChanged(DocumentGroupNodeUserGroupRecordColumn column, object value)
		{
			if (SuppressEntityEvents)
				return;

			DocumentGroupNodeUserGroupRecordEventHandler handler = ColumnChanged;
			if (handler != null)
				handler(this, new DocumentGroupNodeUserGroupRecordEventArgs(column, value));

			OnEntityChanged();
		}

		/// <summary>
		/// Tells the parent list that the record has changed, unless an edit is open.
		/// </summary>
		private void OnEntityChanged()
		{
			if (!SuppressEntityEvents && !this.inTxn && this.parentCollection != null)
				this.parentCollection.EntityChanged(this as DocumentGroupNodeUserGroupRecord);
		}

		/// <summary>
		/// Gets or sets the list that holds the record.
		/// </summary>
		[XmlIgnore, Browsable(false)]
		public override object ParentCollection
		{
			get { return this.parentCollection; }
			set { this.parentCollection = value as TList<DocumentGroupNodeUserGroupRecord>; }
		}

		#region IEditableObject Members

		void IEditableObject.BeginEdit()
		{
			if (!this.inTxn)
			{
				this.backupData = this.entityData.Clone() as DocumentGroupNodeUserGroupRecordEntityData;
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
					this.parentCollection.Remove(this as DocumentGroupNodeUserGroupRecord);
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
		protected virtual DocumentGroupNodeUserGroupRecord Copy(IDictionary existingCopies)
		{
			if (existingCopies == null)
				existingCopies = new Hashtable();
			DocumentGroupNodeUserGroupRecord copy = new DocumentGroupNodeUserGroupRecord();
			existingCopies.Add(this, copy);
			copy.SuppressEntityEvents = true;
			copy.NodeId = this.NodeId;
			copy.OriginalNodeId = this.OriginalNodeId;
			copy.UserGroupId = this.UserGroupId;
			copy.IsUser = this.IsUser;
			copy.EntityState = this.EntityState;
			copy.SuppressEntityEvents = false;
			return copy;
		}

		///<summary>
		/// Makes a shallow copy of the record.
		///</summary>
		public virtual DocumentGroupNodeUserGroupRecord Copy()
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
		public virtual DocumentGroupNodeUserGroupRecord DeepCopy()
		{
			return EntityHelper.Clone<DocumentGroupNodeUserGroupRecord>(this as DocumentGroupNodeUserGroupRecord);
		}

		#endregion Copy Members

		#region Changed Property Members

		///<summary>
		/// Cancels the changes made since the last AcceptChanges; with none, the record is new and empty again.
		///</summary>
		public override void CancelChanges()
		{
			((IEditableObject)this).CancelEdit();
			this.entityData = this._originalData != null ? this._originalData.Clone() as DocumentGroupNodeUserGroupRecordEntityData : new DocumentGroupNodeUserGroupRecordEntityData();
		}

		///<summary>
		/// Accepts the changes: the current values become the original ones.
		///</summary>
		public override void AcceptChanges()
		{
			base.AcceptChanges();
			this._originalData = this.entityData.Clone() as DocumentGroupNodeUserGroupRecordEntityData;
		}

		///<summary>
		/// Determines whether the column differs from its value at the last AcceptChanges; before it, every column has changed.
		///</summary>
		public bool IsPropertyChanged(DocumentGroupNodeUserGroupRecordColumn column)
		{
			if (this._originalData == null)
				return true;
			switch (column)
			{
				case DocumentGroupNodeUserGroupRecordColumn.NodeId:
					return !Equals(this.entityData.NodeId, this._originalData.NodeId);
				case DocumentGroupNodeUserGroupRecordColumn.UserGroupId:
					return !Equals(this.entityData.UserGroupId, this._originalData.UserGroupId);
				case DocumentGroupNodeUserGroupRecordColumn.IsUser:
					return !Equals(this.entityData.IsUser, this._originalData.IsUser);
				default:
					return false;
			}
		}

		///<summary>
		/// Determines whether the named column differs from its original value.
		///</summary>
		public override bool IsPropertyChanged(string columnName)
		{
			return this.IsPropertyChanged(EntityHelper.GetEnumValue<DocumentGroupNodeUserGroupRecordColumn>(columnName));
		}

		#endregion Changed Property Members

		#region System.Object Members

		///<summary>
		/// Determines whether the object is a record with the same column values.
		///</summary>
		public override bool Equals(object obj)
		{
			DocumentGroupNodeUserGroupRecordBase other = obj as DocumentGroupNodeUserGroupRecordBase;
			return other != null
				&& Equals(this.NodeId, other.NodeId)
				&& Equals(this.UserGroupId, other.UserGroupId)
				&& Equals(this.IsUser, other.IsUser);
		}

		///<summary>
		/// Returns a hash code of the column values.
		///</summary>
		public override int GetHashCode()
		{
			return this.NodeId.GetHashCode() ^ this.UserGroupId.GetHashCode() ^ this.IsUser.GetHashCode();
		}

		///<summary>
		/// Returns the record's type and column values, one a line.
		///</summary>
		public override string ToString()
		{
			return string.Format("{0}{1}- NodeId: {2}{1}- UserGroupId: {3}{1}- IsUser: {4}{1}", this.GetType(), Environment.NewLine, this.NodeId, this.UserGroupId, this.IsUser);
		}

		#endregion System.Object Members

		#endregion Methods

		#region DocumentGroupNodeUserGroupRecordEntityData class

		/// <summary>
		/// The values of the record and its state, kept together so that an edit or a change can be rolled back at once.
		/// </summary>
		[Serializable, EditorBrowsable(EditorBrowsableState.Never)]
		protected internal class DocumentGroupNodeUserGroupRecordEntityData : ICloneable
		{
			public int NodeId;
			public int OriginalNodeId;
			public int UserGroupId;
			public bool IsUser;
			public DocumentGroupNode NodeIdSource;
			public EntityState EntityState = EntityState.Added;

			/// <summary>
			/// Copies the values and the state; the related records are shared.
			/// </summary>
			public object Clone()
			{
				return this.MemberwiseClone();
			}
		}

		#endregion DocumentGroupNodeUserGroupRecordEntityData class
	}

	#region DocumentGroupNodeUserGroupRecordEventArgs class

	///<summary>
	/// Provides data for the ColumnChanging and ColumnChanged events of <see cref="DocumentGroupNodeUserGroupRecord"/>.
	///</summary>
	public class DocumentGroupNodeUserGroupRecordEventArgs : EventArgs
	{
		private readonly DocumentGroupNodeUserGroupRecordColumn column;
		private readonly object value;

		///<summary>
		/// Creates the event data for the column and its value.
		///</summary>
		public DocumentGroupNodeUserGroupRecordEventArgs(DocumentGroupNodeUserGroupRecordColumn column, object value)
		{
			this.column = column;
			this.value = value;
		}

		///<summary>
		/// Gets the column.
		///</summary>
		public DocumentGroupNodeUserGroupRecordColumn Column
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

	#endregion DocumentGroupNodeUserGroupRecordEventArgs class
}
