#region Using Directives
using System;
using System.Data;
using System.Xml.Serialization;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Security.Permissions;
using System.Security;

using MeltaRex.NetTiers.Entities;
#endregion

namespace MeltaRex.NetTiers.Entities
{
	///<summary>
	/// An object representation of the 'WorkflowTriggerOption' table.
	/// </summary>
	[Serializable]
	[CLSCompliant(true)]
	[DataObject]
	public abstract class WorkflowTriggerOptionBase : EntityBase, IWorkflowTriggerOption, IEntityId<WorkflowTriggerOptionKey>, IEntity, System.ICloneable, ICloneableEx, System.ComponentModel.IEditableObject, System.ComponentModel.IComponent, System.IDisposable, System.ComponentModel.INotifyPropertyChanged
	{
		#region Variable Declarations

		/// <summary>
		/// Current values, read and written by every property; the whole record is swapped by
		/// CancelEdit and CancelChanges, so hold no reference to it across those calls.
		/// </summary>
		private WorkflowTriggerOptionEntityData entityData;
		/// <summary>
		/// Snapshot taken by AcceptChanges, null until then; while it is null, IsPropertyChanged
		/// and HasDataChanged count every column as changed.
		/// </summary>
		private WorkflowTriggerOptionEntityData _originalData;
		/// <summary>
		/// Copy of entityData taken by BeginEdit and restored by CancelEdit; it is null whenever no
		/// edit is open.
		/// </summary>
		private WorkflowTriggerOptionEntityData backupData;
		private string entityTrackingKey;
		/// <summary>
		/// Not serialized, so a deserialized entity has no parent collection until ParentCollection
		/// is set again.
		/// </summary>
		[NonSerialized]
		private TList<WorkflowTriggerOption> parentCollection;
		
		/// <summary>
		/// 	This event is fired before any property value is changed triggering a ColumnChanging event.
		/// </summary>
		[field:NonSerialized]
		public event WorkflowTriggerOptionEventHandler ColumnChanging;

		/// <summary>
		/// 	This event is fired after any property value has changed triggering a ColumnChanged event.
		/// </summary>
		[field:NonSerialized]
		public event WorkflowTriggerOptionEventHandler ColumnChanged;

		#endregion
		
		#region Private Members
		
		/// <summary>
		/// Refers to the parent EntityKey.
		/// </summary>
		private WorkflowTriggerOptionKey _entityId;

		/// <summary>
		/// To support transaction
		/// </summary>
		private bool inTxn = false;
		
		#endregion Private Members
		
		#region Site

		
		
		/// <summary>
		/// The site associated with the Component.
		/// </summary>
		private ISite _site= null;
		#endregion
		
		#region Constructors

		
		
		///<summary>
		/// Initializes a new instance of the <see cref="WorkflowTriggerOptionBase"/> class.
		///</summary>
		public WorkflowTriggerOptionBase()
		{
			// New data starts in the Added state, so a fresh entity counts as an insert until its
			// state is changed.
			this.entityData = new WorkflowTriggerOptionEntityData();
			backupData = null;
		}
		
	
		/// <summary>
		/// Initializes a new instance of the <see cref="WorkflowTriggerOptionBase"/> class.
		/// </summary>
		public WorkflowTriggerOptionBase(System.Int16 _workflowId, System.Int16 _triggerOptionEnumId, System.String _value)
		{
			this.entityData = new WorkflowTriggerOptionEntityData();
			backupData = null;
			
			// These go through the property setters, so the ColumnChanging, ColumnChanged and
			// PropertyChanged events all fire during construction.
			this.WorkflowId = _workflowId;
			this.TriggerOptionEnumId = _triggerOptionEnumId;
			this.Value = _value;
		}
		
		/// <summary>
		/// Factory method to create a new WorkflowTriggerOption.
		/// </summary>
		public static WorkflowTriggerOption CreateWorkflowTriggerOption(System.Int16 _workflowId, System.Int16 _triggerOptionEnumId, System.String _value)
		{
			// The setters run with events on, so the zero WorkflowId and TriggerOptionEnumId
			// defaults are skipped by the equality check and raise no events, while a non-null
			// value raises them.
			WorkflowTriggerOption newWorkflowTriggerOption = new WorkflowTriggerOption();
			newWorkflowTriggerOption.WorkflowId = _workflowId;
			newWorkflowTriggerOption.TriggerOptionEnumId = _triggerOptionEnumId;
			newWorkflowTriggerOption.Value = _value;
			return newWorkflowTriggerOption;
		}
		
		#endregion Constructors

		#region Properties	
			
		[DataObjectField(false, false, false)]
		[Required(ErrorMessage="WorkflowId is required")]
		[Description("")]
		[Bindable(BindableSupport.Yes)]
		public virtual System.Int16 WorkflowId
		{
			get
			{
				return entityData.WorkflowId;
			}
			
			set
			{
				// Assigning the current value does nothing: no event fires and EntityState stays
				// as it was.
				if (entityData.WorkflowId == value)
					return;
					
				OnPropertyChanging("WorkflowId");
				
				// ColumnChanging receives the old value and ColumnChanged receives the new one.
				OnColumnChanging(WorkflowTriggerOptionColumn.WorkflowId, entityData.WorkflowId);
								
				entityData.WorkflowId = value;
				
				// Only Unchanged moves to Changed; Added and Deleted are kept so an unsaved insert
				// stays an insert.
				if( this.EntityState == EntityState.Unchanged )
					this.EntityState = EntityState.Changed;
				OnColumnChanged(WorkflowTriggerOptionColumn.WorkflowId, entityData.WorkflowId);

				OnPropertyChanged("WorkflowId");
			}
		}
		
		[DataObjectField(false, false, false)]
		[Required(ErrorMessage="TriggerOptionEnumId is required")]
		[Description("")]
		[Bindable(BindableSupport.Yes)]
		public virtual System.Int16 TriggerOptionEnumId
		{
			get
			{
				return entityData.TriggerOptionEnumId;
			}
			
			set
			{
				if (entityData.TriggerOptionEnumId == value)
					return;
					
				OnPropertyChanging("TriggerOptionEnumId");
				
				OnColumnChanging(WorkflowTriggerOptionColumn.TriggerOptionEnumId, entityData.TriggerOptionEnumId);
								
				entityData.TriggerOptionEnumId = value;
				
				if( this.EntityState == EntityState.Unchanged )
					this.EntityState = EntityState.Changed;
				OnColumnChanged(WorkflowTriggerOptionColumn.TriggerOptionEnumId, entityData.TriggerOptionEnumId);

				OnPropertyChanged("TriggerOptionEnumId");
			}
		}
		
		/// <summary>
		/// Value is nullable; ValueEquals, GetHashCode and ToString all treat null on their own.
		/// </summary>
		[DataObjectField(false, false, true)]
		[Description("")]
		[Bindable(BindableSupport.Yes)]
		public virtual System.String Value
		{
			get
			{
				return entityData.Value;
			}
			
			set
			{
				if (entityData.Value == value)
					return;
					
				OnPropertyChanging("Value");
				
				OnColumnChanging(WorkflowTriggerOptionColumn.Value, entityData.Value);
								
				entityData.Value = value;
				
				if( this.EntityState == EntityState.Unchanged )
					this.EntityState = EntityState.Changed;
				OnColumnChanged(WorkflowTriggerOptionColumn.Value, entityData.Value);

				OnPropertyChanged("Value");
			}
		}

		[DataObjectField(true, true, false)]
		[Required(ErrorMessage="TriggerOptionId is required")]
		[ReadOnly(false)]
		[Description("")]
		[Bindable(BindableSupport.Yes)]
		public virtual System.Int16 TriggerOptionId
		{
			get
			{
				return entityData.TriggerOptionId;
			}
			
			set
			{
				if (entityData.TriggerOptionId == value)
					return;
					
				OnPropertyChanging("TriggerOptionId");
				
				OnColumnChanging(WorkflowTriggerOptionColumn.TriggerOptionId, entityData.TriggerOptionId);
								
				entityData.TriggerOptionId = value;
				// Keeps the key in step with the column. The key setter writes back to this
				// setter, which then stops at the equality check, so the two setters do not loop.
				this.EntityId.TriggerOptionId = value;
				
				if( this.EntityState == EntityState.Unchanged )
					this.EntityState = EntityState.Changed;
				OnColumnChanged(WorkflowTriggerOptionColumn.TriggerOptionId, entityData.TriggerOptionId);

				OnPropertyChanged("TriggerOptionId");
			}
		}
	
			
    	#region WorkflowIdSource	
			/// <summary>
			/// 	Holds the related <see cref="Workflow"/> entity.
			/// </summary>
			[XmlIgnore]
			[Browsable(false), Bindable(BindableSupport.Yes)]
			public virtual Workflow WorkflowIdSource
			{
				// Reads and writes the related entity only; WorkflowId is left unchanged and no
				// change event fires.
				get{ return this.entityData.WorkflowIdSource; }
				set{ this.entityData.WorkflowIdSource = value; }
			}
		#endregion

		#region TriggerOptionEnumIdSource	
			/// <summary>
			/// 	Holds the related <see cref="WorkflowTriggerOptionEnum"/> entity.
			/// </summary>
			[XmlIgnore]
			[Browsable(false), Bindable(BindableSupport.Yes)]
			public virtual WorkflowTriggerOptionEnum TriggerOptionEnumIdSource
			{
				get{ return this.entityData.TriggerOptionEnumIdSource; }
				set{ this.entityData.TriggerOptionEnumIdSource = value; }
			}
		#endregion

		#endregion Properties
		
		#region Add Default Rules
		/// <summary>
		/// Add validation rules
		/// </summary>
		protected override void AddValidationRules()
		{
		}
		#endregion
		
		#region Properties Additional Option
		/// <summary>
		/// Gets the name of the table
		/// </summary>
		/// <value>Returns the name of the table as a System.String object.</value>
		[Browsable(false)]
		[XmlIgnore]
		public override string TableName
		{
			get
			{
				return "WorkflowTriggerOption";
			}
		}
		
		/// <summary>
		/// Gets the table columns
		/// </summary>
		/// <value>Returns a System.String containing the table columns.</value>
		[Browsable(false)]
		[XmlIgnore]
		public override string[] TableColumns
		{
			get
			{
				// The order here matches the order of the constructor parameters, with the key
				// column last.
				string[] temp = {"WorkflowId", "TriggerOptionEnumId", "Value", "TriggerOptionId"};
				return temp;
			}
		}
		#endregion
		
		#region Conflict Detection / BindableType

		#region CancelAddNew
		/// <summary>
		/// Occurs when adding a new entity is cancelled.
		/// </summary>
		[field:NonSerialized]
		public event CancelAddNewEventHandler CancelAddNew;
		
		/// <summary>
		/// Raises the CancelAddNew event.
		/// </summary>
		public void OnCancelAddNew()
		{
			if (!this.SuppressEntityEvents)
			{
				WorkflowTriggerOptionBase.CancelAddNewEventHandler handler = CancelAddNew;
				if(handler != null)
				{
					handler(this, System.EventArgs.Empty);
				}
			}
		}
			
		#endregion
		
    	#region IEditableObject

			#region BeginEdit
	
			/// <summary>Begins an edit on an object.</summary>
			void System.ComponentModel.IEditableObject.BeginEdit()
			{
				// Nested BeginEdit calls keep the first backup, so CancelEdit goes back to the
				// state from before the first call.
				if (!inTxn)
				{
					this.backupData = this.entityData.Clone() as WorkflowTriggerOptionEntityData;
					inTxn = true;
				}
			}
			
			#endregion
			
			#region CancelEdit
			/// <summary>Discards changes since the last <c>BeginEdit</c> call.</summary>
			void System.ComponentModel.IEditableObject.CancelEdit()
			{
				if (inTxn)
				{
					// The backup is a clone made by BeginEdit, so after a cancel, entityData is a
					// different object from the one that was edited.
					this.entityData = this.backupData;
					this.backupData = null;
					inTxn = false;

					// A row added through binding and then cancelled is taken out of its
					// collection, which matches what IBindingList expects for AddNew.
					if (this.bindingIsNew)
					{
						if (this.parentCollection != null)
						{
							this.parentCollection.Remove((WorkflowTriggerOption)this);
						}
					}
				}
			}
			
			#endregion
			
			#region EndEdit	
			
			/// <summary>
			/// Pushes changes since the last <c>BeginEdit</c> or <c>IBindingList.AddNew</c> call into the underlying object.
			/// </summary>
			void System.ComponentModel.IEditableObject.EndEdit()
			{
				if (inTxn)
				{
					this.backupData = null;


					// IsDirty is inherited; only a dirty entity has its state moved here.
					if (this.IsDirty)
					{						

						if (this.bindingIsNew)
						{
							this.EntityState = MeltaRex.NetTiers.Entities.EntityState.Added;
							this.bindingIsNew = false;
						}
						else if (this.EntityState == MeltaRex.NetTiers.Entities.EntityState.Unchanged)
							this.EntityState = EntityState.Changed;
					}
					
					// bindingIsNew is cleared even when nothing changed, so a later CancelEdit
					// does not remove this row from its collection.
					this.bindingIsNew = false;
					inTxn = false;
				}
			}
			
			#endregion
	
		#endregion
			
		#region ParentCollection

		[XmlIgnore]
		[Browsable(false)]
		public override object ParentCollection
		{
			get { return this.parentCollection; }
			set { this.parentCollection = value as TList<WorkflowTriggerOption>; }
		}

		#endregion
		
		#region Changed Event Handler
		private void OnEntityChanged()
		{
			if (!this.SuppressEntityEvents)
			{
				// Collection notifications are held back while an edit is open, so a single
				// binding edit does not report every single field.
				if (!this.inTxn && this.parentCollection != null)
				{
					this.parentCollection.EntityChanged(this as WorkflowTriggerOption);
				}
			}
		}
		
		#endregion
		
		#endregion
		
		#region Copy Methods

		/// <summary>
		/// Creates a new <see cref="WorkflowTriggerOption"/> instance and copies the values from
		/// the current <see cref="WorkflowTriggerOption"/> instance.
		/// </summary>
		/// <param name="existingCopies">the Dictionary with the existing copies</param>
		/// <returns>A new <see cref="WorkflowTriggerOption"/> instance with copied values from the current <see cref="WorkflowTriggerOption"/> instance.</returns>
		protected virtual WorkflowTriggerOption Copy(IDictionary existingCopies)
		{
			if (existingCopies == null)
			{
				existingCopies = new Hashtable();
			}
			WorkflowTriggerOption newWorkflowTriggerOption = new WorkflowTriggerOption();
			// The entity is registered before its references are copied, so a graph that points
			// back to it reuses this copy and does not recurse without end.
			existingCopies.Add(this, newWorkflowTriggerOption);
			// Events are turned off on the copy so that filling it raises no column events.
			newWorkflowTriggerOption.SuppressEntityEvents = true;
			newWorkflowTriggerOption.WorkflowId = this.WorkflowId;
			newWorkflowTriggerOption.TriggerOptionEnumId = this.TriggerOptionEnumId;
			newWorkflowTriggerOption.Value = this.Value;
			// Setting TriggerOptionId also updates the copy's EntityId key.
			newWorkflowTriggerOption.TriggerOptionId = this.TriggerOptionId;
			// A related entity that was already copied is reused, so shared references stay shared
			// in the copied graph.
			if (this.WorkflowIdSource != null && existingCopies.Contains(this.WorkflowIdSource))
				newWorkflowTriggerOption.WorkflowIdSource = existingCopies[this.WorkflowIdSource] as Workflow;
			else
				newWorkflowTriggerOption.WorkflowIdSource = MakeCopyOf(this.WorkflowIdSource, existingCopies) as Workflow;
			if (this.TriggerOptionEnumIdSource != null && existingCopies.Contains(this.TriggerOptionEnumIdSource))
				newWorkflowTriggerOption.TriggerOptionEnumIdSource = existingCopies[this.TriggerOptionEnumIdSource] as WorkflowTriggerOptionEnum;
			else
				newWorkflowTriggerOption.TriggerOptionEnumIdSource = MakeCopyOf(this.TriggerOptionEnumIdSource, existingCopies) as WorkflowTriggerOptionEnum;
			// The state is copied last, because the setters above may have changed it.
			newWorkflowTriggerOption.EntityState = this.EntityState;
			newWorkflowTriggerOption.SuppressEntityEvents = false;

			
			return newWorkflowTriggerOption;
		}
		
		/// <summary>
		/// Creates a new <see cref="WorkflowTriggerOption"/> instance and copies the values from
		/// the current <see cref="WorkflowTriggerOption"/> instance.
		/// </summary>
		/// <returns>A new <see cref="WorkflowTriggerOption"/> instance with copied values from the current <see cref="WorkflowTriggerOption"/> instance.</returns>
		public virtual WorkflowTriggerOption Copy()
		{
			return this.Copy(null);
		}
		
		/// <summary>
		/// Creates a new <see cref="WorkflowTriggerOption"/> instance and copies the values from
		/// the current <see cref="WorkflowTriggerOption"/> instance. Alias for Copy() method.
		/// </summary>
		/// <returns>A new <see cref="WorkflowTriggerOption"/> instance with copied values from the current <see cref="WorkflowTriggerOption"/> instance.</returns>
		public object Clone()
		{
			return this.Copy(null);
		}
		
		/// <summary>
		/// Creates a new <see cref="WorkflowTriggerOption"/> instance and copies the values from
		/// the current <see cref="WorkflowTriggerOption"/> instance. Alias for Copy() method
		/// with dictionary of existing copies passed.
		/// </summary>
		/// <param name="existingCopies">Dictionary of existing copies passed</param>
		/// <returns>A new <see cref="WorkflowTriggerOption"/> instance with copied values from the current <see cref="WorkflowTriggerOption"/> instance.</returns>
		public object Clone(IDictionary existingCopies)
		{
			return this.Copy(existingCopies);
		}

		/// <summary>
		/// Returns copy of the entity.
		/// </summary>
		/// <param name="x">Source object</param>
		/// <returns>copy of the entity</returns>
		public static object MakeCopyOf(object x)
		{
			// A null reference is returned as null without error; anything that does not implement
			// ICloneable throws NotSupportedException.
			if (x == null)
				return null;
			else if (x is ICloneable)
			{
				return ((ICloneable)x).Clone();
			}
			else
				throw new NotSupportedException("Object Does Not Implement the ICloneable Interface.");
		}
		
		/// <summary>
		/// Returns copy of the entity. When an entity reference not currently loaded will not be loaded, the reference will be copied.
		/// </summary>
		/// <param name="x">Source object</param>
		/// <param name="existingCopies">the Dictionary with the existing copies</param>
		/// <returns>copy of object</returns>
		public static object MakeCopyOf(object x, IDictionary existingCopies)
		{
			// ICloneableEx is tried first so the map of existing copies is passed on; a plain
			// ICloneable copy does not share that map.
			if (x == null)
				return null;
			else if (existingCopies != null && existingCopies.Contains(x))
				return existingCopies[x];
			else if (x is ICloneableEx)
			{
				return ((ICloneableEx)x).Clone(existingCopies);
			}
			else if (x is ICloneable)
			{
				return ((ICloneable)x).Clone();
			}
			else
				throw new NotSupportedException("Object Does Not Implement the ICloneable or IClonableEx Interface.");
		}

		/// <summary>
		/// Returns a deep copy of the entity (copies the associated entity references as well).
		/// </summary>
		/// <returns>a copy of the entity.</returns>
		public virtual WorkflowTriggerOption DeepCopy()
		{
			return EntityHelper.Clone<WorkflowTriggerOption>(this as WorkflowTriggerOption);
		}
		#endregion
		#region Data Properties

		/// <summary>
		/// 	Cancels all changes.
		/// </summary>
		public override void CancelChanges()
		{
			IEditableObject obj = this as IEditableObject;
			// Any open binding edit is rolled back first, so its backup does not later overwrite
			// the restored data.
			obj.CancelEdit();
			this.entityData = null;
			// If AcceptChanges has never run, there is no snapshot, and the data is reset to an
			// empty Added record rather than kept.
			if (this._originalData != null)
			{
				this.entityData = this._originalData.Clone() as WorkflowTriggerOptionEntityData;
			}
			else
			{
				this.entityData = new WorkflowTriggerOptionEntityData();
			}
			
		}
		
		/// <summary> 
		/// Accepts all changes.
		/// Once all changes have been accepted, the state of the object is reset to new and cannot be reverted.
		/// </summary>
		public override void AcceptChanges()
		{
			// base.AcceptChanges runs before the snapshot is taken, so the snapshot holds whatever
			// state the base sets.
			base.AcceptChanges();
			this._originalData = null;
			// The snapshot is a clone, so later edits to entityData do not change it.
			this._originalData = this.entityData.Clone() as WorkflowTriggerOptionEntityData; 		
		}
		
		/// <summary>
		/// Determines whether the specified <see cref="WorkflowTriggerOptionColumn"/> has changed.
		/// </summary>
		/// <returns>true if the provided <see cref="WorkflowTriggerOptionColumn"/> has changed; otherwise, <c>false</c></returns>
		public bool IsPropertyChanged(WorkflowTriggerOptionColumn column)
		{
			if (this._originalData == null)
				return true;
			switch (column)
			{
				case WorkflowTriggerOptionColumn.WorkflowId:
					return entityData.WorkflowId != this._originalData.WorkflowId;
				case WorkflowTriggerOptionColumn.TriggerOptionEnumId:
					return entityData.TriggerOptionEnumId != this._originalData.TriggerOptionEnumId;
				case WorkflowTriggerOptionColumn.Value:
					return entityData.Value != this._originalData.Value;
				case WorkflowTriggerOptionColumn.TriggerOptionId:
					return entityData.TriggerOptionId != this._originalData.TriggerOptionId;
				default:
					return false;			
			}
		}
		/// <summary>
		/// Determines whether data of the entity has changed.
		/// </summary>
		/// <returns>true if any data of the object has changed; otherwise, <c>false</c></returns>
		/// <param name="columnName">The column name.</param>
		public override bool IsPropertyChanged(string columnName)
		{
			// The name must parse to a WorkflowTriggerOptionColumn name, for example "Value"; a
			// name outside the enum does not reach the switch.
			WorkflowTriggerOptionColumn column = EntityHelper.GetEnumValue<WorkflowTriggerOptionColumn>(columnName);
			return this.IsPropertyChanged(column);
		}
		
		/// <summary>
		/// Determines whether data of any of the properties has changed.
		/// </summary>
		/// <returns>true if any data of the object has changed; otherwise, <c>false</c></returns>
		public bool HasDataChanged()
		{
			if (this._originalData == null)
				return true;
			// Every field is compared with no short-circuit.
			bool hasChanged = false;
			
			hasChanged |= entityData.WorkflowId != this._originalData.WorkflowId;
			hasChanged |= entityData.TriggerOptionEnumId != this._originalData.TriggerOptionEnumId;
			hasChanged |= entityData.Value != this._originalData.Value;
			hasChanged |= entityData.TriggerOptionId != this._originalData.TriggerOptionId;

			return hasChanged;
		}
		
		/// <summary>
		/// Get a copy of the original entity.
		/// </summary>
		/// <returns>A copy of the originally fetched entity</returns>
		public WorkflowTriggerOption GetOriginalEntity()
		{
			// The rebuilt entity does not carry the original TriggerOptionId; it keeps the type's
			// default and the Added state.
			if (_originalData != null)
				return WorkflowTriggerOption.CreateWorkflowTriggerOption(_originalData.WorkflowId, _originalData.TriggerOptionEnumId, _originalData.Value);
			else
				return (WorkflowTriggerOption)this.Clone();
		}
		#endregion
		#region Equals Methods
		
		#region Equals
		/// <summary>
		/// Determines whether the specified Object is equal to the current Object.
		/// </summary>
		public override bool Equals(object Object1)
		{
			
			// If value of object to comparer we are comparing is null or not set, treat as seperate obejcts
        	if (Object1 == null || Object1 == DBNull.Value || !(Object1 is WorkflowTriggerOptionBase))
				return false;
        	
        	// Compare current instance with another instance of the same type
        	return ValueEquals(this, (WorkflowTriggerOptionBase)Object1);
		}
		
		#endregion Equals
		
		#region GetHashCode
		/// <summary>
		/// Serves as a hash function for a particular type. 
		/// </summary>
		/// <returns>The Hashcode for the current entity object</returns>
		public override int GetHashCode() 
		{
		    // A null Value hashes the same as an empty string. For two entities where ValueEquals
		    // is true, every hashed field matches, so the hash codes match too.
		    return (WorkflowId.GetHashCode() ^ TriggerOptionEnumId.GetHashCode() ^ ((Value == null) ? String.Empty : Value.ToString()).GetHashCode() ^ TriggerOptionId.GetHashCode());
		}
		#endregion
		
		
		/// <summary>
		/// Determines whether the specified <see cref="WorkflowTriggerOption"/> instance is considered equal
		/// to another <see cref="WorkflowTriggerOption"/> instance.
		/// </summary>
		/// <param name="toObject">The <see cref="WorkflowTriggerOption"/> to compare to the current <see cref="WorkflowTriggerOption"/>.</param>
		/// <returns>
		/// <see langword="true" /> if the <see cref="WorkflowTriggerOption"/> instances are equal; otherwise, <see langword="false" />.
		/// </returns>
		public virtual bool Equals(WorkflowTriggerOptionBase toObject)
		{
			if (toObject == null)
				return false;
			return ValueEquals(this, toObject);
		}

		/// <summary>
		/// Determines whether the specified 
		/// <see cref="WorkflowTriggerOption"/> instances are considered equal.
		/// </summary>
		/// <param name="Object1">The first <see cref="WorkflowTriggerOption"/> to compare.</param>
		/// <param name="Object2">The second <see cref="WorkflowTriggerOption"/> to compare.</param>
		/// <returns>
		/// <see langword="true" /> if Object1 and Object2 are equal; otherwise, <see langword="false" />.
		/// </returns>
		public static bool ValueEquals(WorkflowTriggerOptionBase Object1, WorkflowTriggerOptionBase Object2)
		{
			// both are null
			if (Object1 == null && Object2 == null)
				return true;

			// not the same.. one is null, the other is not.
			if (Object1 == null ^ Object2 == null)
				return false;

			// All four columns are compared, key included, and every one must match; EntityState
			// and the related entities are not compared.
			bool equal = true;
			if (Object1.WorkflowId != Object2.WorkflowId)
				equal = false;
			if (Object1.TriggerOptionEnumId != Object2.TriggerOptionEnumId)
				equal = false;
			// The string != here is the overloaded operator, so this compares content rather than
			// references.
			if (Object1.Value != null && Object2.Value != null)
			{
				if (Object1.Value != Object2.Value)
					equal = false;
			}
			else if (Object1.Value == null ^ Object2.Value == null)
			{
				equal = false;
			}
			if (Object1.TriggerOptionId != Object2.TriggerOptionId)
				equal = false;
			return equal;
		}

		#endregion
		#region IBindableComponent Members
		
		#region ISite
	
		/// <summary>
		/// Site - the site associated with the Component.
		/// </summary>
		/// <value>An object that implements the <see cref="System.ComponentModel.ISite">System.ComponentModel.ISite</see> interface.</value>
		[XmlIgnore]
		[Browsable(false)]
		[SoapIgnore]
		public ISite Site 
		{ 
			get { return this._site; }
			
			set 
			{ 
				this._site = value; 
			}
		}
	
		#endregion
	
		#region Disposed Event
	
		/// <summary>
		/// Occurs when the object is disposed.
		/// </summary>
		[field:NonSerialized]
		public event EventHandler Disposed;
		
		#endregion

		#region Dispose
	
		/// <summary>
		/// 	Releases all resources used by this object.
		/// 	Implements by Dispose pattern.
		/// </summary>
		public virtual void Dispose()
		{
			// The parent link is cleared before Disposed fires, so handlers see the entity already
			// detached.
			this.parentCollection = null;
			Dispose(true);
			GC.SuppressFinalize(this);		
		}
		
		/// <summary>
		/// 	Releases all resources used by this object.
		/// 	Implements by Dispose pattern.
		/// </summary>
		/// <param name="disposing">If disposing equals true, the method has been called directly
		/// or indirectly by a user's code and the Disposed event is raised.</param> 
		protected virtual void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (this.Disposed != null) // if event has subscribers
					Disposed(this, EventArgs.Empty); // fire event
			}
		}

		#endregion Dispose

		#endregion
		
		#region EntityId
		
		///<summary>
		/// Gets or sets the EntityId property.
		///</summary>
		[XmlIgnore]
		public virtual WorkflowTriggerOptionKey EntityId
		{
			get
			{
				// The key is created lazily from the current TriggerOptionId and is not rebuilt
				// afterwards; the TriggerOptionId setter keeps it in step.
				if(_entityId == null)
				{
					_entityId = new WorkflowTriggerOptionKey(this);
				}
				
				return _entityId; 
			}
			set
			{
				if(value != null)
				{
					// A key that is assigned is bound to this entity, so its TriggerOptionId
					// setter writes through to this entity.
					value.Entity = this;
				}
				
				_entityId = value;
			}
		}

		#endregion
		
		#region EntityState
		///<summary>
		/// Gets or sets the state of the Entity.
		/// A business object may be in one of four states: Added, Changed, Deleted, or Unchanged. 
		/// If an object is Unchanged, no operation is performed against the data store. 
		/// You obtain an object in the Unchanged state when you run a query that does not 
		/// change any data. An object in the New state is saved to the database using an 
		/// INSERT operation. A Changed object is saved to the database using an UPDATE operation. 
		/// A Deleted object is deleted from the database.
		/// After an object is saved, its state is set to Unchanged. 
		///</summary>
		[Browsable(false)]
		[XmlIgnore]
		public override MeltaRex.NetTiers.Entities.EntityState EntityState
		{
			get
			{
				// The state lives inside entityData, so replacing that record, as CancelEdit and
				// CancelChanges do, also replaces the state.
				return this.entityData.EntityState;
			}
			set
			{
				this.entityData.EntityState = value;
			}
		}
		#endregion
		
		#region EntityTrackingKey
		/// <summary>
		/// Gets the current entity tracking key.
		/// </summary>
		/// <value>The current entity tracking key.</value>
		[XmlIgnore]
		public override string EntityTrackingKey
		{
			get
			{
				// The key is built once from TriggerOptionId, for example
				// "WorkflowTriggerOption|7", and is not rebuilt if the id changes later.
				if ( this.entityTrackingKey== null ) 
					this.entityTrackingKey = new System.Text.StringBuilder("WorkflowTriggerOption")
				.Append("|").Append( this.TriggerOptionId.ToString() ).ToString();;
				
				return this.entityTrackingKey;
			}
			set
			{
				// A null assignment is ignored, so the key cannot be reset this way.
				if( value != null )
					this.entityTrackingKey = value;
			}
		}
		#endregion
		
		/// <summary>
		///		Returns a string that represents the current object.
		/// </summary>
		/// <returns>A string that represents the current object.</returns>
		public override string ToString()
		{
			// Index 5 is the runtime type name and index 6 is an error line that appears only when
			// Error is not empty.
			return  string.Format(CultureInfo.InvariantCulture,
				"{5}{4}- WorkflowId: {0}{4}- TriggerOptionEnumId: {1}{4}- Value: {2}{4}- TriggerOptionId: {3}{4}{6}", this.WorkflowId, this.TriggerOptionEnumId, (this.Value == null) ? String.Empty : this.Value.ToString(), this.TriggerOptionId, Environment.NewLine, this.GetType(), this.Error.Length == 0 ? string.Empty : string.Format("- Error: {0}\n", this.Error));
		}


		#region Events trigger
		/// <summary>
		/// Fires the ColumnChanging event.
		/// </summary>
		/// <param name="column">Column being updated</param>
		public virtual void OnColumnChanging(WorkflowTriggerOptionColumn column)
		{
			this.OnColumnChanging(column, null);
		}
		
		/// <summary>
		/// Fires the ColumnChanged event.
		/// </summary>
		/// <param name="column">Column that was updated</param>
		public virtual void OnColumnChanged(WorkflowTriggerOptionColumn column)
		{
			this.OnColumnChanged(column, null);
		}

  		
		/// <summary>
		/// Fires the ColumnChanging event.
		/// </summary>
		/// <param name="column">Column being updated</param>
		/// <param name="value">Value of the column to updating</param>
		public virtual void OnColumnChanging(WorkflowTriggerOptionColumn column, object value)
		{
			// When changed entities are not tracked, an entity is dropped from EntityManager
			// tracking as soon as it starts to change, unless it is a new Added one.
			if (this.IsEntityTracked 
				&& this.EntityState != EntityState.Added 
				&& !EntityManager.TrackChangedEntities)
				EntityManager.StopTracking(this.entityTrackingKey);

			if (!SuppressEntityEvents)
			{
				WorkflowTriggerOptionEventHandler handler = this.ColumnChanging;
				if (handler != null)
					handler(this, new WorkflowTriggerOptionEventArgs (column, value));
			}
		}
		
		/// <summary>
		/// Fires the ColumnChanged event.
		/// </summary>
		/// <param name="column">Column that was updated</param>
		/// <param name="value">Value of the column that was updated</param>
		public virtual void OnColumnChanged(WorkflowTriggerOptionColumn column, object value)
		{
			if (!SuppressEntityEvents)
			{
				WorkflowTriggerOptionEventHandler handler = this.ColumnChanged;
				if (handler != null)
					handler(this, new WorkflowTriggerOptionEventArgs(column, value));
				
				// The parent collection is notified only after the ColumnChanged handlers have
				// run, and not at all while events are suppressed.
				this.OnEntityChanged();
			}
		}
		#endregion Events trigger
		
		#region WorkflowTriggerOptionEntityData
		/// <summary>
		/// This class is the data structure for the WorkflowTriggerOption type.
		/// </summary>
		[Serializable]
		[System.ComponentModel.EditorBrowsable(EditorBrowsableState.Never)]
		protected internal class WorkflowTriggerOptionEntityData : ICloneable, ICloneableEx
		{
			/// <summary>
			/// Every new data record starts as Added, and Clone overwrites that with the source's
			/// state.
			/// </summary>
			private MeltaRex.NetTiers.Entities.EntityState currentEntityState = MeltaRex.NetTiers.Entities.EntityState.Added;
			public System.Int16 TriggerOptionId;
			public System.Int16 WorkflowId = 0;
			public System.Int16 TriggerOptionEnumId = 0;
			public System.String Value = null;
			private Workflow _workflowIdSource = null;
			private WorkflowTriggerOptionEnum _triggerOptionEnumIdSource = null;
			

			[XmlIgnore]
			[Browsable(false)]
			public virtual Workflow WorkflowIdSource
			{
				get {return _workflowIdSource; }
				set {_workflowIdSource = value; }
			}
			
			[XmlIgnore]
			[Browsable(false)]
			public virtual WorkflowTriggerOptionEnum TriggerOptionEnumIdSource
			{
				get {return _triggerOptionEnumIdSource; }
				set {_triggerOptionEnumIdSource = value; }
			}
			
			/// <summary>
			/// Creates a new <see cref="WorkflowTriggerOptionEntityData"/> instance and clone the values of <see cref="WorkflowTriggerOptionEntityData"/> object.
			/// </summary>
			/// <returns>A new <see cref="WorkflowTriggerOptionEntityData"/> instance with cloned values.</returns>
			public object Clone()
			{
				WorkflowTriggerOptionEntityData _tmp = new WorkflowTriggerOptionEntityData();
				_tmp.TriggerOptionId = this.TriggerOptionId;
				_tmp.WorkflowId = this.WorkflowId;
				_tmp.TriggerOptionEnumId = this.TriggerOptionEnumId;
				_tmp.Value = this.Value;
				// This plain clone copies related entities without a map of existing copies, so a
				// cyclic graph that reaches here has no cycle guard.
				if (this.WorkflowIdSource != null)
					_tmp.WorkflowIdSource = WorkflowTriggerOptionBase.MakeCopyOf(this.WorkflowIdSource) as Workflow;
				if (this.TriggerOptionEnumIdSource != null)
					_tmp.TriggerOptionEnumIdSource = WorkflowTriggerOptionBase.MakeCopyOf(this.TriggerOptionEnumIdSource) as WorkflowTriggerOptionEnum;

				_tmp.EntityState = this.EntityState;
				return _tmp;
			}
			
			/// <summary>
			/// Creates a new <see cref="WorkflowTriggerOptionEntityData"/> instance and copies the values from
			/// the current instance, reusing the copies already made.
			/// </summary>
			/// <param name="existingCopies">Dictionary of existing copies passed</param>
			/// <returns>A new <see cref="WorkflowTriggerOptionEntityData"/> instance with copied values.</returns>
			public object Clone(IDictionary existingCopies)
			{
				if (existingCopies == null) existingCopies = new Hashtable();
				WorkflowTriggerOptionEntityData _tmp = new WorkflowTriggerOptionEntityData();
				_tmp.TriggerOptionId = this.TriggerOptionId;
				_tmp.WorkflowId = this.WorkflowId;
				_tmp.TriggerOptionEnumId = this.TriggerOptionEnumId;
				_tmp.Value = this.Value;
				if (this.WorkflowIdSource != null && existingCopies.Contains(this.WorkflowIdSource))
					_tmp.WorkflowIdSource = existingCopies[this.WorkflowIdSource] as Workflow;
				else
					_tmp.WorkflowIdSource = WorkflowTriggerOptionBase.MakeCopyOf(this.WorkflowIdSource, existingCopies) as Workflow;
				if (this.TriggerOptionEnumIdSource != null && existingCopies.Contains(this.TriggerOptionEnumIdSource))
					_tmp.TriggerOptionEnumIdSource = existingCopies[this.TriggerOptionEnumIdSource] as WorkflowTriggerOptionEnum;
				else
					_tmp.TriggerOptionEnumIdSource = WorkflowTriggerOptionBase.MakeCopyOf(this.TriggerOptionEnumIdSource, existingCopies) as WorkflowTriggerOptionEnum;

				_tmp.EntityState = this.EntityState;
				return _tmp;
			}
			
			#region EntityState
			
			/// <summary>
			/// Gets or sets the EntityState property.
			/// A business object may be in one of four states: Added, Changed, Deleted, or Unchanged. 
			/// If an object is Unchanged, no operation is performed against the data store. 
			/// You obtain an object in the Unchanged state when you run a query that does not 
			/// change any data. An object in the New state is saved to the database using an 
			/// INSERT operation. A Changed object is saved to the database using an UPDATE operation. 
			/// A Deleted object is deleted from the database.
			/// After an object is saved, its state is set to Unchanged. 
			///</summary>
			[Browsable(false)]
			[XmlIgnore]
			public EntityState EntityState
			{
				get { return this.currentEntityState; }
				set { this.currentEntityState = value; }
			}
			
			#endregion
		}
		#endregion
		
		#region CancelAddNewEventHandler
		/// <summary>
		/// Represents the method that handles the CancelAddNew event.
		/// </summary>
		public delegate void CancelAddNewEventHandler(object sender, System.EventArgs e);
		#endregion
	}

	#region WorkflowTriggerOptionEventArgs
	
	/// <summary>
	/// Provides data for the ColumnChanging and ColumnChanged events.
	/// </summary>
	public class WorkflowTriggerOptionEventArgs : System.EventArgs
	{
		private MeltaRex.NetTiers.Entities.WorkflowTriggerOptionColumn column;
		private object value;
		
		/// <summary>
		/// Initializes a new instance of the <see cref="WorkflowTriggerOptionEventArgs"/> class.
		/// </summary>
		/// <param name="column">The column.</param>
		public WorkflowTriggerOptionEventArgs(WorkflowTriggerOptionColumn column)
		{
			this.column = column;
		}
		/// <summary>
		/// Initializes a new instance of the <see cref="WorkflowTriggerOptionEventArgs"/> class.
		/// </summary>
		/// <param name="column">The column.</param>
		/// <param name="value">Value of the property being updated/changed</param>
		public WorkflowTriggerOptionEventArgs(WorkflowTriggerOptionColumn column, object value)
		{
			this.column = column;
			this.value = value;
		}
	
		/// <summary>
  		/// Gets the column.
  		/// </summary> 
		/// <value>The column.</value>
		public WorkflowTriggerOptionColumn Column
		{
			get {return this.column;}
		}
		
		/// <summary>
  		/// Gets the value of the property being updated/changed.
  		/// </summary> 
		/// <value>The value.</value>
		public object Value
		{
			get {return this.value;}
		}
	}
	#endregion WorkflowTriggerOptionEventArgs
	
	#region WorkflowTriggerOptionComparer

	/// <summary>
	/// Compare two object instances.
	/// </summary>
	public class WorkflowTriggerOptionComparer : System.Collections.Generic.IComparer<WorkflowTriggerOption>
	{
		private WorkflowTriggerOptionColumn whichComparison;
		
		/// <summary>
		/// Initializes a new instance of the <see cref="WorkflowTriggerOptionComparer"/> class.
		/// </summary>
		public WorkflowTriggerOptionComparer(){ whichComparison = WorkflowTriggerOptionColumn.WorkflowId; }
		
		/// <summary>
  		/// Initializes a new instance of the <see cref="WorkflowTriggerOptionComparer"/> class.
  		/// </summary> 
		/// <param name="column">A WorkflowTriggerOptionColumn instance that is used to perform the comparisons.</param>
		public WorkflowTriggerOptionComparer(WorkflowTriggerOptionColumn column)
		{
			whichComparison = column;
		}
		
		/// <returns>true if the objects are the same</returns>
		public bool Equals(	WorkflowTriggerOption a, WorkflowTriggerOption b)
		{
			return Compare(a, b) == 0;
		}

		/// <returns>hashcode for the object</returns>
		public int GetHashCode(WorkflowTriggerOption entity)
		{
			return entity.GetHashCode();
		}
		
		/// <summary>
  		/// Compares two WorkflowTriggerOption objects by the selected column.
  		/// </summary> 
		/// <returns>The result of the comparison. 0 if equal, less than 0 if a is less than b, greater than 0 if a is greater than b</returns>
		public int Compare(WorkflowTriggerOption a, WorkflowTriggerOption b)
		{
			// A new comparer is built on every call from the column's enum name, so the enum names
			// must match the property names.
			EntityPropertyComparer comparer = new EntityPropertyComparer(whichComparison.ToString());
			return comparer.Compare(a, b);
		}

	  	/// <summary>
  		/// Gets or sets the column used for the comparison.
  		/// </summary> 
		/// <value>The type of Comparison.</value>
		public WorkflowTriggerOptionColumn WhichComparison
		{
			get
			{
				return whichComparison;
			}
			set
			{
				whichComparison = value;
			}
		}
	}

	#endregion WorkflowTriggerOptionComparer
}
