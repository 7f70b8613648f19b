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
	/// An object representation of the 'UserLogObjectTypeEnum' table.
	///</summary>
	[Serializable, DataObject, CLSCompliant(true)]
	public abstract partial class UserLogObjectTypeEnumBase : EntityBase, IUserLogObjectTypeEnum, IEntityId<UserLogObjectTypeEnumKey>, ICloneable, ICloneableEx
	{
		#region Variable Declarations

		private UserLogObjectTypeEnumEntityData entityData;
		/// <summary>
		/// The values as they were at the last AcceptChanges; null until then.
		/// </summary>
		private UserLogObjectTypeEnumEntityData _originalData;
		/// <summary>
		/// The values cloned at BeginEdit, which CancelEdit restores.
		/// </summary>
		private UserLogObjectTypeEnumEntityData backupData;
		private bool inTxn = false;
		private string entityTrackingKey;
		[NonSerialized]
		private TList<UserLogObjectTypeEnum> parentCollection;
		private UserLogObjectTypeEnumKey _entityId;

		#endregion Variable Declarations

		#region Events

		/// <summary>
		/// Occurs when a column value is changing.
		/// </summary>
		[field: NonSerialized]
		public event UserLogObjectTypeEnumEventHandler ColumnChanging;

		/// <summary>
		/// Occurs when a column value has changed.
		/// </summary>
		[field: NonSerialized]
		public event UserLogObjectTypeEnumEventHandler ColumnChanged;

		#endregion Events

		#region Constructors

		///<summary>
		/// Creates a new instance of the <see cref="UserLogObjectTypeEnumBase"/> class for a new record.
		///</summary>
		protected UserLogObjectTypeEnumBase()
		{
			this.entityData = new UserLogObjectTypeEnumEntityData();
		}

		#endregion Constructors

		#region Properties

		///<summary>
		/// Gets or sets the Id property (column Id).
		///</summary>
		[DataObjectField(true, false, false)]
		[Description(""), Bindable(BindableSupport.Yes)]
		public virtual byte Id
		{
			get { return this.entityData.Id; }
			set
			{
				if (Equals(this.entityData.Id, value))
					return;

				OnPropertyChanging("Id");
				OnColumnChanging(UserLogObjectTypeEnumColumn.Id, this.entityData.Id);
				this.entityData.Id = value;
				this.EntityId.Id = value;
				if (this.EntityState == EntityState.Unchanged)
					this.EntityState = EntityState.Changed;
				OnColumnChanged(UserLogObjectTypeEnumColumn.Id, this.entityData.Id);
				OnPropertyChanged("Id");
			}
		}

		///<summary>
		/// Gets or sets the Name property (column Name).
		///</summary>
		[DataObjectField(false, false, false, 100)]
		[Required(ErrorMessage="Name is required")]
		[Description(""), Bindable(BindableSupport.Yes)]
		public virtual string Name
		{
			get { return this.entityData.Name; }
			set
			{
				if (Equals(this.entityData.Name, value))
					return;

				OnPropertyChanging("Name");
				OnColumnChanging(UserLogObjectTypeEnumColumn.Name, this.entityData.Name);
				this.entityData.Name = value;
				if (this.EntityState == EntityState.Unchanged)
					this.EntityState = EntityState.Changed;
				OnColumnChanged(UserLogObjectTypeEnumColumn.Name, this.entityData.Name);
				OnPropertyChanged("Name");
			}
		}

		///<summary>
		/// Gets or sets the Description property (column Description).
		///</summary>
		[DataObjectField(false, false, true)]
		[Description(""), Bindable(BindableSupport.Yes)]
		public virtual string Description
		{
			get { return this.entityData.Description; }
			set
			{
				if (Equals(this.entityData.Description, value))
					return;

				OnPropertyChanging("Description");
				OnColumnChanging(UserLogObjectTypeEnumColumn.Description, this.entityData.Description);
				this.entityData.Description = value;
				if (this.EntityState == EntityState.Unchanged)
					this.EntityState = EntityState.Changed;
				OnColumnChanged(UserLogObjectTypeEnumColumn.Description, this.entityData.Description);
				OnPropertyChanged("Description");
			}
		}

		///<summary>
		/// Gets or sets the <see cref="UserLogObjectTypeEnumXoperationTypeEnum"/> records of this record, filled by a deep load.
		///</summary>
		[XmlIgnore, Browsable(false)]
		public virtual TList<UserLogObjectTypeEnumXoperationTypeEnum> UserLogObjectTypeEnumXoperationTypeEnumCollection
		{
			get { return this.entityData.UserLogObjectTypeEnumXoperationTypeEnumCollection; }
			set { this.entityData.UserLogObjectTypeEnumXoperationTypeEnumCollection = value; }
		}

		///<summary>
		/// Gets or sets the <see cref="UserLogOperationTypeEnum"/> records of this record, filled by a deep load.
		///</summary>
		[XmlIgnore, Browsable(false)]
		public virtual TList<UserLogOperationTypeEnum> OperationTypeEnumIdUserLogOperationTypeEnumCollection_From_UserLogObjectTypeEnumXoperationTypeEnum
		{
			get { return this.entityData.OperationTypeEnumIdUserLogOperationTypeEnumCollection_From_UserLogObjectTypeEnumXoperationTypeEnum; }
			set { this.entityData.OperationTypeEnumIdUserLogOperationTypeEnumCollection_From_UserLogObjectTypeEnumXoperationTypeEnum = value; }
		}

		///<summary>
		/// Gets or sets the <see cref="UserLog"/> records of this record, filled by a deep load.
		///</summary>
		[XmlIgnore, Browsable(false)]
		public virtual TList<UserLog> UserLogCollection
		{
			get { return this.entityData.UserLogCollection; }
			set { this.entityData.UserLogCollection = value; }
		}

		#endregion Properties

		#region Source Based Properties

		///<summary>
		/// Gets or sets the primary key of the record, bound to it.
		///</summary>
		[XmlIgnore, Browsable(false)]
		public virtual UserLogObjectTypeEnumKey EntityId
		{
			get
			{
				if (this._entityId == null)
					this._entityId = new UserLogObjectTypeEnumKey(this);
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
		/// Gets or sets the tracking key, e.g. "UserLogObjectTypeEnum|1"; it is built once from the primary key.
		///</summary>
		[Browsable(false), XmlIgnore]
		public override string EntityTrackingKey
		{
			get
			{
				if (this.entityTrackingKey == null)
					this.entityTrackingKey = new StringBuilder("UserLogObjectTypeEnum").Append("|").Append(this.Id).ToString();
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
			get { return "UserLogObjectTypeEnum"; }
		}

		///<summary>
		/// Gets the names of the underlying table's columns.
		///</summary>
		[Browsable(false), XmlIgnore]
		public override string[] TableColumns
		{
			get { return new string[] { "Id", "Name", "Description" }; }
		}

		#endregion Source Based Properties

		#region Methods

		/// <summary>
		/// Adds the validation rules of the columns.
		/// </summary>
		protected override void AddValidationRules()
		{
			ValidationRules.AddRule(CommonRules.NotNull, new ValidationRuleArgs("Name", "Name"));
			ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("Name", "Name", 100));
		}

		///<summary>
		/// Raises the ColumnChanging event.
		///</summary>
		public virtual void OnColumnChanging(UserLogObjectTypeEnumColumn column, object value)
		{
			if (IsEntityTracked && this.EntityState != EntityState.Added && !EntityManager.TrackChangedEntities)
				EntityManager.StopTracking(this.entityTrackingKey);
			if (SuppressEntityEvents)
				return;

			UserLogObjectTypeEnumEventHandler handler = ColumnChanging;
			if (handler != null)
				handler(this, new UserLogObjectTypeEnumEventArgs(column, value));
		}

		///<summary>
		/// Raises the ColumnChanged event.
		///</summary>
		public virtual void OnColumnChanged(UserLogObjectTypeEnumColumn column, object value)
		{
			if (SuppressEntityEvents)
				return;

			UserLogObjectTypeEnumEventHandler handler = ColumnChanged;
			if (handler != null)
				handler(this, new UserLogObjectTypeEnumEventArgs(column, value));

			OnEntityChanged();
		}

		/// <summary>
		/// Tells the parent list that the record has changed, unless an edit is open.
		/// </summary>
		private void OnEntityChanged()
		{
			if (!SuppressEntityEvents && !this.inTxn && this.parentCollection != null)
				this.parentCollection.EntityChanged(this as UserLogObjectTypeEnum);
		}

		/// <summary>
		/// Gets or sets the list that holds the record.
		/// </summary>
		[XmlIgnore, Browsable(false)]
		public override object ParentCollection
		{
			get { return this.parentCollection; }
			set { this.parentCollection = value as TList<UserLogObjectTypeEnum>; }
		}

		#region IEditableObject Members

		void IEditableObject.BeginEdit()
		{
			if (!this.inTxn)
			{
				this.backupData = this.entityData.Clone() as UserLogObjectTypeEnumEntityData;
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
					this.parentCollection.Remove(this as UserLogObjectTypeEnum);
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
		protected virtual UserLogObjectTypeEnum Copy(IDictionary existingCopies)
		{
			if (existingCopies == null)
				existingCopies = new Hashtable();
			UserLogObjectTypeEnum copy = new UserLogObjectTypeEnum();
			existingCopies.Add(this, copy);
			copy.SuppressEntityEvents = true;
			copy.Id = this.Id;
			copy.Name = this.Name;
			copy.Description = this.Description;
			copy.EntityState = this.EntityState;
			copy.SuppressEntityEvents = false;
			return copy;
		}

		///<summary>
		/// Makes a shallow copy of the record.
		///</summary>
		public virtual UserLogObjectTypeEnum Copy()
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
		public virtual UserLogObjectTypeEnum DeepCopy()
		{
			return EntityHelper.Clone<UserLogObjectTypeEnum>(this as UserLogObjectTypeEnum);
		}

		#endregion Copy Members

		#region Changed Property Members

		///<summary>
		/// Cancels the changes made since the last AcceptChanges; with none, the record is new and empty again.
		///</summary>
		public override void CancelChanges()
		{
			((IEditableObject)this).CancelEdit();
			this.entityData = this._originalData != null ? this._originalData.Clone() as UserLogObjectTypeEnumEntityData : new UserLogObjectTypeEnumEntityData();
		}

		///<summary>
		/// Accepts the changes: the current values become the original ones.
		///</summary>
		public override void AcceptChanges()
		{
			base.AcceptChanges();
			this._originalData = this.entityData.Clone() as UserLogObjectTypeEnumEntityData;
		}

		///<summary>
		/// Determines whether the column differs from its value at the last AcceptChanges; before it, every column has changed.
		///</summary>
		public bool IsPropertyChanged(UserLogObjectTypeEnumColumn column)
		{
			if (this._originalData == null)
				return true;
			switch (column)
			{
				case UserLogObjectTypeEnumColumn.Id:
					return !Equals(this.entityData.Id, this._originalData.Id);
				case UserLogObjectTypeEnumColumn.Name:
					return !Equals(this.entityData.Name, this._originalData.Name);
				case UserLogObjectTypeEnumColumn.Description:
					return !Equals(this.entityData.Description, this._originalData.Description);
				default:
					return false;
			}
		}

		///<summary>
		/// Determines whether the named column differs from its original value.
		///</summary>
		public override bool IsPropertyChanged(string columnName)
		{
			return this.IsPropertyChanged(EntityHelper.GetEnumValue<UserLogObjectTypeEnumColumn>(columnName));
		}

		#endregion Changed Property Members

		#region System.Object Members

		///<summary>
		/// Determines whether the object is a record with the same column values.
		///</summary>
		public override bool Equals(object obj)
		{
			UserLogObjectTypeEnumBase other = obj as UserLogObjectTypeEnumBase;
			return other != null
				&& Equals(this.Id, other.Id)
				&& Equals(this.Name, other.Name)
				&& Equals(this.Description, other.Description);
		}

		///<summary>
		/// Returns a hash code of the column values.
		///</summary>
		public override int GetHashCode()
		{
			return this.Id.GetHashCode() ^ (this.Name == null ? 0 : this.Name.GetHashCode()) ^ (this.Description == null ? 0 : this.Description.GetHashCode());
		}

		///<summary>
		/// Returns the record's type and column values, one a line.
		///</summary>
		public override string ToString()
		{
			return string.Format("{0}{1}- Id: {2}{1}- Name: {3}{1}- Description: {4}{1}", this.GetType(), Environment.NewLine, this.Id, this.Name, this.Description);
		}

		#endregion System.Object Members

		#endregion Methods

		#region UserLogObjectTypeEnumEntityData class

		/// <summary>
		/// The values of the record and its state, kept together so that an edit or a change can be rolled back at once.
		/// </summary>
		[Serializable, EditorBrowsable(EditorBrowsableState.Never)]
		protected internal class UserLogObjectTypeEnumEntityData : ICloneable
		{
			public byte Id;
			public string Name;
			public string Description;
			private TList<UserLogObjectTypeEnumXoperationTypeEnum> _userLogObjectTypeEnumXoperationTypeEnumCollection;
			private TList<UserLogOperationTypeEnum> _operationTypeEnumIdUserLogOperationTypeEnumCollection_From_UserLogObjectTypeEnumXoperationTypeEnum;
			private TList<UserLog> _userLogCollection;
			public EntityState EntityState = EntityState.Added;

			public TList<UserLogObjectTypeEnumXoperationTypeEnum> UserLogObjectTypeEnumXoperationTypeEnumCollection
			{
				get
				{
					if (this._userLogObjectTypeEnumXoperationTypeEnumCollection == null)
						this._userLogObjectTypeEnumXoperationTypeEnumCollection = new TList<UserLogObjectTypeEnumXoperationTypeEnum>();
					return this._userLogObjectTypeEnumXoperationTypeEnumCollection;
				}
				set { this._userLogObjectTypeEnumXoperationTypeEnumCollection = value; }
			}

			public TList<UserLogOperationTypeEnum> OperationTypeEnumIdUserLogOperationTypeEnumCollection_From_UserLogObjectTypeEnumXoperationTypeEnum
			{
				get
				{
					if (this._operationTypeEnumIdUserLogOperationTypeEnumCollection_From_UserLogObjectTypeEnumXoperationTypeEnum == null)
						this._operationTypeEnumIdUserLogOperationTypeEnumCollection_From_UserLogObjectTypeEnumXoperationTypeEnum = new TList<UserLogOperationTypeEnum>();
					return this._operationTypeEnumIdUserLogOperationTypeEnumCollection_From_UserLogObjectTypeEnumXoperationTypeEnum;
				}
				set { this._operationTypeEnumIdUserLogOperationTypeEnumCollection_From_UserLogObjectTypeEnumXoperationTypeEnum = value; }
			}

			public TList<UserLog> UserLogCollection
			{
				get
				{
					if (this._userLogCollection == null)
						this._userLogCollection = new TList<UserLog>();
					return this._userLogCollection;
				}
				set { this._userLogCollection = value; }
			}

			/// <summary>
			/// Copies the values and the state; the related records are shared.
			/// </summary>
			public object Clone()
			{
				return this.MemberwiseClone();
			}
		}

		#endregion UserLogObjectTypeEnumEntityData class
	}

	#region UserLogObjectTypeEnumEventArgs class

	///<summary>
	/// Provides data for the ColumnChanging and ColumnChanged events of <see cref="UserLogObjectTypeEnum"/>.
	///</summary>
	public class UserLogObjectTypeEnumEventArgs : EventArgs
	{
		private readonly UserLogObjectTypeEnumColumn column;
		private readonly object value;

		///<summary>
		/// Creates the event data for the column and its value.
		///</summary>
		public UserLogObjectTypeEnumEventArgs(UserLogObjectTypeEnumColumn column, object value)
		{
			this.column = column;
			this.value = value;
		}

		///<summary>
		/// Gets the column.
		///</summary>
		public UserLogObjectTypeEnumColumn Column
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

	#endregion UserLogObjectTypeEnumEventArgs class
}
