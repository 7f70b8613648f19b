#region Using Directives

using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Xml.Serialization;
using System.Text;
using System.Collections;

using System.Collections.Generic;
using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Entities.Validation;

#endregion
	
namespace MeltaRex.NetTiers.Entities
{
	#region WorkflowTriggerOptionEnumBase Class
	/// <summary>
	/// This class is the base class for any <see cref="WorkflowTriggerOptionEnumBase"/> implementation.
	/// It exposes properties and methods needed to manage changes in any property value.
	/// All Add, Insert, Update and Delete should be implemented in the concrete WorkflowTriggerOptionEnum class.
	/// </summary>
	[DataObject]
	[CLSCompliant(true)]
	[Serializable]
	public abstract class WorkflowTriggerOptionEnumBase
		: EntityBase, IWorkflowTriggerOptionEnum, IEntityId<WorkflowTriggerOptionEnumKey>, IEntity, System.ICloneable, ICloneableEx, IEditableObject, IComponent, IDisposable, INotifyPropertyChanged
	{
		#region Variable Declarations

		/// <summary>
		/// Holds every column value and the entity state, so replacing this one object swaps the
		/// entity's whole state at once.
		/// </summary>
		private WorkflowTriggerOptionEnumEntityData entityData;
		/// <summary>
		/// Snapshot taken by AcceptChanges, null until then; while it is null, IsPropertyChanged
		/// and HasDataChanged count every column as changed.
		/// </summary>
		private WorkflowTriggerOptionEnumEntityData _originalData = null;
		/// <summary>
		/// Non-null only between BeginEdit and EndEdit or CancelEdit; CancelEdit restores it.
		/// </summary>
		private WorkflowTriggerOptionEnumEntityData backupData = null;
		
		private string entityTrackingKey;
		/// <summary>
		/// Not serialized, so after deserialization the entity no longer reports changes to a
		/// collection until ParentCollection is set again.
		/// </summary>
		[NonSerialized] private TList<WorkflowTriggerOptionEnum> parentCollection;
		
		#endregion

		#region Event Handlers

		/// <summary>
		/// Occurs when a property value changes.
		/// </summary>
		[field: NonSerialized]
		public event WorkflowTriggerOptionEnumEventHandler ColumnChanging;
			
		/// <summary>
		/// Occurs after a property value changes.
		/// </summary>
		[field: NonSerialized]
		public event WorkflowTriggerOptionEnumEventHandler ColumnChanged;

		#endregion
		#region Constructors
		
		/// <summary>
		/// Initializes a new instance of the <see cref="WorkflowTriggerOptionEnumBase"/> class.
		/// Public Constructor for WorkflowTriggerOptionEnum
		/// </summary>
		public WorkflowTriggerOptionEnumBase()
		{
			entityData = new WorkflowTriggerOptionEnumEntityData();
			backupData = null;
		}

		
		/// <summary>
		/// Initializes a new instance of the <see cref="WorkflowTriggerOptionEnumBase"/> class.
		/// Public Constructor for WorkflowTriggerOptionEnum
		/// </summary>
		public WorkflowTriggerOptionEnumBase(short _triggerOptionEnumId, string _name, short _triggerEnumId, bool _required)
		{
			entityData = new WorkflowTriggerOptionEnumEntityData();
			backupData = null;
			
			// These assignments go through the property setters, so they raise change events and
			// set the entity state.
			this.TriggerOptionEnumId = _triggerOptionEnumId;
			this.Name = _name;
			this.TriggerEnumId = _triggerEnumId;
			this.Required = _required;
		}
		

		#endregion Constructors

		#region Factory Methods
		
		/// <summary>
		/// 	Creates a new <see cref="WorkflowTriggerOptionEnum"/> instance.
		/// </summary>		
		public static WorkflowTriggerOptionEnum CreateWorkflowTriggerOptionEnum(short _triggerOptionEnumId, string _name, short _triggerEnumId, bool _required)
		{
			// Each assignment below goes through a setter, so the new instance keeps the Added
			// state and does not move to Changed.
			WorkflowTriggerOptionEnum newInstance = new WorkflowTriggerOptionEnum();
			
			newInstance.TriggerOptionEnumId = _triggerOptionEnumId;
			newInstance.Name = _name;
			newInstance.TriggerEnumId = _triggerEnumId;
			newInstance.Required = _required;
			return newInstance;
		}
		
		#endregion Factory Methods
		
		#region Data Properties

		/// <summary>
		/// 	Gets or sets the TriggerOptionEnumId property. 	
		/// </summary>
		/// <value>This type is short.</value>
		[Required(ErrorMessage = "TriggerOptionEnumId is required")]
		[Description("")]
		[Bindable(BindableSupport.Yes)]
		[DataObjectField(true, false, false)]
		public virtual short TriggerOptionEnumId
		{
			get { return entityData.TriggerOptionEnumId; }
			set
			{
				// Assigning the same value does nothing, with no events and no change of state.
				if (entityData.TriggerOptionEnumId == value)
					return;

				OnPropertyChanging("TriggerOptionEnumId");
				// The changing event receives the old value because it is raised before entityData
				// is updated.
				OnColumnChanging(WorkflowTriggerOptionEnumColumn.TriggerOptionEnumId, entityData.TriggerOptionEnumId);
				entityData.TriggerOptionEnumId = value;
				// Keeps the identity key in step with the id; reading EntityId creates the key if
				// it does not exist yet.
				EntityId.TriggerOptionEnumId = value;
				// Only Unchanged moves to Changed, so Added or Deleted entities keep their state.
				if(this.EntityState == EntityState.Unchanged) this.EntityState = EntityState.Changed;
				OnColumnChanged(WorkflowTriggerOptionEnumColumn.TriggerOptionEnumId, entityData.TriggerOptionEnumId);
				OnPropertyChanged("TriggerOptionEnumId");
			}
		}
		/// <summary>
		/// 	Gets or sets the OriginalTriggerOptionEnumId property.
		/// 	Represents the original value of the <see cref="TriggerOptionEnumId"/> property.
		/// </summary>
		[Browsable(false)]
		public virtual short OriginalTriggerOptionEnumId
		{
			get { return entityData.OriginalTriggerOptionEnumId; }
			// A plain field write with no events or state change; it records the key as it was
			// loaded.
			set { entityData.OriginalTriggerOptionEnumId = value; }
		}
		/// <summary>
		/// 	Gets or sets the Name property. 	
		/// </summary>
		/// <value>This type is string.</value>
		[Description("")]
		[Bindable(BindableSupport.Yes)]
		[DataObjectField(false, false, true, 500)]
		public virtual string Name
		{
			get { return entityData.Name; }
			set
			{
				// Uses string equality, so setting the same text, or null over null, makes no
				// change.
				if (entityData.Name == value)
					return;

				OnPropertyChanging("Name");
				OnColumnChanging(WorkflowTriggerOptionEnumColumn.Name, entityData.Name);
				entityData.Name = value;
				if(this.EntityState == EntityState.Unchanged) this.EntityState = EntityState.Changed;
				OnColumnChanged(WorkflowTriggerOptionEnumColumn.Name, entityData.Name);
				OnPropertyChanged("Name");
			}
		}

		/// <summary>
		/// 	Gets or sets the TriggerEnumId property. 	
		/// </summary>
		/// <value>This type is short.</value>
		[Required(ErrorMessage = "TriggerEnumId is required")]
		[Description("")]
		[Bindable(BindableSupport.Yes)]
		[DataObjectField(false, false, false)]
		public virtual short TriggerEnumId
		{
			get { return entityData.TriggerEnumId; }
			set
			{
				if (entityData.TriggerEnumId == value)
					return;

				OnPropertyChanging("TriggerEnumId");
				OnColumnChanging(WorkflowTriggerOptionEnumColumn.TriggerEnumId, entityData.TriggerEnumId);
				entityData.TriggerEnumId = value;
				if(this.EntityState == EntityState.Unchanged) this.EntityState = EntityState.Changed;
				OnColumnChanged(WorkflowTriggerOptionEnumColumn.TriggerEnumId, entityData.TriggerEnumId);
				OnPropertyChanged("TriggerEnumId");
			}
		}

		/// <summary>
		/// 	Gets or sets the Required property. 	
		/// </summary>
		/// <value>This type is bool.</value>
		[Required(ErrorMessage = "Required is required")]
		[Description("")]
		[Bindable(BindableSupport.Yes)]
		[DataObjectField(false, false, false)]
		public virtual bool Required
		{
			get { return entityData.Required; }
			set
			{
				if (entityData.Required == value)
					return;

				OnPropertyChanging("Required");
				OnColumnChanging(WorkflowTriggerOptionEnumColumn.Required, entityData.Required);
				entityData.Required = value;
				if(this.EntityState == EntityState.Unchanged) this.EntityState = EntityState.Changed;
				OnColumnChanged(WorkflowTriggerOptionEnumColumn.Required, entityData.Required);
				OnPropertyChanged("Required");
			}
		}
		#endregion
		#region Source Based Properties
		
		/// <summary>
		/// 	Represents the collection of WorkflowTriggerEnum objects for the
		/// 	WorkflowTriggerEnumXtriggerOptionEnum one to many relationship.
		/// </summary>
		[Bindable(BindableSupport.Yes)]
		public virtual TList<WorkflowTriggerEnum> TriggerEnumIdWorkflowTriggerEnumCollection_From_WorkflowTriggerEnumXtriggerOptionEnum
		{
			get { return entityData.TriggerEnumIdWorkflowTriggerEnumCollection_From_WorkflowTriggerEnumXtriggerOptionEnum; }
			set { entityData.TriggerEnumIdWorkflowTriggerEnumCollection_From_WorkflowTriggerEnumXtriggerOptionEnum = value; }
		}	
		/// <summary>
		/// 	Represents the collection of WorkflowTriggerOption objects for the
		/// 	FK_WorkflowTriggerOption_WorkflowTriggerOptionEnum one to many relationship.
		/// </summary>
		[Bindable(BindableSupport.Yes)]
		public virtual TList<WorkflowTriggerOption> WorkflowTriggerOptionCollection
		{
			get { return entityData.WorkflowTriggerOptionCollection; }
			set { entityData.WorkflowTriggerOptionCollection = value; }
		}	
		/// <summary>
		/// 	Represents the collection of WorkflowTriggerEnumXtriggerOptionEnum objects for the
		/// 	FK_WorkflowTriggerEnumXtriggerOptionEnum_WorkflowTriggerOptionEnum one to many relationship.
		/// </summary>
		[Bindable(BindableSupport.Yes)]
		public virtual TList<WorkflowTriggerEnumXtriggerOptionEnum> WorkflowTriggerEnumXtriggerOptionEnumCollection
		{
			get { return entityData.WorkflowTriggerEnumXtriggerOptionEnumCollection; }
			set { entityData.WorkflowTriggerEnumXtriggerOptionEnumCollection = value; }
		}	
		#endregion

		#region Validation
		/// <summary>
		/// 	Adds the validation rules of the entity.
		/// </summary>
		protected override void AddValidationRules()
		{
			// Example: a 501-character Name breaks this rule; the 500 matches the length in
			// DataObjectField.
			ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("Name", "Name", 500));
		}
		
		#endregion

		#region Methods
		/// <summary>
		/// 	Gets the table name.
		/// </summary>
		[Browsable(false), XmlIgnore]
		public override string TableName
		{
			get{ return "WorkflowTriggerOptionEnum"; }
		}
		
		/// <summary>
		/// 	Gets the table names.
		/// </summary>
		[Browsable(false), XmlIgnore]
		public override string[] TableColumns
		{
			get
			{
				// The names here must match the WorkflowTriggerOptionEnumColumn members and the
				// property names.
				return new string[] {"TriggerOptionEnumId", "Name", "TriggerEnumId", "Required"};
			}
		}

		#region CancelAddNew operations
		
		/// <summary>
		/// Notifies when the item is cance.
		/// </summary>
		[field: NonSerialized]
		public event CancelAddNewEventHandler CancelAddNew;
		public delegate void CancelAddNewEventHandler(object sender, EventArgs e);
		
		/// <summary>
		/// Invokes the OnCancelAddNew method when when the item is canceled.
		/// </summary>
		public void OnCancelAddNew()
		{
			// Handlers are skipped while events are suppressed, as they are during Copy.
			if (!SuppressEntityEvents)
			{
				// Copying the delegate first keeps a handler that unsubscribes between the check
				// and the call from causing a null call.
				CancelAddNewEventHandler handler = CancelAddNew;
				if(null != handler) handler(this, EventArgs.Empty);
			}
		}
		
		#endregion CancelAddNew operations
		
		#region IEditableObject Members

		void IEditableObject.BeginEdit()
		{
			// A nested BeginEdit is ignored, so the backup stays the state from the first
			// BeginEdit.
			if (!inTxn)
			{
				// Clone copies the child collections as well, so CancelEdit also restores them.
				backupData = this.entityData.Clone() as WorkflowTriggerOptionEnumEntityData;
				inTxn = true;
			}
		}

		void IEditableObject.CancelEdit()
		{
			if (inTxn)
			{
                // The backup replaces the live data object itself, so edits since BeginEdit,
                // including the state, are dropped.
                this.entityData = backupData;
				backupData = null;
				inTxn = false;
				
				// A row added by a data-bound screen and then cancelled is taken out of its parent
				// collection.
				if (this.bindingIsNew)
				{
					if (this.parentCollection != null)
						this.parentCollection.Remove(this as WorkflowTriggerOptionEnum);
				}
			}
		}

		void IEditableObject.EndEdit()
		{
			if (inTxn)
			{
				backupData = null;

				// Marks a newly bound row as Added, or an unchanged row as Changed, only when
				// IsDirty reports a change.
				if (this.IsDirty)
				{
					if (this.bindingIsNew)
					{
						this.EntityState = EntityState.Added;
						this.bindingIsNew = false;
					}
					else if (EntityState == EntityState.Unchanged)
						EntityState = EntityState.Changed;
				}
				// The new-row flag is cleared even when nothing changed, so a later CancelEdit
				// will not remove the row.
				this.bindingIsNew = false;
				
				inTxn = false;
			}
		}

		#endregion
		
		/// <summary>
		/// Bubbles the event from the nested collection to the Parent Collection.
		/// </summary>
		[XmlIgnore]
		[Browsable(false)]
		public override object ParentCollection
		{
			get { return parentCollection; }
			set { parentCollection = value as TList<WorkflowTriggerOptionEnum>; }
		}

		/// <summary>
		/// Called when [entity changed].
		/// </summary>
		private void OnEntityChanged()
		{
			// Changes made inside an edit session are not reported to the parent collection.
			if (!this.SuppressEntityEvents && !this.inTxn && parentCollection != null)
			{
				parentCollection.EntityChanged(this as WorkflowTriggerOptionEnum);
			}
		}

		/// <summary>
		/// Returns a copy of this entity that is cast to the type specified by the type parameter.
		/// It copies all values in the columns of the table to the cloned Entity.
		/// The child relationships are not copied.
		/// </summary>
		/// <param name="existingCopies">Dictionary of existing copies (to avoid circular recursion)</param>
		/// <returns>A copy of this entity that is cast to the type specified by the type parameter.</returns>
		protected virtual WorkflowTriggerOptionEnum Copy(IDictionary existingCopies)
		{
			// A shared map lets objects that refer to each other be copied once, so the copy does
			// not recurse without end.
			if (existingCopies == null)
			{
				existingCopies = new Hashtable();
			}
			WorkflowTriggerOptionEnum copy = new WorkflowTriggerOptionEnum();
			// The copy is registered before its children are copied, so a child that points back
			// here reuses this copy.
			existingCopies.Add(this, copy);
			// Events stay off while the fields are filled so the copy raises no change events; the
			// state is copied over afterwards.
			copy.SuppressEntityEvents = true;
			copy.TriggerOptionEnumId = this.TriggerOptionEnumId;
			copy.OriginalTriggerOptionEnumId = this.OriginalTriggerOptionEnumId;
			copy.Name = this.Name;
			copy.TriggerEnumId = this.TriggerEnumId;
			copy.Required = this.Required;
            copy.TriggerEnumIdWorkflowTriggerEnumCollection_From_WorkflowTriggerEnumXtriggerOptionEnum = (MeltaRex.NetTiers.Entities.TList<WorkflowTriggerEnum>)Entities.WorkflowTriggerOptionEnumBase.MakeCopyOf(this.TriggerEnumIdWorkflowTriggerEnumCollection_From_WorkflowTriggerEnumXtriggerOptionEnum, existingCopies);
			copy.WorkflowTriggerOptionCollection = (MeltaRex.NetTiers.Entities.TList<WorkflowTriggerOption>)Entities.WorkflowTriggerOptionEnumBase.MakeCopyOf(this.WorkflowTriggerOptionCollection, existingCopies);
			copy.WorkflowTriggerEnumXtriggerOptionEnumCollection = (MeltaRex.NetTiers.Entities.TList<WorkflowTriggerEnumXtriggerOptionEnum>)Entities.WorkflowTriggerOptionEnumBase.MakeCopyOf(this.WorkflowTriggerEnumXtriggerOptionEnumCollection, existingCopies);
			// Set after the fields because the setters may have changed it; the copy ends with the
			// source's state.
			copy.EntityState = this.EntityState;
			copy.SuppressEntityEvents = false;
			return copy;
		}
		
		/// <summary>
		/// Returns a copy of this entity that is cast to the type specified by the type parameter.
		/// It copies all values in the columns of the table to the cloned Entity.
		/// The child relationships are not copied.
		/// </summary>
		/// <returns>A copy of this entity that is cast to the type specified by the type parameter.</returns>
		public virtual WorkflowTriggerOptionEnum Copy()
		{
			return this.Copy(null);
		}

		#region ICloneable Members
		/// <summary>
		/// Performs a deep copy of the entityData object that represents the entity.
		/// </summary>
		/// <returns>A copy of the entity.</returns>
		public object Clone()
		{
			return this.Copy(null);
		}
		
		/// <summary>
		/// Performs a deep copy of the entityData object that represents the entity.
		/// </summary>
		/// <param name="existingCopies">Dictionary of existing copies (to avoid circular recursion)</param>
		/// <returns>A copy of the entity.</returns>
		public object Clone(IDictionary existingCopies)
		{
			return this.Copy(existingCopies);
		}
		
		#endregion
		/// <summary>
		/// Makes a copy of all the reference type fields which actually refer to a location in memory.
		/// </summary>
		/// <param name="x">A copy of the original object which is given as a parameter.</param>
		public static object MakeCopyOf(object x)
		{
			// Null stays null; a value that is not ICloneable throws NotSupportedException.
			if(x == null)
				return null;
			else if (x is ICloneable)
			{
				return (x as ICloneable).Clone();
			}
			else
				throw new NotSupportedException("Object Does Not Implement the ICloneable Interface.");
		}

		/// <summary>
		/// Makes a copy of all the reference type fields which actually refer to a location in memory.
		/// </summary>
		/// <param name="x">A copy of the original object which is given as a parameter.</param>
		/// <param name="existingCopies">Dictionary of existing copies (to avoid circular recursion)</param>
		public static object MakeCopyOf(object x, IDictionary existingCopies)
		{
			if(x == null)
				return null;
			else if(existingCopies != null && existingCopies.Contains(x))
				return existingCopies[x];
			else if (x is ICloneableEx)
			{
				return (x as ICloneableEx).Clone(existingCopies);
			}
			else if (x is ICloneable)
			{
				return (x as ICloneable).Clone();
			}
			else
				throw new NotSupportedException("Object Does Not Implement the ICloneable or IClonableEx Interface.");
		}
		/// <summary>
		/// Performs a deep copy of the value of the data components of the entity.
		/// </summary>
		public virtual WorkflowTriggerOptionEnum DeepCopy()
		{
			return EntityHelper.Clone<WorkflowTriggerOptionEnum>(this as WorkflowTriggerOptionEnum);
		}
		

		/// <summary>
		/// 	Discards all changes made to this entity since the previous 
		///		call to AcceptChanges or after object data was loaded/updated from
		///		the database.
		/// </summary>
		/// <remarks>
		///		This is the undo function for changes to the entityData.
		/// </remarks>
		public override void CancelChanges()
		{
			IEditableObject obj = this as IEditableObject;
			// Ends any open edit session first so its backup cannot overwrite the restored values
			// later.
			obj.CancelEdit();
			
			entityData = null;
			
			// Restore Original Properties
			if (_originalData != null)
			{
			// The snapshot is cloned so that later edits do not change _originalData itself.
			entityData = _originalData.Clone() as WorkflowTriggerOptionEnumEntityData;
			}
			else
			{
				// With no snapshot, the entity resets to default values in the Added state.
				entityData = new WorkflowTriggerOptionEnumEntityData();
			}
		}
		
		/// <summary>
		/// Flattens the value of data components of the original values of the underlying entityData.
		/// It's up to you to make sure this method is called in all the constructors of the concrete entity.
		/// </summary>
		public override void AcceptChanges()
		{
			// The snapshot is taken after the base call, so any state change that call makes is
			// included.
			base.AcceptChanges();
			
			_originalData = null;
		
			// Flatten/Copy Original Properties
			_originalData = entityData.Clone() as WorkflowTriggerOptionEnumEntityData;
		}

		#region IsPropertyChanged
		/// <summary>
		/// Determines if the specified property value has changed.
		/// </summary>
		public bool IsPropertyChanged(WorkflowTriggerOptionEnumColumn column)
		{
			if (_originalData == null)
				return true;
			switch (column)
			{
				case WorkflowTriggerOptionEnumColumn.TriggerOptionEnumId:
					return entityData.TriggerOptionEnumId != _originalData.TriggerOptionEnumId;
				case WorkflowTriggerOptionEnumColumn.Name:
					return entityData.Name != _originalData.Name;
				case WorkflowTriggerOptionEnumColumn.TriggerEnumId:
					return entityData.TriggerEnumId != _originalData.TriggerEnumId;
				case WorkflowTriggerOptionEnumColumn.Required:
					return entityData.Required != _originalData.Required;
				// Columns not listed here are reported as unchanged.
				default:
					return false;
			}
		}
		
		/// <summary>
		/// Determines if the specified property value has changed.
		/// </summary>
		/// <param name="columnName">
		///		Column name of the property to check.
		/// </param>
		public override bool IsPropertyChanged(string columnName)
		{
			// The name is turned into a WorkflowTriggerOptionEnumColumn member, so it must match a
			// member name.
			return IsPropertyChanged(EntityHelper.GetEnumValue<WorkflowTriggerOptionEnumColumn>(columnName));
		}
		#endregion
		
		/// <summary>
		/// 	Determines if any data in the entity has been chanaged.
		/// </summary>
		/// <returns>
		/// 	Returns <c>true</c> if the entity is dirty; otherwise <c>false</c>.
		/// </returns>
		public bool HasDataChanged()
		{
			if (_originalData == null)
				return true;
			bool retval = false;
			
			// Checks every column without stopping early.
			if (entityData.TriggerOptionEnumId != _originalData.TriggerOptionEnumId) retval = true;
			if (entityData.Name != _originalData.Name) retval = true;
			if (entityData.TriggerEnumId != _originalData.TriggerEnumId) retval = true;
			if (entityData.Required != _originalData.Required) retval = true;
			return retval;
		}
		
		///<summary>
		/// 	Retrieves an entity's Original values
		/// 	based on mapping from the datasource schema.
		///</summary>
		/// <returns>
		///		An entity with original values that have been changed.
		///		Only those values that have changed will have Original Values.
		///</returns>
		public WorkflowTriggerOptionEnum GetOriginalEntity()
		{
			// Without a snapshot, a clone of the current values stands in for the original.
			if (_originalData != null)
				return WorkflowTriggerOptionEnumBase.CreateWorkflowTriggerOptionEnum(_originalData.TriggerOptionEnumId, _originalData.Name, _originalData.TriggerEnumId, _originalData.Required);
			else
				return (WorkflowTriggerOptionEnum)this.Clone();
		}
		
		#region Object Overrides
		
		/// <summary>
		/// Determines whether the specified <see cref="T:System.Object"/> is equal to the current <see cref="T:System.Object"/>.
		/// </summary>
		/// <param name="Object1"></param>
		/// <returns>true if the specified object  is equal to the current object; otherwise, false.</returns>
		public override bool Equals(object Object1)
		{
			// Compares column values, not identity, so two separate objects with the same values
			// are equal.
			if (Object1 != null && Object1 != System.DBNull.Value && Object1 is WorkflowTriggerOptionEnumBase)
				return WorkflowTriggerOptionEnumBase.ValueEquals(this, (WorkflowTriggerOptionEnumBase)Object1);
			else
				return false;		
		}

		/// <summary>
		/// Serves as a hash function for a particular type. <see cref="M:System.Object.GetHashCode"/> is suitable for use in hashing algorithms and data structures like a hash table.
		/// </summary>
		/// <returns>A hash code for the current <see cref="T:System.Object"/>.</returns>
		public override int GetHashCode()
		{
			// Combines the same columns that ValueEquals compares, so equal entities give equal
			// hashes; a null Name hashes as an empty string.
			return  this.TriggerOptionEnumId.GetHashCode() ^ 
					(this.Name == null ? string.Empty : this.Name.ToString()).GetHashCode() ^ 
					this.TriggerEnumId.GetHashCode() ^ 
					this.Required.GetHashCode();
		}
		
		/// <summary>
		/// Returns a value indicating whether this instance is equal to a specified <see cref="WorkflowTriggerOptionEnumKey"/> key object.
		/// </summary>
		/// <param name="toObject">The value to compare with this instance.</param>
		/// <returns>true if the specified key is equal to the current key; otherwise, false.</returns>
		public virtual bool Equals(WorkflowTriggerOptionEnumBase toObject)
		{
			if (toObject == null)
			{
				return false;
			}
			return WorkflowTriggerOptionEnumBase.ValueEquals(this, toObject);
		} 
		
		/// <summary>
		/// Determines equality between entities.
		/// </summary>
		/// <param name="Object1">First Object to compare.</param>
		/// <param name="Object2">The other Object to compare.</param>
		public static bool ValueEquals(WorkflowTriggerOptionEnumBase Object1, WorkflowTriggerOptionEnumBase Object2)
		{
			if (Object1 == null && Object2 == null)
				return true;
				
			// if either one is null, but not both, return false.
			if (((Object1 == null) || (Object2 == null)))
				return false;

			bool retVal = true;
			
			if (Object1.TriggerOptionEnumId != Object2.TriggerOptionEnumId) retVal = false;
	
			// Two null Names count as equal; one null and one non-null do not.
			if (Object1.Name != null && Object2.Name != null)
			{
				if (Object1.Name != Object2.Name) retVal = false;
			}
			else if (Object1.Name == null ^ Object2.Name == null)
			{
				retVal = false;
			}
	
			if (Object1.TriggerEnumId != Object2.TriggerEnumId) retVal = false;
	
			if (Object1.Required != Object2.Required) retVal = false;
			
			return retVal;
		}
		
		#endregion Object Overrides
		
        #region ISite members

        /// <summary>
        /// When implemented by a class, gets the <see cref="T:System.ComponentModel.ISite"></see> associated with the <see cref="T:System.ComponentModel.IComponent"></see>.
        /// </summary>
        /// <value></value>
        /// <returns>The <see cref="T:System.ComponentModel.ISite"></see> object associated with the component; or null, if the component does not have a site.</returns>
        [XmlIgnore()]
        [SoapIgnore()]
        [Browsable(false)]
        public System.ComponentModel.ISite Site
        {
            get { return _site; }
            set { _site = value;}
        }

        private System.ComponentModel.ISite _site = null;

        #endregion
        #region IDisposable members

        /// <summary>
        /// A method to dispose any member resources
        /// </summary>
        [field: NonSerialized]
        public event EventHandler Disposed;
        /// <summary>
        /// Releases all resources used by the <see cref="WorkflowTriggerOptionEnumBase"/> object.
        /// </summary>
		public virtual void Dispose()
		{
			// The parent link is dropped before Disposed is raised, so handlers no longer see the
			// entity in a collection.
			this.parentCollection = null;
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// A method to dispose any member resources.
		/// </summary>
		/// <param name="disposing">if set to <c>true</c> [disposing].</param>
		protected virtual void Dispose(bool disposing)
		{
			if (disposing)
			{
				EventHandler handler = Disposed;
				if (handler != null) handler( this, EventArgs.Empty );
			}
		}

        #endregion

        #region Source Transaction Methods
        /// <summary>
        /// True between BeginEdit and EndEdit or CancelEdit; while set, parent notification is held
        /// back.
        /// </summary>
        bool inTxn = false;
		#endregion

		#region EntityId
		/// <summary>
		/// 	Gets the entity's identity key.
		/// </summary>
		/// <remarks>
		/// 	Returns a <see cref="WorkflowTriggerOptionEnumKey" /> that uniquely identifies this entity.
		/// </remarks>
		[XmlIgnore]
		public virtual WorkflowTriggerOptionEnumKey EntityId
		{
			get
			{
				if( _entityId == null )
				{
					// Created on first use, bound to this entity.
					_entityId = new WorkflowTriggerOptionEnumKey(this);
				}
			
				return _entityId;
			}
			set
			{
				// Ensure Entity is set explicitly 
				if (value != null)
				{
					// Binding the key here means that setting the key's Id later also changes this
					// entity.
					value.Entity = this;
				}
				
				_entityId = value;
			}
		}
		
		private WorkflowTriggerOptionEnumKey _entityId;
		#endregion

		#region Entity State Logic
		/// <summary>
		/// 	Gets or sets a value indicating whether this object is deleted.
		/// </summary>
		/// <value><c>true</c> if this object is deleted; otherwise, <c>false</c>.</value>
		[Browsable(false)]
		[XmlIgnore()]
		public override EntityState EntityState
		{
			get { return entityData.EntityState; }
			set { entityData.EntityState = value; }
		}
		#endregion
		
		#region EntityTrackingKey
		/// <summary>
		/// Gets or sets the entity tracking key.
		/// </summary>
		/// <value>The entity tracking key.</value>
		[XmlIgnore()]
		public override string EntityTrackingKey
		{
			get
			{		
				// Built once and cached, for example "WorkflowTriggerOptionEnum|3"; a later change
				// of id does not rebuild it.
				if( this.entityTrackingKey == null )
					this.entityTrackingKey = new StringBuilder("WorkflowTriggerOptionEnum")							
							.Append("|").Append( TriggerOptionEnumId.ToString() )
					.ToString();

				return this.entityTrackingKey; 
			}
			set
			{
				// A null value is ignored, so the key cannot be cleared this way.
				if( value != null )
					this.entityTrackingKey = value;
			}
		}
		#endregion EntityTrackingKey

		#region ToString Method
		/// <summary>
		/// Returns a <see cref="System.String"/> that represents this instance.
		/// </summary>
		/// <returns>
		/// A <see cref="System.String"/> that represents this instance.
		/// </returns>
		public override string ToString()
		{
			// Placeholder 5 is the type name, 4 a newline, and 6 the error text, which is empty
			// when there are no errors.
			return String.Format(System.Globalization.CultureInfo.InvariantCulture, "{5}{4}" + 
				"- TriggerOptionEnumId: {0}{4}" +
				"- Name: {1}{4}" +
				"- TriggerEnumId: {2}{4}" +
				"- Required: {3}{4}" + 
			"{6}", TriggerOptionEnumId, Name == null ? string.Empty : Name.ToString(), TriggerEnumId, Required, Environment.NewLine, GetType(), this.Error.Length == 0 ? string.Empty : string.Format("- Error: {0}\n", this.Error));

		}
		#endregion

		#region Column Changed/ing
		/// <summary>
		/// Called when a property value is changing.
		/// </summary>
		/// <param name="column">
		///		An instance of WorkflowTriggerOptionEnumColumn which represents the property that has received a new value.
		/// </param>
		public virtual void OnColumnChanging(WorkflowTriggerOptionEnumColumn column)
		{
			OnColumnChanging(column, null);
		}
		
		/// <summary>
		/// Called when a property value has changed.
		/// </summary>
		/// <param name="column">
		///		An instance of WorkflowTriggerOptionEnumColumn which represents the property that has received a new value.
		/// </param>
		public virtual void OnColumnChanged(WorkflowTriggerOptionEnumColumn column)
		{
			OnColumnChanged(column, null);
		}
		
		/// <summary>
		/// Called when a property value is changing.
		/// </summary>
		/// <param name="column">
		///		An instance of WorkflowTriggerOptionEnumColumn which represents the property that has received a new value.
		/// </param>
		/// <param name="value">Property Value</param>
		public virtual void OnColumnChanging(WorkflowTriggerOptionEnumColumn column, object value)
		{
			// Changing a tracked entity that is not new removes it from tracking unless changed
			// entities are configured to stay tracked.
			if (this.IsEntityTracked && this.EntityState != EntityState.Added && !EntityManager.TrackChangedEntities)
				EntityManager.StopTracking(entityTrackingKey);
				
			if (!SuppressEntityEvents)
			{
				WorkflowTriggerOptionEnumEventHandler handler = ColumnChanging;
				if(handler != null)
				{
					handler(this, new WorkflowTriggerOptionEnumEventArgs(column, value));
				}
			}
		}
		/// <summary>
		/// Called when a property value has changed.
		/// </summary>
		/// <param name="column">
		///		An instance of WorkflowTriggerOptionEnumColumn which represents the property that has received a new value.
		/// </param>
		/// <param name="value">Property Value</param>
		public virtual void OnColumnChanged(WorkflowTriggerOptionEnumColumn column, object value)
		{
			if (!SuppressEntityEvents)
			{
				WorkflowTriggerOptionEnumEventHandler handler = ColumnChanged;
				if(handler != null)
				{
					handler(this, new WorkflowTriggerOptionEnumEventArgs(column, value));
				}
				// The parent collection is told only after the changed event, and not at all when
				// events are suppressed.
				OnEntityChanged();
			}
		}
		#endregion Column Changed/ing
		#endregion Methods 

		#region WorkflowTriggerOptionEnumEntityData class
		
		/// <summary>
		/// This class represents the Data entity of WorkflowTriggerOptionEnum.
		/// </summary>
		[Serializable, EditorBrowsable(EditorBrowsableState.Never)]
		protected internal class WorkflowTriggerOptionEnumEntityData : ICloneable, ICloneableEx
		{
			#region Variable Declarations
			/// <summary>
			/// Gets or sets the TriggerOptionEnumId 
			/// </summary>
			/// <value>This type is short.</value>
			public short TriggerOptionEnumId = 0;
			
			public short OriginalTriggerOptionEnumId;
			#region Source Based Declarations

			private TList<WorkflowTriggerEnum> triggerEnumIdWorkflowTriggerEnumCollectionFromWorkflowTriggerEnumXtriggerOptionEnum; 
			
			private TList<WorkflowTriggerOption> _workflowTriggerOptionTriggerOptionEnumId;
			
			private TList<WorkflowTriggerEnumXtriggerOptionEnum> _workflowTriggerEnumXtriggerOptionEnumTriggerOptionEnumId;
			#endregion
			#endregion
			#region Properties
			#region Source Based Properties
			
			/// <summary>
			/// 	Represents the collection of WorkflowTriggerEnum objects for the
			/// 	WorkflowTriggerEnumXtriggerOptionEnum one to many relationship.
			/// </summary>
			public TList<WorkflowTriggerEnum> TriggerEnumIdWorkflowTriggerEnumCollection_From_WorkflowTriggerEnumXtriggerOptionEnum
			{
				get 
				{
					if(triggerEnumIdWorkflowTriggerEnumCollectionFromWorkflowTriggerEnumXtriggerOptionEnum == null)
					{
						triggerEnumIdWorkflowTriggerEnumCollectionFromWorkflowTriggerEnumXtriggerOptionEnum = new TList<WorkflowTriggerEnum>();
					}
					
					return triggerEnumIdWorkflowTriggerEnumCollectionFromWorkflowTriggerEnumXtriggerOptionEnum;
				}
				
				set { triggerEnumIdWorkflowTriggerEnumCollectionFromWorkflowTriggerEnumXtriggerOptionEnum = value; }
			}
			/// <summary>
			/// 	Represents the collection of WorkflowTriggerOption objects for the
			/// 	FK_WorkflowTriggerOption_WorkflowTriggerOptionEnum one to many relationship.
			/// </summary>
			public TList<WorkflowTriggerOption> WorkflowTriggerOptionCollection
			{
				get
				{
					if(_workflowTriggerOptionTriggerOptionEnumId == null)
					{
						_workflowTriggerOptionTriggerOptionEnumId = new TList<WorkflowTriggerOption>();
					}
					
					return _workflowTriggerOptionTriggerOptionEnumId;
				}
				
				set { _workflowTriggerOptionTriggerOptionEnumId = value; }
			}
			/// <summary>
			/// 	Represents the collection of WorkflowTriggerEnumXtriggerOptionEnum objects for the
			/// 	FK_WorkflowTriggerEnumXtriggerOptionEnum_WorkflowTriggerOptionEnum one to many relationship.
			/// </summary>
			public TList<WorkflowTriggerEnumXtriggerOptionEnum> WorkflowTriggerEnumXtriggerOptionEnumCollection
			{
				get
				{
					if(_workflowTriggerEnumXtriggerOptionEnumTriggerOptionEnumId == null)
					{
						_workflowTriggerEnumXtriggerOptionEnumTriggerOptionEnumId = new TList<WorkflowTriggerEnumXtriggerOptionEnum>();
					}
					
					return _workflowTriggerEnumXtriggerOptionEnumTriggerOptionEnumId;
				}
				
				set { _workflowTriggerEnumXtriggerOptionEnumTriggerOptionEnumId = value; }
			}
	
			#endregion
			#endregion
			#region Cloning Methods
			
			/// <summary>
			/// Performs a deep copy of the entityData using the ICloneable interface.
			/// </summary>
			/// <returns>A copy of the entityData object.</returns>
			public object Clone()
			{
				#region Init Data
				
				WorkflowTriggerOptionEnumEntityData _tmp = new WorkflowTriggerOptionEnumEntityData();
				_tmp.TriggerOptionEnumId = this.TriggerOptionEnumId;
				_tmp.OriginalTriggerOptionEnumId = this.OriginalTriggerOptionEnumId;
				_tmp.Name = this.Name;
				_tmp.TriggerEnumId = this.TriggerEnumId;
				_tmp.Required = this.Required;
				#region Source Based
				
				// Collections that were never read are left null and not copied, which avoids
				// creating empty lists.
				if (this.triggerEnumIdWorkflowTriggerEnumCollectionFromWorkflowTriggerEnumXtriggerOptionEnum != null)
					_tmp.TriggerEnumIdWorkflowTriggerEnumCollection_From_WorkflowTriggerEnumXtriggerOptionEnum = (MeltaRex.NetTiers.Entities.TList<WorkflowTriggerEnum>)WorkflowTriggerOptionEnumBase.MakeCopyOf(this.TriggerEnumIdWorkflowTriggerEnumCollection_From_WorkflowTriggerEnumXtriggerOptionEnum);
	    	
				if (this._workflowTriggerOptionTriggerOptionEnumId != null)
					_tmp.WorkflowTriggerOptionCollection = (MeltaRex.NetTiers.Entities.TList<WorkflowTriggerOption>)WorkflowTriggerOptionEnumBase.MakeCopyOf(this.WorkflowTriggerOptionCollection);
	    	
				if (this._workflowTriggerEnumXtriggerOptionEnumTriggerOptionEnumId != null)
					_tmp.WorkflowTriggerEnumXtriggerOptionEnumCollection = (MeltaRex.NetTiers.Entities.TList<WorkflowTriggerEnumXtriggerOptionEnum>)WorkflowTriggerOptionEnumBase.MakeCopyOf(this.WorkflowTriggerEnumXtriggerOptionEnumCollection);
				#endregion Source Based
				_tmp.EntityState = this.EntityState;
				
				return (_tmp);
				#endregion
			}
			
			/// <summary>
			/// Performs a deep copy of the entityData using the ICloneableEx interface.
			/// </summary>
			/// <param name="existingCopies">Dictionary of existing copies (to avoid circular recursion)</param>
			/// <returns>A copy of the entityData object.</returns>
			public object Clone(IDictionary existingCopies)
			{
				if (existingCopies == null)
					existingCopies = new Hashtable();
				
				#region Init Data
				
				WorkflowTriggerOptionEnumEntityData _tmp = new WorkflowTriggerOptionEnumEntityData();
				_tmp.TriggerOptionEnumId = this.TriggerOptionEnumId;
				_tmp.OriginalTriggerOptionEnumId = this.OriginalTriggerOptionEnumId;
				_tmp.Name = this.Name;
				_tmp.TriggerEnumId = this.TriggerEnumId;
				_tmp.Required = this.Required;
				#region Source Based
				
	   			// Unlike Clone(), reading these properties creates empty collections on the source
	   			// before copying.
	   			_tmp.TriggerEnumIdWorkflowTriggerEnumCollection_From_WorkflowTriggerEnumXtriggerOptionEnum = (MeltaRex.NetTiers.Entities.TList<WorkflowTriggerEnum>)WorkflowTriggerOptionEnumBase.MakeCopyOf(this.TriggerEnumIdWorkflowTriggerEnumCollection_From_WorkflowTriggerEnumXtriggerOptionEnum, existingCopies);
	    	
	   			_tmp.WorkflowTriggerOptionCollection = (MeltaRex.NetTiers.Entities.TList<WorkflowTriggerOption>)WorkflowTriggerOptionEnumBase.MakeCopyOf(this.WorkflowTriggerOptionCollection, existingCopies);
	    	
	   			_tmp.WorkflowTriggerEnumXtriggerOptionEnumCollection = (MeltaRex.NetTiers.Entities.TList<WorkflowTriggerEnumXtriggerOptionEnum>)WorkflowTriggerOptionEnumBase.MakeCopyOf(this.WorkflowTriggerEnumXtriggerOptionEnumCollection, existingCopies);
				#endregion Source Based
				_tmp.EntityState = this.EntityState;
				
				return (_tmp);
				#endregion
			}
			#endregion Cloning Methods
			
		
			#region Misc Members
			/// <summary>
			/// Gets or sets the EntityState of this object
			/// </summary>
			[Browsable(false), XmlIgnore()]
			public EntityState EntityState
			{
				get { return currentEntityState; }
				set { currentEntityState = value; }
			}	
			
			/// <summary>
			/// New data starts as Added, so an entity built in code counts as new until its state
			/// is changed.
			/// </summary>
			private EntityState currentEntityState = EntityState.Added;
			/// <summary>
			/// Gets or sets the Name 
			/// </summary>
			/// <value>This type is string.</value>
			public string Name = null;
			
			/// <summary>
			/// Gets or sets the TriggerEnumId 
			/// </summary>
			/// <value>This type is short.</value>
			public short TriggerEnumId = 0;
			
			/// <summary>
			/// Gets or sets the Required 
			/// </summary>
			/// <value>This type is bool.</value>
			public bool Required = false;

			#endregion

		}
		#endregion
	} // End WorkflowTriggerOptionEnumBase
	#endregion WorkflowTriggerOptionEnumBase Class
}
