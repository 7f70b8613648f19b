#region Using Directives

using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Data;
using System.Text;
using System.Xml.Serialization;

using MeltaRex.NetTiers.Entities;




#endregion


namespace MeltaRex.NetTiers.Entities {

	#region WorkflowActionOptionBase Class

	/// <summary>
	/// This class is the implementation of the base class that
	/// represents the properties for the WorkflowActionOption entity mapped to the underlying table or view [WorkflowActionOption].
	/// and stored in the database.<br/>
	/// This object enables you to programmatically set values, and invoke properties of an entity object
	/// regardless of the underlying data store.<br/>
	/// 
	/// </summary>
	[Serializable()]
	[DataObject()]
	[System.CLSCompliant(true)]
	public abstract class WorkflowActionOptionBase : MeltaRex.NetTiers.Entities.EntityBase, MeltaRex.NetTiers.Entities.IWorkflowActionOption, MeltaRex.NetTiers.Entities.IEntityId<WorkflowActionOptionKey>, System.ICloneable, ICloneableEx, IEditableObject, IComponent, INotifyPropertyChanged
	{	
		#region Variable Declarations
		
		/// <summary>
		/// All property values and the entity state live in this holder, so swapping it out (cancel
		/// edit, cancel changes) restores every field and the state at once.
		/// </summary>
		private WorkflowActionOptionEntityData entityData;
		
		// This object is here for the sole purpose of optimistic concurrency tests
		// It stores data as it was when it was last fetched from the database or called AcceptChanges
		private WorkflowActionOptionEntityData _originalData;
		
		/// <summary>
		/// 	Entity backup data when in a Transaction.
		/// </summary>
		private WorkflowActionOptionEntityData backupData = null;
		
		/// <summary>
		/// Built lazily from ActionOptionId on first read and then cached, so a later change to
		/// ActionOptionId does not update it.
		/// </summary>
		private string entityTrackingKey;
		
		/// <summary>
		/// The owning list is not serialized; after deserialization it is null until
		/// ParentCollection is set again, and cancel edit and change notification then skip the
		/// list.
		/// </summary>
		[NonSerialized]
		private TList<WorkflowActionOption> parentCollection;

		/// <summary>
		/// True between BeginEdit and EndEdit or CancelEdit; while set, a second BeginEdit keeps
		/// the first backup and change notices to the parent list are held back.
		/// </summary>
		private bool inTxn = false;
		
		// Key for the EntityId property
		private WorkflowActionOptionKey _entityId;
		
		#endregion

		#region Events
		
		/// <summary>
		/// Handlers are not serialized, so a deserialized entity starts with no subscribers.
		/// </summary>
		[field:NonSerialized]
		public event WorkflowActionOptionEventHandler ColumnChanging;
		
		[field:NonSerialized]
		public event WorkflowActionOptionEventHandler ColumnChanged;
				
		#endregion

		#region Initialization
		
		/// <summary>
		/// Initializes a new instance of the <see cref="WorkflowActionOptionBase"/> class.
		/// </summary>
		public WorkflowActionOptionBase()
		{
			this.entityData = new WorkflowActionOptionEntityData();
			this.backupData = null;
		}

		/// <summary>	
		/// Initializes a new instance of the <see cref="WorkflowActionOptionBase"/> class.
		/// </summary>		
		public WorkflowActionOptionBase(System.Int16 _actionOptionEnumId, System.String _value, System.Int16 _actionId)
		{
			this.entityData = new WorkflowActionOptionEntityData();
			this.backupData = null;

			// Assigned through the setters, so a new entity raises change events and keeps the
			// Added state that the data holder starts with.
			this.ActionOptionEnumId = _actionOptionEnumId;
			this.Value = _value;
			this.ActionId = _actionId;
		}

		/// <summary>	
		/// Initializes a new instance of the <see cref="WorkflowActionOption"/> class.
		/// </summary>
		public static WorkflowActionOption CreateWorkflowActionOption(System.Int16 _actionOptionEnumId, System.String _value, System.Int16 _actionId)
		{
			// The concrete WorkflowActionOption type is created here, so this factory works
			// without a subclass instance; ActionOptionId is left at zero.
			WorkflowActionOption newInstance = new WorkflowActionOption();
			newInstance.ActionOptionEnumId = _actionOptionEnumId;
			newInstance.Value = _value;
			newInstance.ActionId = _actionId;
			return newInstance;
		}
		
		#endregion
		
		#region Properties
			
		/// <summary>
		/// 	ActionOptionEnumId 
		/// </summary>
		[DataObjectField(false, false, false)]
		[Required( ErrorMessage = "ActionOptionEnumId is required" )]
		[Description(@""), Bindable(BindableSupport.Yes)]
		public virtual System.Int16 ActionOptionEnumId
		{
			get
			{
				return this.entityData.ActionOptionEnumId;
			}
			
			set
			{
				// Assigning an equal value is a no-op: no events fire and the state is not marked
				// Changed.
				if (entityData.ActionOptionEnumId == value)
					return; // value has not changed ...
					
				OnPropertyChanging("ActionOptionEnumId");
				// The changing notice carries the old value, and the changed notice below carries
				// the new one.
				OnColumnChanging(WorkflowActionOptionColumn.ActionOptionEnumId, this.entityData.ActionOptionEnumId);
				
				this.entityData.ActionOptionEnumId = value;
				// Only Unchanged moves to Changed; Added and other states are kept so a new row is
				// not turned into an update.
				if (this.EntityState == EntityState.Unchanged)
					this.EntityState = EntityState.Changed;
				
				OnColumnChanged(WorkflowActionOptionColumn.ActionOptionEnumId, this.entityData.ActionOptionEnumId);
				OnPropertyChanged("ActionOptionEnumId");
			}
		}
		
		/// <summary>
		/// 	Value 
		/// </summary>
		[DataObjectField(false, false, true)]
		[Description(@""), Bindable(BindableSupport.Yes)]
		public virtual System.String Value
		{
			get
			{
				return this.entityData.Value;
			}
			
			set
			{
				// String comparison is by value, so equal text, or null to null, does not count as
				// a change.
				if (entityData.Value == value)
					return; // value has not changed ...
					
				OnPropertyChanging("Value");
				OnColumnChanging(WorkflowActionOptionColumn.Value, this.entityData.Value);
				
				this.entityData.Value = value;
				if (this.EntityState == EntityState.Unchanged)
					this.EntityState = EntityState.Changed;
				
				OnColumnChanged(WorkflowActionOptionColumn.Value, this.entityData.Value);
				OnPropertyChanged("Value");
			}
		}
		
		/// <summary>
		/// 	ActionId 
		/// </summary>
		[DataObjectField(false, false, false)]
		[Required( ErrorMessage = "ActionId is required" )]
		[Description(@""), Bindable(BindableSupport.Yes)]
		public virtual System.Int16 ActionId
		{
			get
			{
				return this.entityData.ActionId;
			}
			
			set
			{
				if (entityData.ActionId == value)
					return; // value has not changed ...
					
				OnPropertyChanging("ActionId");
				OnColumnChanging(WorkflowActionOptionColumn.ActionId, this.entityData.ActionId);
				
				this.entityData.ActionId = value;
				if (this.EntityState == EntityState.Unchanged)
					this.EntityState = EntityState.Changed;
				
				OnColumnChanged(WorkflowActionOptionColumn.ActionId, this.entityData.ActionId);
				OnPropertyChanged("ActionId");
			}
		}
		
		/// <summary>
		/// 	ActionOptionId 
		/// </summary>
		[DataObjectField(true, true, false)]
		[Required( ErrorMessage = "ActionOptionId is required" )]
		[Description(@""), Bindable(BindableSupport.Yes)]
		[ReadOnly(false)]
		public virtual System.Int16 ActionOptionId
		{
			get
			{
				return this.entityData.ActionOptionId;
			}
			
			set
			{
				if (entityData.ActionOptionId == value)
					return; // value has not changed ...
					
				OnPropertyChanging("ActionOptionId");
				OnColumnChanging(WorkflowActionOptionColumn.ActionOptionId, this.entityData.ActionOptionId);
				
				this.entityData.ActionOptionId = value;
				// The key object is kept in step with the column; reading EntityId here creates
				// the key if it does not exist yet.
				EntityId.ActionOptionId = value;
				if (this.EntityState == EntityState.Unchanged)
					this.EntityState = EntityState.Changed;
				
				OnColumnChanged(WorkflowActionOptionColumn.ActionOptionId, this.entityData.ActionOptionId);
				OnPropertyChanged("ActionOptionId");
			}
		}
		
		/// <summary>
		/// 	ActionId
		/// </summary>
		[Bindable(BindableSupport.Yes)]
		[Browsable(false)]
		[XmlIgnore()]
		public virtual WorkflowAction ActionIdSource
		{
			// The related entities are held in the data holder, so cancel edit and cancel changes
			// also restore them; setting them raises no events and does not change the state.
			get { return this.entityData.ActionIdSource; }
			set { this.entityData.ActionIdSource = value; }
		}
		
		/// <summary>
		/// 	ActionOptionEnumId
		/// </summary>
		[Bindable(BindableSupport.Yes)]
		[Browsable(false)]
		[XmlIgnore()]
		public virtual WorkflowActionOptionEnum ActionOptionEnumIdSource
		{
			get { return this.entityData.ActionOptionEnumIdSource; }
			set { this.entityData.ActionOptionEnumIdSource = value; }
		}

		#endregion
		
		#region One To One Properties
		[Bindable(BindableSupport.Yes)]
		public virtual WorkflowActionOptionOrdering WorkflowActionOptionOrdering
		{
			get { return this.entityData.WorkflowActionOptionOrdering; }
			set { this.entityData.WorkflowActionOptionOrdering = value; }
		}
		#endregion

		#region Convenience Methods
		/// <summary>
		/// Adds the validation rules for this entity.
		/// </summary>
		/// <remarks>This method is for internal use only.</remarks>
		protected override void AddValidationRules()
		{
			return;
		}
		
		/// <summary>
		/// Retrieves the name of the table that this entity represents, optionally specifying the schema.
		/// </summary>
		/// <remarks>This property is available at runtime so that code can be created that can execute against different
		/// named tables (e.g. WorkflowActionOption202005271036, WorkflowActionOption202010151230, etc). This property, in conjunction with an overload
		/// of the DataRepository.Provider's Save methods, enables scenarios in which the same entity can be persisted to different
		/// tables without the need for multiple,redundant DAL code bases or entities.  A great application of this feature is creating
		/// time-based archive tables.</remarks>
		[Browsable(false), XmlIgnore()]
		public override string TableName
		{
			get { return "WorkflowActionOption"; } 
		}

		/// <summary>
		/// Retrieves the name of each column in this entity, optionally including the table name.
		/// </summary>
		/// <remarks>This property is available at runtime so that code can be created that is resilient to additions/deletions
		/// of columns in the underlying table.  Think of it as metadata.</remarks>
		[Browsable(false), XmlIgnore()]
		public override string[] TableColumns
		{
			get
			{
				return  new string[]
				{
				"ActionOptionEnumId", "Value", "ActionId", "ActionOptionId"
				};
			}
		}
		
		/// <summary>
		/// 	Encapsulates the logic needed to cancel an add new opertion.
		/// </summary>		
		[field:NonSerialized]
		public event CancelAddNewEventHandler CancelAddNew;

		/// <summary>
		/// This is called when the AddNew operation is cancelled.
		/// </summary>
		public void OnCancelAddNew()
		{
			if (!SuppressEntityEvents)
			{
				CancelAddNewEventHandler handler = CancelAddNew;
				if (handler != null)
				{
					handler(this, EventArgs.Empty);
				}
			}
		}

		#region IEditableObject Members

		/// <summary>
		/// 	Implements IEditableObject.BeginEdit()
		/// </summary>
		void IEditableObject.BeginEdit()
		{
			if (!inTxn)
			{
				// The backup is a copy made by the data holder's Clone, which also copies the
				// related entities, so later edits do not touch it.
				backupData = this.entityData.Clone() as WorkflowActionOptionEntityData;
				inTxn = true;
			}
		}

		/// <summary>
		/// 	Implements IEditableObject.CancelEdit()
		/// </summary>
		void IEditableObject.CancelEdit()
		{
			if (inTxn)
			{
				// Restores the values and the entity state as they were at BeginEdit.
				this.entityData = backupData;
				backupData = null;
				inTxn = false;
				// A row added through binding and then cancelled is removed from its owning list,
				// which undoes the add.
				if (this.bindingIsNew)
				{
					if (parentCollection != null)
						parentCollection.Remove((WorkflowActionOption)this);
				}
			}
		}

		/// <summary>
		/// 	Implements IEditableObject.EndEdit()
		/// </summary>
		void IEditableObject.EndEdit()
		{
			if (inTxn)
			{
				this.backupData = null;
				if (this.IsDirty)
				{
					// A dirty row added through binding becomes Added on commit; an existing one
					// moves from Unchanged to Changed.
					if (this.bindingIsNew)
					{
						this.EntityState = EntityState.Added;
						this.bindingIsNew = false;
					}
					else if (this.EntityState == EntityState.Unchanged)
						this.EntityState = EntityState.Changed;
				}
				// Cleared even when nothing changed, so a later cancel edit will no longer remove
				// this row from its list.
				this.bindingIsNew = false;
				inTxn = false;
			}
		}
		#endregion

		/// <summary>
		/// 	Gets or sets the parent collection of entities.
		/// </summary>
		[Browsable(false), XmlIgnore()]
		public override object ParentCollection
		{
			get { return parentCollection; }
			// Any object of another type is stored as null rather than causing an error.
			set { parentCollection = value as TList<WorkflowActionOption>; }
		}

		/// <summary>
		/// 	Fires the EntityChanged event.
		/// </summary>
		private void OnEntityChanged()
		{
			if (!SuppressEntityEvents)
			{
				// Notices are held back during a binding edit so the list is not told of half-done
				// edits.
				if (!inTxn)
				{
					if (parentCollection != null)
					{
						parentCollection.EntityChanged(this as WorkflowActionOption);
					}
				}
			}
		}
		
		/// <summary>
		/// <para>Creates a deep copy of the current entity.</para>
		/// </summary>
		/// <param name="existingCopies">A list of existing copies to prevent recursion.</param>
		/// <returns>A deep copy of the current entity.</returns>
		protected virtual WorkflowActionOption Copy(System.Collections.IDictionary existingCopies)
		{
			if (existingCopies == null)
			{
				existingCopies = new Hashtable();
			}
			WorkflowActionOption newWorkflowActionOption = new WorkflowActionOption();
			// The new copy is registered before related entities are copied, so a cycle that leads
			// back here gets this copy instead of recursing without end.
			existingCopies.Add(this, newWorkflowActionOption);
			// Events are off while fields are set, so the copy raises no change events and does
			// not notify a list.
			newWorkflowActionOption.SuppressEntityEvents = true;
			newWorkflowActionOption.ActionOptionEnumId = this.ActionOptionEnumId;
			newWorkflowActionOption.Value = this.Value;
			newWorkflowActionOption.ActionId = this.ActionId;
			// Assigning ActionOptionId also updates the copy's key object.
			newWorkflowActionOption.ActionOptionId = this.ActionOptionId;
			if (this.ActionIdSource != null && existingCopies.Contains(this.ActionIdSource))
				newWorkflowActionOption.ActionIdSource = existingCopies[this.ActionIdSource] as WorkflowAction;
			else
				newWorkflowActionOption.ActionIdSource = MakeCopyOf(this.ActionIdSource, existingCopies) as WorkflowAction;
			if (this.ActionOptionEnumIdSource != null && existingCopies.Contains(this.ActionOptionEnumIdSource))
				newWorkflowActionOption.ActionOptionEnumIdSource = existingCopies[this.ActionOptionEnumIdSource] as WorkflowActionOptionEnum;
			else
				newWorkflowActionOption.ActionOptionEnumIdSource = MakeCopyOf(this.ActionOptionEnumIdSource, existingCopies) as WorkflowActionOptionEnum;
			// Unlike the two related entities above, this one is not looked up in existingCopies
			// first, so the lookup depends on its own Clone.
			newWorkflowActionOption.WorkflowActionOptionOrdering = (WorkflowActionOptionOrdering)MakeCopyOf(this.WorkflowActionOptionOrdering, existingCopies);
			// The state is copied after the setters so the copy ends with the source's state, not
			// one changed by the assignments.
			newWorkflowActionOption.EntityState = this.EntityState;
			newWorkflowActionOption.SuppressEntityEvents = false;
			return newWorkflowActionOption;
		}
		
		/// <summary>
		/// <para>Creates a deep copy of the current entity.</para>
		/// </summary>
		/// <returns>A deep copy of the current entity.</returns>
		public virtual WorkflowActionOption Copy()
		{
			return this.Copy(null);
		}
		
		/// <summary>
		/// <para>Creates a new entity that is a deep copy of the current instance.</para>
		/// </summary>
		/// <returns>A new entity that is a deep copy of the current instance.</returns>
		public object Clone()
		{
			return this.Copy(null);
		}
		
		/// <summary>
		/// <para>Creates a new entity that is a deep copy of the current instance.</para>
		/// </summary>
		/// <param name="existingCopies">A list of existing copies to prevent recursion.</param>
		/// <returns>A new entity that is a deep copy of the current instance.</returns>
		public object Clone(System.Collections.IDictionary existingCopies)
		{
			return this.Copy(existingCopies);
		}
		
		/// <summary>
		/// <para>Creates a new object that is a copy of the current instance.</para>
		/// </summary>
		/// <param name="x">The object to copy.</param>
		/// <returns>A new object that is a copy of this instance.</returns>
		public static object MakeCopyOf(object x)
		{
			if (x == null) return null;			
			// Without a dictionary, shared or cyclic references are cloned each time they are met.
			if (x is ICloneable) return ((ICloneable)x).Clone();
			// Any value that is neither null nor cloneable stops the copy with this exception.
			throw new System.NotSupportedException("Object Does Not Implement the ICloneable Interface.");		
		}
		
		/// <summary>
		/// <para>Creates a new object that is a copy of the current instance.</para>
		/// </summary>
		/// <param name="x">The object to copy.</param>
		/// <param name="existingCopies">A list of existing copies to prevent recursion.</param>
		/// <returns>A new object that is a copy of this instance.</returns>
		public static object MakeCopyOf(object x, System.Collections.IDictionary existingCopies)
		{
			if (x == null) return null;			
			if (existingCopies != null && existingCopies.Contains(x)) return existingCopies[x];
			// The dictionary-aware clone is preferred so shared references map to one copy.
			if (x is ICloneableEx) return ((ICloneableEx)x).Clone(existingCopies);			
			if (x is ICloneable) return ((ICloneable)x).Clone();
			throw new System.NotSupportedException("Object Does Not Implement the ICloneable or IClonableEx Interface.");		
		}

		/// <summary>
		/// Creates a new <see cref="WorkflowActionOption"/> instance that is a copy of the current instance.
		/// </summary>
		/// <returns>A new <see cref="WorkflowActionOption"/> that is a copy of this instance</returns>
		public virtual WorkflowActionOption DeepCopy()
		{			
			return EntityHelper.Clone<WorkflowActionOption>(this as WorkflowActionOption);
		}
		
		/// <summary>
		/// Cancels any changes made to the current entity and restores the original values.
		/// </summary>
		public override void CancelChanges()
		{
			IEditableObject obj = this;
			// Rolls back any open binding edit first; the restored data is then replaced below
			// anyway.
			obj.CancelEdit();
			this.entityData = null;
			if (_originalData != null)
			{
				// A copy is used so later edits do not change the stored original values.
				this.entityData = _originalData.Clone() as WorkflowActionOptionEntityData;
			}
			else
			{
				// With no accepted values, the entity returns to a fresh default holder in the
				// Added state.
				this.entityData = new WorkflowActionOptionEntityData();
			}
		}

		/// <summary>
		/// Accepts all changes made to the entity since the last time this method was called or since the entity was created, updating the original entity value in the process.
		/// </summary>
		/// <remarks>This method could be used to hook into any tracking the entity does of it's original values.</remarks>
		public override void AcceptChanges()
		{
			// Runs before the snapshot so the state set by the base call is part of the stored
			// original values.
			base.AcceptChanges();
			this._originalData = null;
			this._originalData = this.entityData.Clone() as WorkflowActionOptionEntityData;
		}

		/// <summary>
		/// Determines whether the value for a column is changed or not against it's original value.
		/// </summary>
		/// <param name="column">The <see cref="WorkflowActionOptionColumn"/> to check.</param>
		/// <returns>Returns a value indicating whether the value for the requested column is changed or not.</returns>
		public bool IsPropertyChanged(WorkflowActionOptionColumn column)
		{
			if (_originalData == null)
				return true;
			switch (column)
			{
				case WorkflowActionOptionColumn.ActionOptionEnumId:
					return entityData.ActionOptionEnumId != _originalData.ActionOptionEnumId;
				case WorkflowActionOptionColumn.Value:
					return entityData.Value != _originalData.Value;
				case WorkflowActionOptionColumn.ActionId:
					return entityData.ActionId != _originalData.ActionId;
				case WorkflowActionOptionColumn.ActionOptionId:
					return entityData.ActionOptionId != _originalData.ActionOptionId;
				// Any other column is reported as unchanged.
				default:
					return false;
			}
		}
		
		/// <summary>
		/// Determines whether the value for a column is changed or not against it's original value.
		/// </summary>
		/// <param name="columnName">The name of the column.</param>
		/// <returns>Returns a value indicating whether the value for the requested column is changed or not.</returns>
		public override bool IsPropertyChanged(string columnName)
		{
			return this.IsPropertyChanged(EntityHelper.GetEnumValue<WorkflowActionOptionColumn>(columnName));
		}

		/// <summary>
		/// Determines whether the entity data is changed or not against it's original value.
		/// </summary>
		/// <returns>Returns a value indicating whether at least one property of the entity has been changed</returns>
		public bool HasDataChanged()
		{
			if (_originalData == null)
				return true;
			// This DataChanged detector is written against the principle that most properties aren't modified
			// Early breakout avoids unnecessary checking of every property
			bool dataChanged = false;

			// Each check is skipped once a change has been found.
			dataChanged = dataChanged || (entityData.ActionOptionEnumId != _originalData.ActionOptionEnumId);
			dataChanged = dataChanged || entityData.Value != _originalData.Value;
			dataChanged = dataChanged || (entityData.ActionId != _originalData.ActionId);
			dataChanged = dataChanged || (entityData.ActionOptionId != _originalData.ActionOptionId);
					
			return dataChanged;
		}
		
		/// <summary>
		/// Returns a <see cref="WorkflowActionOption"/> instance that represents the original entity, or <c>null</c> if one does not exist.
		/// </summary>
		/// <returns>Returns the original entity.</returns>
		public WorkflowActionOption GetOriginalEntity()
		{
			if (_originalData != null)
				return WorkflowActionOptionBase.CreateWorkflowActionOption(_originalData.ActionOptionEnumId, _originalData.Value, _originalData.ActionId);
			else
				return (WorkflowActionOption)this.Clone();
		}
		
		/// <summary>
		/// 	(Suprisingly) Determines whether two Entity instances are equal.
		/// </summary>
		/// <param name="Object1">The <see cref="WorkflowActionOption"/> to compare with.</param>
		/// <returns>Returns true if the instances are equal, false otherwise.</returns>
		public override bool Equals(object Object1)
		{
			// Any subclass of the base type is compared by value; DBNull and other types are never
			// equal.
			if (Object1 != null && Object1 != System.DBNull.Value && Object1 is WorkflowActionOptionBase)
				return ValueEquals(this, (WorkflowActionOptionBase)Object1);
			else
				return false;			
		}
		
		/// <summary>
		/// 	Serves as a hash function for the entity, combining the hash codes of its properties.
		/// </summary>
		/// <returns>A hash code for the current entity.</returns>
		public override int GetHashCode()
		{
			// Values combined with XOR: for example, an enum id of 3 and action id of 3 cancel
			// each other out. A null Value hashes the same as an empty string, while equality
			// still tells them apart.
			return this.ActionOptionEnumId.GetHashCode() ^ 
					((this.Value == null) ? string.Empty : this.Value.ToString()).GetHashCode() ^ 
					this.ActionId.GetHashCode() ^ 
					this.ActionOptionId.GetHashCode();
		}
		
		/// <summary>
		/// 	Determines whether two Entity instances are equal.
		/// </summary>
		/// <param name="toObject">The <see cref="WorkflowActionOption"/> to compare with.</param>
		/// <returns>Returns true if the instances are equal, false otherwise.</returns>
		public virtual bool Equals(WorkflowActionOptionBase toObject)
		{
			if (toObject == null)
				return false;
			else
				return ValueEquals(this, toObject);
		}
		
		/// <summary>
		/// 	Compares the current instance with another object of the same type.
		/// </summary>
		/// <param name="Object1">The <see cref="WorkflowActionOption"/> to compare with.</param>
		/// <param name="Object2">The Object1 to compare against.</param>
		/// <returns>Returns true if the instances are equal, false otherwise.</returns>
		public static bool ValueEquals(WorkflowActionOptionBase Object1, WorkflowActionOptionBase Object2)
		{
			// Two nulls are equal; exactly one null is not.
			if (Object1 == null && Object2 == null)
				return true;
			else if ((Object1 == null ^ Object2 == null) == true)
				return false;

			// Every field is checked even after a mismatch; the result is the same, only the extra
			// work differs.
			bool equal = true;

			if (Object1.ActionOptionEnumId != Object2.ActionOptionEnumId)
				equal = false;				

			// Strings are compared by value; null equals only null.
			if (Object1.Value!= null && Object2.Value!= null)
			{
				if (Object1.Value != Object2.Value)
					equal = false;
			}
			else if ((Object1.Value== null ^ Object2.Value== null) == true)
			{
				equal = false;
			}

			if (Object1.ActionId != Object2.ActionId)
				equal = false;				

			if (Object1.ActionOptionId != Object2.ActionOptionId)
				equal = false;				

			return equal;
		}
		
		#endregion Convenience Methods
		
		#region Source Foreign Key Property

		#region ISite Members
		private System.ComponentModel.ISite _site = null;

		/// <summary>
		/// The <see cref="System.ComponentModel.ISite"/> associated with the <see cref="EntityBase"/>.
		/// </summary>
		[XmlIgnore(), SoapIgnore()]
		[Browsable(false)]
		public System.ComponentModel.ISite Site
		{
			get { return _site; }
			set { _site = value; }
		}
		#endregion
		
		#region Generic IDisposable Members

		/// <summary>
		/// The <see cref="Disposed"/> event.
		/// </summary>
		[field:NonSerialized]
		public event System.EventHandler Disposed;

		/// <summary>
		/// <para>Releases resources used by the entity.</para>
		/// </summary>
		public virtual void Dispose()
		{
			this.parentCollection = null;
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// <para>Releases resources used by the entity.</para>
		/// </summary>
		/// <param name="disposing">If <c>true</c>, the object is being disposed; otherwise, it is being finalized.</param>
		protected virtual void Dispose(bool disposing)
		{
			if (disposing)
			{
				System.EventHandler handler = Disposed;
				if (handler != null) handler(this, System.EventArgs.Empty);
			}
		}
		#endregion
		
		#endregion Source Foreign Key Property
		
		/// <summary>
		/// 	Gets or sets the currently active <see cref="WorkflowActionOption"/>EntityKey.
		/// </summary>
		/// <value>The EntityKey.</value>
		[XmlIgnore()]
		public virtual WorkflowActionOptionKey EntityId
		{
			get
			{
				// Created on first read, bound to this entity and filled from the current
				// ActionOptionId.
				if (_entityId == null)
				{
					_entityId = new WorkflowActionOptionKey(this);
				}
				return _entityId;
			}
			set
			{
				// The key passed in is bound to this entity, so later changes to the key's
				// ActionOptionId also write into this entity.
				if (value != null) value.Entity = this;
				_entityId = value;	
			}
		}
		
		/// <summary>
		/// Gets or sets the state of this entity.
		/// </summary>
		[Browsable(false), XmlIgnore()]
		public override MeltaRex.NetTiers.Entities.EntityState EntityState
		{
			get { return this.entityData.EntityState; }
			set { this.entityData.EntityState = value; }
		}

		/// <summary>
		/// 	Gets or sets the key used to track this entity.
		/// </summary>
		[XmlIgnore()]
		public override string EntityTrackingKey
		{
			get
			{
				// For example, ActionOptionId 7 gives "WorkflowActionOption|7".
				if (entityTrackingKey == null)
					 entityTrackingKey = new StringBuilder("WorkflowActionOption")
					.Append("|").Append(this.ActionOptionId.ToString()).ToString();
					 
				return entityTrackingKey;
			}
			set
			{
				// A null assignment is ignored, so the key cannot be cleared this way.
				if (value != null)
					entityTrackingKey = value;
			}
		}
		
		/// <summary>
		/// <para>Returns the default string representation of this instance.</para>
		/// </summary>
		/// <returns>The string representation of this instance.</returns>
		public override string ToString()
		{
			// The type name comes first and the error line last; Error must not be null, since its
			// Length is read.
			return string.Format(System.Globalization.CultureInfo.InvariantCulture, @"{5}{4}- ActionOptionEnumId: {0}{4}- Value: {1}{4}- ActionId: {2}{4}- ActionOptionId: {3}{4}{6}",
			ActionOptionEnumId,
			(Value == null ? string.Empty : Value.ToString()),
			ActionId, ActionOptionId,
			System.Environment.NewLine,
			this.GetType(),
			this.Error.Length == 0 ? string.Empty : string.Format("- Error: {0}\n", Error));
		}

		/// <summary>
		/// This is called when property value is being changed 
		/// </summary>
		/// <remarks>This method is called when the property value is being changed by the appropriate setter property.</remarks>
		public virtual void OnColumnChanging(WorkflowActionOptionColumn column)
		{
			// Without a value, handlers receive null as the value.
			OnColumnChanging(column, null);
		}
		
		/// <summary>
		/// This is called when property value is changed 
		/// </summary>
		/// <remarks>This method is called after the property value is changed by the appropriate setter property.</remarks>
		public virtual void OnColumnChanged(WorkflowActionOptionColumn column)
		{
			OnColumnChanged(column, null);
		}
			
		/// <summary>
		/// This is called when property value is being changed 
		/// </summary>
		/// <remarks>This method is called when the property value is being changed by the appropriate setter property.</remarks>
		public virtual void OnColumnChanging(WorkflowActionOptionColumn column, object value)
		{	
			// Don't track entities during Serialization/Deserialization
			// Unless TrackChangedEntities has been set to true
			if (this.IsEntityTracked && this.EntityState != EntityState.Added && !EntityManager.TrackChangedEntities)
				EntityManager.StopTracking(entityTrackingKey);
			
			if (!SuppressEntityEvents)
			{
				WorkflowActionOptionEventHandler handler = ColumnChanging;
				if(handler != null)
				{
					handler(this, new WorkflowActionOptionEventArgs(column, value));
				}
			}
		}
		
		/// <summary>
		/// This is called when property value is changed 
		/// </summary>
		/// <remarks>This method is called after the property value is changed by the appropriate setter property.</remarks>
		public virtual void OnColumnChanged(WorkflowActionOptionColumn column, object value)
		{
			if (!SuppressEntityEvents)
			{
				WorkflowActionOptionEventHandler handler = ColumnChanged;
				if(handler != null)
				{
					handler(this, new WorkflowActionOptionEventArgs(column, value));
				}
				// The parent list is told of the change only when events are on; while a binding
				// edit is open, OnEntityChanged holds the notice back.
				OnEntityChanged();
			}
		}
		
		#region WorkflowActionOptionEntityData class

		/// <summary>
		/// 	Holds the <see cref="WorkflowActionOption"/> object data. 
		/// </summary>
		[Serializable()]
		[EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		protected internal class WorkflowActionOptionEntityData : ICloneable, ICloneableEx
		{
			/// <summary>
			/// A fresh holder always starts as Added, so new and reset entities count as inserts.
			/// </summary>
			private EntityState currentEntityState = EntityState.Added;
			
			public System.Int16 ActionOptionEnumId = (short)0;
			public System.String Value = null;
			public System.Int16 ActionId = (short)0;
			/// <summary>
			/// Given no explicit default, so it starts at zero like the other short fields.
			/// </summary>
			public System.Int16 ActionOptionId;
			private WorkflowAction _actionIdSource = null;
			[XmlIgnore()]
			[Browsable(false)]
			public virtual WorkflowAction ActionIdSource
			{
				get { return _actionIdSource; }
				set { _actionIdSource = value; }
			}
			private WorkflowActionOptionEnum _actionOptionEnumIdSource = null;
			[XmlIgnore()]
			[Browsable(false)]
			public virtual WorkflowActionOptionEnum ActionOptionEnumIdSource
			{
				get { return _actionOptionEnumIdSource; }
				set { _actionOptionEnumIdSource = value; }
			}
			private WorkflowActionOptionOrdering _workflowActionOptionOrderingWorkflowActionOptionId;
			
			/// <summary>
			/// 	Gets or sets the related WorkflowActionOptionOrdering.
			/// </summary>
			public WorkflowActionOptionOrdering WorkflowActionOptionOrdering
			{
				get { return _workflowActionOptionOrderingWorkflowActionOptionId; }
				set { _workflowActionOptionOrderingWorkflowActionOptionId = value; }
			}
			/// <summary>
			/// <para>Creates a new entity that is a deep copy of the current instance.</para>
			/// </summary>
			/// <returns>A new entity that is a deep copy of the current instance.</returns>
			public object Clone()
			{
				WorkflowActionOptionEntityData _tmp = new WorkflowActionOptionEntityData();
				_tmp.ActionOptionId = this.ActionOptionId;
				_tmp.ActionOptionEnumId = this.ActionOptionEnumId;
				_tmp.Value = this.Value;
				_tmp.ActionId = this.ActionId;
				// This overload has no cycle guard; a related entity that refers back here is
				// cloned again.
				if (this.ActionIdSource != null)
					_tmp.ActionIdSource = MakeCopyOf(this.ActionIdSource) as WorkflowAction;
				if (this.ActionOptionEnumIdSource != null)
					_tmp.ActionOptionEnumIdSource = MakeCopyOf(this.ActionOptionEnumIdSource) as WorkflowActionOptionEnum;
				if (this._workflowActionOptionOrderingWorkflowActionOptionId != null)
					_tmp.WorkflowActionOptionOrdering = (WorkflowActionOptionOrdering)MakeCopyOf(this.WorkflowActionOptionOrdering);
				_tmp.EntityState = this.EntityState;
				return _tmp;
			}
			
			/// <summary>
			/// <para>Creates a new entity that is a deep copy of the current instance.</para>
			/// </summary>
			/// <param name="existingCopies">A list of existing copies to prevent recursion.</param>
			/// <returns>A new entity that is a deep copy of the current instance.</returns>
			public object Clone(System.Collections.IDictionary existingCopies)
			{
				if (existingCopies == null) existingCopies = new System.Collections.Hashtable();
				WorkflowActionOptionEntityData _tmp = new WorkflowActionOptionEntityData();
				_tmp.ActionOptionId = this.ActionOptionId;
				_tmp.ActionOptionEnumId = this.ActionOptionEnumId;
				_tmp.Value = this.Value;
				_tmp.ActionId = this.ActionId;
				if (this.ActionIdSource != null && existingCopies.Contains(this.ActionIdSource))
					_tmp.ActionIdSource = existingCopies[this.ActionIdSource] as WorkflowAction;
				else
					_tmp.ActionIdSource = MakeCopyOf(this.ActionIdSource, existingCopies) as WorkflowAction;
				if (this.ActionOptionEnumIdSource != null && existingCopies.Contains(this.ActionOptionEnumIdSource))
					_tmp.ActionOptionEnumIdSource = existingCopies[this.ActionOptionEnumIdSource] as WorkflowActionOptionEnum;
				else
					_tmp.ActionOptionEnumIdSource = MakeCopyOf(this.ActionOptionEnumIdSource, existingCopies) as WorkflowActionOptionEnum;
				// Cast directly; a null ordering gives null because MakeCopyOf returns null.
				_tmp.WorkflowActionOptionOrdering = (WorkflowActionOptionOrdering)MakeCopyOf(this.WorkflowActionOptionOrdering, existingCopies);
				_tmp.EntityState = this.EntityState;
				return _tmp;
			}

			/// <summary>
			/// 	Gets or sets the entity state for the current item.
			/// </summary>
			[Browsable(false), XmlIgnore()]
			public EntityState EntityState
			{
				get { return currentEntityState; }
				set { currentEntityState = value; }
			}
		}
		#endregion WorkflowActionOptionEntityData class

		/// <summary>
		/// 	Represents the method that handles the <see cref="CancelAddNew"/> event.
		/// </summary>
		public delegate void CancelAddNewEventHandler(object sender, EventArgs e);
	}
	#endregion WorkflowActionOptionBase Class	
	#region WorkflowActionOptionEventArgs
	
	/// <summary>
	/// Carries the column and, from the setters, the old value on changing and the new value on
	/// changed.
	/// </summary>
	public class WorkflowActionOptionEventArgs : System.EventArgs
	{
		private WorkflowActionOptionColumn column;
		private object value;
		
		public WorkflowActionOptionEventArgs(WorkflowActionOptionColumn column)
		{
			this.column = column;
		}

		public WorkflowActionOptionEventArgs(WorkflowActionOptionColumn column, object value)
		{
			this.column = column;
			this.value = value;
		}
		public WorkflowActionOptionColumn Column
		{
			get { return column; }
		}

		public object Value
		{
			get { return value; }
		}
	}
	#endregion
	
	#region WorkflowActionOptionComparer
	
	/// <summary>
	/// 	Lets you efficiently sort a list of <see cref="WorkflowActionOption"/> objects.
	/// </summary>
	public class WorkflowActionOptionComparer : System.Collections.Generic.IComparer<WorkflowActionOption>
	{
		#region Private Members

		/// <summary>
		/// Without a column given, the comparer uses the first column, ActionOptionEnumId.
		/// </summary>
		private WorkflowActionOptionColumn whichComparison;

		#endregion Private Members

		#region Constructors
		
		/// <summary>
		/// Initializes a new instance of the <see cref="WorkflowActionOptionComparer"/> class.
		/// </summary>
		public WorkflowActionOptionComparer()
		{
			this.whichComparison = WorkflowActionOptionColumn.ActionOptionEnumId;
		}
		
		/// <summary>
		/// Initializes a new instance of the <see cref="WorkflowActionOptionComparer"/> class.
		/// </summary>
		public WorkflowActionOptionComparer(WorkflowActionOptionColumn column)
		{
			this.whichComparison = column;
		}	
		#endregion

		#region Comparison Methods

		/// <summary>
		/// 	Determines whether the specified <see cref="WorkflowActionOption"/> instances are considered equal.
		/// </summary>
		/// <param name="a">The first <see cref="WorkflowActionOption"/> to compare.</param>
		/// <param name="b">The second <see cref="WorkflowActionOption"/> to compare..</param>
		/// <returns>Returns <c>true</c> if the specified objects are equal; otherwise, <c>false</c>.</returns>
		public bool Equals(WorkflowActionOption a, WorkflowActionOption b)
		{
			// Equality here means equal on the chosen column only, while GetHashCode uses every
			// field, so objects equal by this test can hash differently.
			return this.Compare(a, b) == 0;
		}

		/// <summary>
		/// 	Returns a hash code for the specified object.
		/// </summary>
		/// <param name="entity">The <see cref="WorkflowActionOption"/> for which a hash code is to be returned.</param>
		/// <returns>A hash code for the specified object.</returns>
		/// <exception cref="System.ArgumentNullException">
		/// The type of <paramref name="entity"/> is a reference type and <paramref name="entity"/> is null.
		/// </exception>
		public int GetHashCode(WorkflowActionOption entity)
		{
			// A null entity throws here.
			return entity.GetHashCode();
		}

		/// <summary>
		/// 	Compares two objects and returns a value indicating whether one is less than, equal to, or greater than the other.
		/// </summary>
		/// <param name="a">The first <see cref="WorkflowActionOption"/> to compare.</param>
		/// <param name="b">The second <see cref="WorkflowActionOption"/> to compare.</param>
		/// <returns>Signed integer that indicates the relative values of a and b.</returns>
		public int Compare(WorkflowActionOption a, WorkflowActionOption b)
		{
			// Sorting is by the property named after the chosen column, so enum names must match
			// property names.
			EntityPropertyComparer comparer = new EntityPropertyComparer(whichComparison.ToString());
			return comparer.Compare(a, b);
		}
		
		#endregion Comparison Methods
		
		#region Properties

		/// <summary>
		/// 	Gets or sets the <see cref="WorkflowActionOptionColumn"/> with which to sort this comparer.
		/// </summary>
		public WorkflowActionOptionColumn WhichComparison
		{
			get { return whichComparison; }
			set { whichComparison = value; }
		}
		
		#endregion Properties
	}
	#endregion WorkflowActionOptionComparer
	
	#region WorkflowActionOptionKey

	[Serializable()]
	[System.CLSCompliant(true)]
	public class WorkflowActionOptionKey : EntityKeyBase
	{
		#region Private Members
	
		WorkflowActionOptionBase _entity;
		System.Int16 _actionOptionId;
		#endregion

		#region Constructors

		/// <summary>
		/// Creates a new instance of the <see cref="WorkflowActionOptionKey"/> class.
		/// </summary>
		public WorkflowActionOptionKey()
		{}

		/// <summary>
		///  Initializes a new instance of the <see cref="WorkflowActionOptionKey"/> class.
		/// </summary>
		public WorkflowActionOptionKey(WorkflowActionOptionBase entity)
		{
			// The entity is set first so the assignment below also writes back into the entity.
			this.Entity = entity;
			if (entity != null)
			{
				ActionOptionId = entity.ActionOptionId;
			}
		}
		
		/// <summary>
		///  Initializes a new instance of the <see cref="WorkflowActionOptionKey"/> class.
		/// </summary>
		public WorkflowActionOptionKey(System.Int16 _actionOptionId)
		{
			this.ActionOptionId = _actionOptionId;
		}

		#endregion
		
		
		#region Public Properties

		/// <summary>
		/// Gets the <see cref="WorkflowActionOption"/> object.
		/// </summary>
		public WorkflowActionOptionBase Entity
		{
			get { return _entity; }
			set { _entity = value; }
		}
		
		/// <summary>
		/// 	Gets or sets the ActionOptionId property. 
		/// </summary>
		public System.Int16 ActionOptionId
		{
			get { return _actionOptionId; }
			set
			{
				// Writes through to the bound entity, whose setter writes back to this key; the
				// equal-value check in that setter stops the loop.
				if (Entity != null) Entity.ActionOptionId = value;
				this._actionOptionId = value;
			}
		}
		#endregion
		
		#region Method Overrides/Implementations
		
		/// <summary>
		/// Loads values from the supplied dictionary into this instance.
		/// </summary>
		/// <param name="values">The dictionary from which to extract the values required to load this key.</param>
		public override void Load(System.Collections.IDictionary values)
		{
			if (values != null)
			{
				// A missing or null entry loads zero; other values are converted to a short.
				ActionOptionId = values["ActionOptionId"] != null ? (System.Int16)EntityUtil.ChangeType(values["ActionOptionId"], typeof(System.Int16)) : (short)0;
			}
		}
		
		/// <summary>
		/// Creates and returns an IDictionary object buildled from the 
		/// current values for this EntityKeyBase instance.
		/// </summary>
		/// <returns>An IDictionary representation of this instance.</returns>
		public override System.Collections.IDictionary ToDictionary()
		{
			System.Collections.IDictionary map = new System.Collections.Hashtable();
			map.Add("ActionOptionId", ActionOptionId);
			return map;
		}

		#endregion

		#region ToString Method
		/// <summary>
		///		Returns a System.String that represents the current WorkflowActionOption.
		/// </summary>
		/// <returns>A System.String that represents the current WorkflowActionOption.</returns>
		public override string ToString()
		{
			return String.Format("ActionOptionId: {0}{1}", ActionOptionId, Environment.NewLine);
		}
		#endregion
	}	
	#endregion WorkflowActionOptionKey

}
