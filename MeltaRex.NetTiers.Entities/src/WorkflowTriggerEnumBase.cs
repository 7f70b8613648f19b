using System;
using System.Data;
using System.Data.Common;
using System.Collections;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Globalization;

using MeltaRex.NetTiers.Entities.Validation;

namespace MeltaRex.NetTiers.Entities
{
	///<summary>
	/// This class represent the base Entity type for Entity encapsulation of the 'WorkflowTriggerEnum' table.
	///</summary>
	///<remarks>
	/// The default behavior is that any inherited methods contained
	/// in the <see cref='INetTiersEntity'/> interface will be put into this class. Any signature changes 
	/// to its interface will be redirected to the respective methods in the interface.
	///</remarks>
	[Serializable, DataObject, CLSCompliant(true)]
	public abstract class WorkflowTriggerEnumBase : EntityBase, MeltaRex.NetTiers.Entities.IWorkflowTriggerEnum, IEntityId<WorkflowTriggerEnumKey>, System.ICloneable, ICloneableEx, IEditableObject, IComponent, INotifyPropertyChanged
	{
		///<summary>
		/// Initializes a new instance of the <see cref='WorkflowTriggerEnumBase'/> class.
		///</summary>
		public WorkflowTriggerEnumBase()
		{	
			// Only the live data is created here. The backup stays null until an edit session
			// begins, and the original snapshot stays null until AcceptChanges runs.
			entityData = new WorkflowTriggerEnumEntityData();
			backupData = null;
		}

		///<summary>
		/// Initializes a new instance of the <see cref='WorkflowTriggerEnumBase'/> class.
		///</summary>
		public WorkflowTriggerEnumBase(Int16 _triggerEnumId, String _name, Boolean _hidden)
		{	
			this.entityData = new WorkflowTriggerEnumEntityData();
			this.backupData = null;

			// Assigning through the property setters fires the change events and syncs the key. On
			// a new data object the state is already Added, so the state update in each setter
			// does nothing here.
			this.TriggerEnumId = _triggerEnumId;
			this.Name = _name;
			this.Hidden = _hidden;
		}

		#region Static Factory methods

		/// <summary>
		/// Creates a new <see cref="MeltaRex.NetTiers.Entities.WorkflowTriggerEnum"/> instance and assign the value for the primary key properties that were passed to this method.
		/// </summary>
		/// <remarks>
		/// This method is different than the _Create method in that it does not initialize the Entity with default values. 
		/// <b>Please use this method with caution</b> and make sure that you are aware of the consequences of using an unitalized entity.
		/// You must <i>make sure</i> you set and/or reset the Entity's properties appropriately. Failure to do so can result in runtime errors.
		/// The default behavior of this method is exactly the same as the _Create() method.
		/// </remarks>
		public static WorkflowTriggerEnum CreateWorkflowTriggerEnum(Int16 _triggerEnumId, String _name, Boolean _hidden)
		{
			// The instance starts with Added state, because that is the default of a new data
			// object. Callers loading persisted rows must set the state themselves.
			WorkflowTriggerEnum newWorkflowTriggerEnum = new WorkflowTriggerEnum();
			newWorkflowTriggerEnum.TriggerEnumId = _triggerEnumId;
			newWorkflowTriggerEnum.Name = _name;
			newWorkflowTriggerEnum.Hidden = _hidden;
			return newWorkflowTriggerEnum;
		}

		#endregion Static Factory methods

		#region Properties		
		[DataObjectField(true, false, false)]
		[System.ComponentModel.DataAnnotations.Required(ErrorMessage="TriggerEnumId is required")]
		[Description("")]
		[Bindable(System.ComponentModel.BindableSupport.Yes)] 
		public virtual System.Int16 TriggerEnumId
		{
			get
			{
				return entityData.TriggerEnumId;
			}
			
			set
			{
				// Assigning an equal value returns early, so it raises no events and leaves the
				// state unchanged.
				if ( entityData.TriggerEnumId == value )
					return;

				// The order is fixed: PropertyChanging, then ColumnChanging with the old value,
				// then the store, then ColumnChanged with the new value, then PropertyChanged.
				// Handlers depend on seeing the old and new values in that order.
				OnPropertyChanging( "TriggerEnumId" );
				OnColumnChanging(WorkflowTriggerEnumColumn.TriggerEnumId, entityData.TriggerEnumId);
				entityData.TriggerEnumId = value;
				// Keeps the cached key in step with the column. Reading EntityId creates the key
				// on first use. The key's own setter writes back here, and the equality guard
				// above stops that loop after one round.
				EntityId.TriggerEnumId = value;
				// Only Unchanged moves to Changed. Added and Deleted are kept, so editing a
				// pending insert never turns it into an update.
				if( this.EntityState == EntityState.Unchanged )
					this.EntityState = EntityState.Changed;
				OnColumnChanged(WorkflowTriggerEnumColumn.TriggerEnumId, entityData.TriggerEnumId);
				OnPropertyChanged( "TriggerEnumId" );
			}
		}
		
		/// <summary>
		/// Holds the key value the row had when it was loaded, so an update can find the row even
		/// after TriggerEnumId changes. Nothing in this class sets it from TriggerEnumId
		/// automatically.
		/// </summary>
		[Browsable(false)]
		public virtual System.Int16 OriginalTriggerEnumId
		{
			get
			{
				return entityData.OriginalTriggerEnumId;
			}
			
			set
			{
				entityData.OriginalTriggerEnumId = value;
			}
		}
		
		/// <summary>
		/// Nullable column of up to 500 characters. The length limit is enforced only by the
		/// validation rule below, not by the setter.
		/// </summary>
		[DataObjectField(false, false, true, 500)]
		[Description("")]
		[Bindable(System.ComponentModel.BindableSupport.Yes)] 
		public virtual System.String Name
		{
			get
			{
				return entityData.Name;
			}
			
			set
			{
				if ( entityData.Name == value )
					return;

				OnPropertyChanging( "Name" );
				OnColumnChanging(WorkflowTriggerEnumColumn.Name, entityData.Name);
				entityData.Name = value;
				if( this.EntityState == EntityState.Unchanged )
					this.EntityState = EntityState.Changed;
				OnColumnChanged(WorkflowTriggerEnumColumn.Name, entityData.Name);
				OnPropertyChanged( "Name" );
			}
		}
		
		[DataObjectField(false, false, false)]
		[System.ComponentModel.DataAnnotations.Required(ErrorMessage="Hidden is required")]
		[Description("")]
		[Bindable(System.ComponentModel.BindableSupport.Yes)] 
		public virtual System.Boolean Hidden
		{
			get
			{
				return entityData.Hidden;
			}
			
			set
			{
				if ( entityData.Hidden == value )
					return;

				OnPropertyChanging( "Hidden" );
				OnColumnChanging(WorkflowTriggerEnumColumn.Hidden, entityData.Hidden);
				entityData.Hidden = value;
				if( this.EntityState == EntityState.Unchanged )
					this.EntityState = EntityState.Changed;
				OnColumnChanged(WorkflowTriggerEnumColumn.Hidden, entityData.Hidden);
				OnPropertyChanged( "Hidden" );
			}
		}
		
    	#region WorkflowTriggerXactionCollection
		/// <summary>
		/// These collection getters never return null. The data object creates an empty list on
		/// first read.
		/// </summary>
		[Bindable(System.ComponentModel.BindableSupport.Yes)] 
		public virtual TList<WorkflowTriggerXaction> WorkflowTriggerXactionCollection
		{
			get
			{
				return entityData.WorkflowTriggerXactionCollection;
			}
			set
			{
				entityData.WorkflowTriggerXactionCollection = value;
			}
		}
		#endregion WorkflowTriggerXactionCollection
    	
		#region TriggerOptionEnumIdWorkflowTriggerOptionEnumCollection_From_WorkflowTriggerEnumXtriggerOptionEnum
		[Bindable(System.ComponentModel.BindableSupport.Yes)] 
		public virtual TList<WorkflowTriggerOptionEnum> TriggerOptionEnumIdWorkflowTriggerOptionEnumCollection_From_WorkflowTriggerEnumXtriggerOptionEnum
		{
			get
			{
				return entityData.TriggerOptionEnumIdWorkflowTriggerOptionEnumCollection_From_WorkflowTriggerEnumXtriggerOptionEnum;
			}
			set
			{
				entityData.TriggerOptionEnumIdWorkflowTriggerOptionEnumCollection_From_WorkflowTriggerEnumXtriggerOptionEnum = value;
			}
		}
		#endregion TriggerOptionEnumIdWorkflowTriggerOptionEnumCollection_From_WorkflowTriggerEnumXtriggerOptionEnum
    	
		#region WorkflowCollection
		[Bindable(System.ComponentModel.BindableSupport.Yes)] 
		public virtual TList<Workflow> WorkflowCollection
		{
			get
			{
				return entityData.WorkflowCollection;
			}
			set
			{
				entityData.WorkflowCollection = value;
			}
		}
		#endregion WorkflowCollection
    	
		#region ActionEnumIdWorkflowActionEnumCollection_From_WorkflowTriggerXaction
		[Bindable(System.ComponentModel.BindableSupport.Yes)] 
		public virtual TList<WorkflowActionEnum> ActionEnumIdWorkflowActionEnumCollection_From_WorkflowTriggerXaction
		{
			get
			{
				return entityData.ActionEnumIdWorkflowActionEnumCollection_From_WorkflowTriggerXaction;
			}
			set
			{
				entityData.ActionEnumIdWorkflowActionEnumCollection_From_WorkflowTriggerXaction = value;
			}
		}
		#endregion ActionEnumIdWorkflowActionEnumCollection_From_WorkflowTriggerXaction
    	
		#region WorkflowTriggerEnumXtriggerOptionEnumCollection
		[Bindable(System.ComponentModel.BindableSupport.Yes)] 
		public virtual TList<WorkflowTriggerEnumXtriggerOptionEnum> WorkflowTriggerEnumXtriggerOptionEnumCollection
		{
			get
			{
				return entityData.WorkflowTriggerEnumXtriggerOptionEnumCollection;
			}
			set
			{
				entityData.WorkflowTriggerEnumXtriggerOptionEnumCollection = value;
			}
		}
		#endregion WorkflowTriggerEnumXtriggerOptionEnumCollection
    	
		#endregion

		#region Validation Methods
		///<summary>
		/// Adds the validation rules for the properties of this entity.
		///</summary>
		protected override void AddValidationRules() 
		{
			// Name is the only rule added here. TriggerEnumId and Hidden are value types, so they
			// always hold a value.
			ValidationRules.AddRule(new ValidationRuleHandler(CommonRules.StringMaxLength), new CommonRules.MaxLengthRuleArgs("Name","Name",500));
		}
		#endregion

		#region TableName
		[Browsable(false), XmlIgnore]
		public override string TableName { get { return "WorkflowTriggerEnum"; } }
		#endregion
		
		#region TableColumns
		[Browsable(false), XmlIgnore]
		public override string[] TableColumns { get { return new string[] { "TriggerEnumId", "Name", "Hidden" }; } }
		#endregion

		#region CancelAddNew    
		/// <summary>
		/// Occurs when a pending new entity is cancelled.
		/// </summary>
		[field: NonSerialized]
		public event CancelAddNewEventHandler CancelAddNew;

		/// <summary>
		/// The <b>OnCancelAddNew</b> method is called when the .NET framework model 
		/// sends a <see cref="IEditableObject.CancelEdit()" /> event.
		/// </summary>
		public void OnCancelAddNew()
		{
			// Handlers are skipped while events are suppressed, for example during Copy.
			if(!SuppressEntityEvents)
			{
				CancelAddNewEventHandler handler = CancelAddNew;
				if(handler != null)
				{
					handler(this, System.EventArgs.Empty);
				}
			}
		}
		#endregion 

		#region IEditableObject Members
		void IEditableObject.BeginEdit()
		{
            // A nested BeginEdit call keeps the first backup, so CancelEdit rolls back to the
            // state before the outermost edit began.
            if (!this.inTxn)
            {
                // The backup is a full clone of the data object, including its collections and
                // entity state. CancelEdit then swaps the whole object back in.
                this.backupData = this.entityData.Clone() as WorkflowTriggerEnumEntityData;
                this.inTxn = true;
            }

		}

		void IEditableObject.CancelEdit()
		{
            if (this.inTxn)
            {
                // Swapping in the backup also restores the entity state held inside it. Events are
                // not raised for the reverted values.
                this.entityData = this.backupData;
                this.backupData = null;
                this.inTxn = false;
                // A row created by a binding "add new" and then cancelled is removed from its
                // owning list. Without this step, an empty row would stay behind.
                if (this.bindingIsNew)
                {
                    if (parentCollection != null)
                        parentCollection.Remove((WorkflowTriggerEnum)this);
                }

            }
		}
		
		void IEditableObject.EndEdit()
		{
            if (this.inTxn)
            {
                this.backupData = null;
                // A row that is dirty when the binding session ends gets its state set. A new row
                // becomes Added, and an unchanged row becomes Changed.
                if (this.IsDirty)
                {
                    if (this.bindingIsNew)
                    {
                        this.EntityState = EntityState.Added;
                        this.bindingIsNew = false;
                    }
                    else if (this.EntityState == EntityState.Unchanged)
                        this.EntityState = EntityState.Changed;
                }

                // This is cleared even when the row is not dirty, so a later CancelEdit no longer
                // removes the row from its list.
                this.bindingIsNew = false;
                this.inTxn = false;
            }
		}
		#endregion
		
		#region ParentCollection
		
		/// <summary>
		/// Gets or sets the collection parent for this instance 
		/// of <see cref="WorkflowTriggerEnum"/>
		/// </summary>
		[Browsable(false)]
		[XmlIgnore]		
		public override object ParentCollection
		{
			get { return parentCollection; }
			// A value of any other type is stored as null, which detaches the entity from list
			// notifications.
			set { parentCollection = value as TList<WorkflowTriggerEnum>;}
		}
		
		
		#endregion
		
		#region Entity Events
		private void OnEntityChanged()
		{
			// Notifications to the list are held back during an edit session. This keeps bound
			// lists from refreshing for every keystroke.
			if(!SuppressEntityEvents && !inTxn)
			{
				if(parentCollection != null)
				{
					parentCollection.EntityChanged(this as WorkflowTriggerEnum);
				}
			}
		}
		#endregion

		#region Copy Methods

		/// <summary>
		/// Creates and returns a copy of the current entity.
		/// </summary>
		/// <param name="existingCopies">Copies already made during this operation. This parameter is designed for internal use.</param>
		/// <returns>A copy of <see cref="WorkflowTriggerEnum"/></returns>
		protected virtual WorkflowTriggerEnum Copy(IDictionary existingCopies)
		{
			// The map from source to copy is shared across the recursive calls. An entity reached
			// twice, for example through a cycle in the child collections, is copied once and
			// reused.
			if(existingCopies == null)
			{
				existingCopies = new Hashtable();
			}
			WorkflowTriggerEnum copy = new WorkflowTriggerEnum();
			// The copy is registered before its children are copied. A child that points back to
			// this entity then finds the entry instead of recursing forever. Adding the same
			// source twice throws, because Hashtable rejects duplicate keys.
			existingCopies.Add(this, copy);
				// Events are off while the copy is filled, so the copy's setters do not notify
				// handlers or lists.
				copy.SuppressEntityEvents = true;
				copy.TriggerEnumId = this.TriggerEnumId;
				copy.OriginalTriggerEnumId = this.OriginalTriggerEnumId;
				copy.Name = this.Name;
				copy.Hidden = this.Hidden;
				copy.WorkflowTriggerXactionCollection = (TList<WorkflowTriggerXaction>) MakeCopyOf(this.WorkflowTriggerXactionCollection, existingCopies);
				copy.TriggerOptionEnumIdWorkflowTriggerOptionEnumCollection_From_WorkflowTriggerEnumXtriggerOptionEnum = (TList<WorkflowTriggerOptionEnum>) MakeCopyOf(this.TriggerOptionEnumIdWorkflowTriggerOptionEnumCollection_From_WorkflowTriggerEnumXtriggerOptionEnum, existingCopies);
				copy.WorkflowCollection = (TList<Workflow>) MakeCopyOf(this.WorkflowCollection, existingCopies);
				copy.ActionEnumIdWorkflowActionEnumCollection_From_WorkflowTriggerXaction = (TList<WorkflowActionEnum>) MakeCopyOf(this.ActionEnumIdWorkflowActionEnumCollection_From_WorkflowTriggerXaction, existingCopies);
				copy.WorkflowTriggerEnumXtriggerOptionEnumCollection = (TList<WorkflowTriggerEnumXtriggerOptionEnum>) MakeCopyOf(this.WorkflowTriggerEnumXtriggerOptionEnumCollection, existingCopies);
				// The state is copied last, because the setters above may have changed it. This
				// way the copy reports exactly the source's state.
				copy.EntityState = this.EntityState;
			copy.SuppressEntityEvents = false;
			return copy;
		}		

		///<summary>
		///</summary>
		public virtual WorkflowTriggerEnum Copy()
		{
			return this.Copy(null);
		}

		///<summary>
		/// Create a clone of current entity; child entities should also be cloned.
		///</summary>
		public object Clone()
		{
			return this.Copy(null);
		}

		///<summary>
		/// Create a clone of current entity; child entities should also be cloned.
		///</summary>
		public object Clone(IDictionary existingCopies)
		{
			return this.Copy(existingCopies);
		}

		///<summary>
		/// MakeCopyOf methods should create a copy of the Object that is resistant to changes in the original.
		///</summary>
		public static object MakeCopyOf(object x)
		{
			// Shallow-level helper. A null input gives null, a cloneable input gives its Clone,
			// and anything else throws NotSupportedException.
			if (x == null)
				return null;
			else if (x is ICloneable)
			{
				return ((ICloneable) x).Clone();
			}
			else
				throw new NotSupportedException("Object Does Not Implement the ICloneable Interface.");
		}

		///<summary>
		/// MakeCopyOf methods should create a copy of the Object that is resistant to changes in the original.
		///</summary>
		public static object MakeCopyOf(object x, IDictionary existingCopies)
		{
			if (x == null)
				return null;
			else if (existingCopies != null && existingCopies.Contains(x))
				return existingCopies[x];
			else if (x is ICloneableEx)
			{
				return ((ICloneableEx) x).Clone(existingCopies);
			}
			else if (x is ICloneable)
			{
				return ((ICloneable) x).Clone();
			}
			else
				throw new NotSupportedException("Object Does Not Implement the ICloneable or IClonableEx Interface.");
		}

		///<summary>
		///</summary>
		public virtual WorkflowTriggerEnum DeepCopy()
		{	
			return EntityHelper.Clone<WorkflowTriggerEnum>(this as WorkflowTriggerEnum);				
		}
		#endregion 
		
		#region Data Properties
	
		#region CancelChanges
				
		/// <summary>
		/// Reject changes made to this Entity if any and revert to original values.
		/// </summary>
		public override void CancelChanges()
		{
			// Any open binding edit is ended first, so it cannot later restore its backup over the
			// reverted data.
			IEditableObject o = this as IEditableObject;
			o.CancelEdit();
			
			this.entityData = null;
			// Without a snapshot from AcceptChanges, cancelling yields a blank data object in
			// Added state, not the loaded values.
			if ( _originalData != null )
			{
				this.entityData = _originalData.Clone() as WorkflowTriggerEnumEntityData;
			}
			else
			{
				this.entityData = new WorkflowTriggerEnumEntityData();
			}
		}
		#endregion
		
		#region AcceptChanges

        /// <summary>
        /// All changes to this Entity are persisted.
        /// </summary>
		public override void AcceptChanges()
		{
			// The snapshot is a deep clone, so later edits to the live collections do not leak
			// into it.
			base.AcceptChanges();
			_originalData = null;
            this._originalData = this.entityData.Clone() as WorkflowTriggerEnumEntityData;
		}
		#endregion
		
		#region IsPropertyChanged

		/// <summary>
        /// Gets a value indicating whether the current property value has changed from its 
        /// original property value.
        /// </summary>
        /// <param name="column">The column.</param>
        public bool IsPropertyChanged(WorkflowTriggerEnumColumn column)
        {
            if (_originalData == null)
                return true;
            // This compares only against the snapshot taken by AcceptChanges. Collections are not
            // covered, and unknown columns return false.
            switch( column )
            {             
				case WorkflowTriggerEnumColumn.TriggerEnumId:
					return entityData.TriggerEnumId != _originalData.TriggerEnumId;			
				case WorkflowTriggerEnumColumn.Name:
					return entityData.Name != _originalData.Name;			
				case WorkflowTriggerEnumColumn.Hidden:
					return entityData.Hidden != _originalData.Hidden;			
                default:
                    return false;
            }
        }
		
        /// <summary>
        /// Gets a value indicating whether the current property value has changed from its 
        /// original property value.
        /// </summary>
        /// <param name="columnName">The name of the column.</param>
        public override bool IsPropertyChanged(string columnName)
        {
			// The name is mapped to the column enum by the helper, so it must match an enum member
			// name.
			return IsPropertyChanged(EntityHelper.GetEnumValue<WorkflowTriggerEnumColumn>(columnName));
        }
        #endregion

        #region HasDataChanged
        /// <summary>
		/// Determines whether any property on this Entity has been modified.
		/// </summary>
		/// <returns>
		///	<c>true</c> if this Entity has been modified; otherwise, <c>false</c>.
		/// </returns>
		public bool HasDataChanged()
		{
			if (_originalData == null)
				return true;
			bool retVal = false;
			// The comparison is by value on the three columns only. Changes inside child
			// collections are not reported.
			retVal = retVal || entityData.TriggerEnumId != _originalData.TriggerEnumId;
			retVal = retVal || entityData.Name != _originalData.Name;
			retVal = retVal || entityData.Hidden != _originalData.Hidden;
			return retVal;	
		}
		#endregion
		
		#region GetOriginalEntity
		
		/// <summary>
		/// Returns an Entity object with the original values as well as its child's entities (if any).
		/// </summary>
		public WorkflowTriggerEnum GetOriginalEntity()
		{
			// With a snapshot present, only the three column values are rebuilt, with no children
			// and in Added state. Without one, a full clone of the current entity is returned.
			if (_originalData != null)
				return WorkflowTriggerEnum.CreateWorkflowTriggerEnum(_originalData.TriggerEnumId, _originalData.Name, _originalData.Hidden);
			else
				return (WorkflowTriggerEnum) this.Clone();
		}
		
		#endregion
		
		#region Generic Value Oriented Methods

		/// <summary>
		/// Determines whether the specified Object is equal to the current Object.
		/// </summary>
		/// <param name="Object1">The Object to compare with the current Object.</param>
		/// <returns>
		/// <c>true</c> if the specified Object is equal to the current Object; otherwise, <c>false</c>.
		/// </returns>
		public override Boolean Equals(object Object1)
		{	
			// DBNull and other types are never equal. The comparison covers only the column
			// values, so two rows with the same values but different collections count as equal.
			if ( Object1 != null && Object1 != DBNull.Value && Object1 is WorkflowTriggerEnumBase )
				return ValueEquals(this, (WorkflowTriggerEnumBase)Object1);
			return false;
		}
		
        /// <summary>
        /// Serves as a hash function for a particular type, suitable 
        /// for use in hashing algorithms and data structures like a hash table.
        /// </summary>
        /// <returns>
        /// A hash code for the current Object.
        /// </returns>
        public override int GetHashCode()
        {
			// The hash is an XOR of the three column hashes, with a null Name hashed as an empty
			// string. This matches ValueEquals, where equal values give equal hashes. Because the
			// values can change, an entity used as a dictionary key must not be edited while
			// stored.
			return (
							TriggerEnumId.GetHashCode() ^
						(Name == null ? string.Empty : Name.ToString()).GetHashCode() ^
							Hidden.GetHashCode()
						);
        }
        
		/// <summary>
		/// Determines whether the specified Object is equal to the current Object.
		/// </summary>
		/// <param name="toObject">The Object to compare with the current Object.</param>
		/// <returns>
		/// <c>true</c> if the specified Object is equal to the current Object; otherwise, <c>false</c>.
		/// </returns>
		public virtual Boolean Equals(WorkflowTriggerEnumBase toObject)
		{
			if ( toObject == null ) return false;
			return ValueEquals(this, toObject);
		}

		/// <summary>
		/// Determines whether the specified WorkflowTriggerEnum  instances are considered equal 
		/// by comparing their values. 
		/// </summary>
		/// <param name="Object1">The first object.</param>
		/// <param name="Object2">The second object.</param>
		/// <returns>
		///		<c>true</c> if Object1 and Object2 have the same property values; otherwise, <c>false</c>.
		/// </returns>
		public static bool ValueEquals(WorkflowTriggerEnumBase Object1, WorkflowTriggerEnumBase Object2)
		{
			// Two nulls count as equal. Exactly one null counts as unequal.
			if ( Object1 == null && Object2 == null )
				return true;
			if ( (Object1 == null ) ^ (Object2 == null ) )
				return false;
			bool equal = true;
					if ( Object1.TriggerEnumId != Object2.TriggerEnumId ) 
					{
						equal=false;
					}
					// A null Name equals only another null Name. An empty string is not treated as
					// null.
					if ( Object1.Name != null && Object2.Name != null )
					{
						if (Object1.Name != Object2.Name)
						{
							equal = false;
						}
					}
					else if ( (Object1.Name == null ) ^ (Object2.Name == null ) )
					{
						equal = false;
					}
					if ( Object1.Hidden != Object2.Hidden ) 
					{
						equal=false;
					}
			return equal;
		}
		#endregion 
		
		#region IComponent Members
		
		/// <summary>
		/// Gets or sets the site of the component.
		/// </summary>
		[XmlIgnore]
		[SoapIgnore]
		[Browsable(false)]
		public ISite Site
		{
			get { return _site; }
			set { _site = value; }
		}

		/// <summary>
		/// Occurs when the entity is disposed.
		/// </summary>
		[field: NonSerialized]
		public event EventHandler Disposed;

		/// <summary>
		/// Releases the entity and raises the <see cref="Disposed"/> event.
		/// </summary>
		public virtual void Dispose()
		{
			this.parentCollection = null;
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Raises the <see cref="Disposed"/> event when disposing.
		/// </summary>
		/// <param name="disposing">Whether the call comes from <see cref="Dispose()"/>.</param>
		protected virtual void Dispose(bool disposing)
		{
			if (disposing)
			{
				EventHandler handler = Disposed;
				if (handler != null)
					handler(this, EventArgs.Empty);
			}
		}
		
		#endregion
		
		#region Entity Identity
		
		/// <summary>
		/// Gets or sets the key of this entity.
		/// </summary>
		[XmlIgnore]
		public virtual WorkflowTriggerEnumKey EntityId
		{
			get
			{
				if ( _entityId == null )
				{
					// The key is created on demand and bound to this entity. Its constructor reads
					// TriggerEnumId, so it must not run before entityData exists.
					_entityId = new WorkflowTriggerEnumKey(this);
				}

				return _entityId;
			}
			set
			{
				if ( value != null )
				{
					// The key is bound to this entity, so setting the key's TriggerEnumId writes
					// through to the column.
					value.Entity = this;
				}
				
				_entityId = value;
			}
		}
		
		/// <summary>
		/// Gets or sets the <see cref="EntityState"/> of this entity.
		/// </summary>
		[Browsable(false), XmlIgnore]
		public override EntityState EntityState
		{
			// The state lives in the data object, so replacing entityData in CancelEdit or
			// CancelChanges replaces the state too.
			get { return entityData.EntityState; }
			set { entityData.EntityState = value; }
		}
		
		/// <summary>
		/// Gets or sets the key used to track this entity.
		/// </summary>
		[XmlIgnore]
		public override string EntityTrackingKey
		{
			get
			{
				// The key has the form "WorkflowTriggerEnum|<id>", for example
				// "WorkflowTriggerEnum|7". It is built once and cached, so a later change to
				// TriggerEnumId does not alter it.
				if(entityTrackingKey == null)
					entityTrackingKey = new System.Text.StringBuilder("WorkflowTriggerEnum")
					.Append("|").Append( this.TriggerEnumId.ToString()).ToString();
				return entityTrackingKey;
			}
			set
			{
				// Null is ignored, so the cached key cannot be cleared through this setter.
				if (value != null)
					entityTrackingKey = value;
			}
		}
		
		/// <summary>
		/// Returns a string that lists the values of this entity.
		/// </summary>
		public override string ToString()
		{
			// Placeholder 4 is the type name and 3 is the line break. The error line appears only
			// when validation reports an error.
			return string.Format(System.Globalization.CultureInfo.InvariantCulture,
				"{4}{3}- TriggerEnumId: {0}{3}- Name: {1}{3}- Hidden: {2}{3}{5}", 
				this.TriggerEnumId,
				(this.Name == null) ? string.Empty : this.Name.ToString(),
				this.Hidden,
				System.Environment.NewLine, 
				this.GetType(),
				this.Error.Length == 0 ? string.Empty : string.Format("- Error: {0}\n",this.Error));
		}
		
		#endregion
		
		#region Column Events
		
		/// <summary>
		/// Raises the <see cref="ColumnChanging"/> event.
		/// </summary>
		/// <param name="column">The column whose value is changing.</param>
		public virtual void OnColumnChanging(WorkflowTriggerEnumColumn column)
		{
			OnColumnChanging(column, null);
		}
		
		/// <summary>
		/// Raises the <see cref="ColumnChanged"/> event.
		/// </summary>
		/// <param name="column">The column whose value has changed.</param>
		public virtual void OnColumnChanged(WorkflowTriggerEnumColumn column)
		{
			OnColumnChanged(column, null);
		}
		
		/// <summary>
		/// Raises the <see cref="ColumnChanging"/> event.
		/// </summary>
		/// <param name="column">The column whose value is changing.</param>
		/// <param name="value">The current value of the column.</param>
		public virtual void OnColumnChanging(WorkflowTriggerEnumColumn column, object value)
		{
			// Once a tracked, non-added entity is edited, it leaves the entity manager's cache
			// unless changed entities are tracked. This runs even while events are suppressed.
			if(IsEntityTracked && EntityState != EntityState.Added && !EntityManager.TrackChangedEntities)
				EntityManager.StopTracking(entityTrackingKey);
				
			if (!SuppressEntityEvents)
			{
				WorkflowTriggerEnumEventHandler handler = ColumnChanging;
				if(handler != null)
				{
					handler(this, new WorkflowTriggerEnumEventArgs(column, value));
				}
			}
		}
		
		/// <summary>
		/// Raises the <see cref="ColumnChanged"/> event.
		/// </summary>
		/// <param name="column">The column whose value has changed.</param>
		/// <param name="value">The new value of the column.</param>
		public virtual void OnColumnChanged(WorkflowTriggerEnumColumn column, object value)
		{
			if (!SuppressEntityEvents)
			{
				WorkflowTriggerEnumEventHandler handler = ColumnChanged;
				if(handler != null)
				{
					handler(this, new WorkflowTriggerEnumEventArgs(column, value));
				}
			
				// The list is notified only after ColumnChanged handlers have run, and never while
				// events are suppressed.
				OnEntityChanged();
			}
		}
		
		#endregion
		
		#endregion
		#region Private Members
		
		private WorkflowTriggerEnumEntityData entityData;
		private WorkflowTriggerEnumEntityData _originalData;
		/// <summary>
		/// Non-null only between BeginEdit and the matching EndEdit or CancelEdit.
		/// </summary>
		private WorkflowTriggerEnumEntityData backupData;
		private string entityTrackingKey;
		/// <summary>
		/// The owning list is not serialized. A deserialized entity has no parent until one assigns
		/// it again.
		/// </summary>
		[NonSerialized]
		private TList<WorkflowTriggerEnum> parentCollection;
		private WorkflowTriggerEnumKey _entityId;
		private bool inTxn = false;
		private ISite _site = null;
		
		/// <summary>
		/// Occurs before a column value changes.
		/// </summary>
		[field: NonSerialized]
		public event WorkflowTriggerEnumEventHandler ColumnChanging;
		
		/// <summary>
		/// Occurs after a column value has changed.
		/// </summary>
		[field: NonSerialized]
		public event WorkflowTriggerEnumEventHandler ColumnChanged;
		#endregion
				
		#region Data Members
		/// <summary>
		/// This holds every mutable value, including the entity state, so cloning or swapping one
		/// object snapshots or restores the whole entity.
		/// </summary>
		[ Serializable()]
		[System.ComponentModel.EditorBrowsable(EditorBrowsableState.Never)]
		protected internal class WorkflowTriggerEnumEntityData 
		: System.ICloneable
		, ICloneableEx
		{
			public System.Int16 TriggerEnumId;
			public System.Int16 OriginalTriggerEnumId;
			private TList<WorkflowTriggerXaction> _workflowTriggerXactionTriggerEnumId;
			private TList<WorkflowTriggerOptionEnum> triggerOptionEnumIdWorkflowTriggerOptionEnumCollectionFromWorkflowTriggerEnumXtriggerOptionEnum;
			private TList<Workflow> _workflowTriggerEnumId;
			private TList<WorkflowActionEnum> actionEnumIdWorkflowActionEnumCollectionFromWorkflowTriggerXaction;
			private TList<WorkflowTriggerEnumXtriggerOptionEnum> _workflowTriggerEnumXtriggerOptionEnumTriggerEnumId;
			public System.String Name = null;
			public System.Boolean Hidden = false;

			#region WorkflowTriggerXactionCollection
			public TList<WorkflowTriggerXaction> WorkflowTriggerXactionCollection
			{
				get
				{
					if(_workflowTriggerXactionTriggerEnumId == null)
					{
						_workflowTriggerXactionTriggerEnumId = new TList<WorkflowTriggerXaction>();
					}
					return _workflowTriggerXactionTriggerEnumId;
				}
				set { _workflowTriggerXactionTriggerEnumId = value; }
			}

			#endregion WorkflowTriggerXactionCollection

			#region TriggerOptionEnumIdWorkflowTriggerOptionEnumCollection_From_WorkflowTriggerEnumXtriggerOptionEnum
			public TList<WorkflowTriggerOptionEnum> TriggerOptionEnumIdWorkflowTriggerOptionEnumCollection_From_WorkflowTriggerEnumXtriggerOptionEnum
			{
				get
				{
					if(triggerOptionEnumIdWorkflowTriggerOptionEnumCollectionFromWorkflowTriggerEnumXtriggerOptionEnum == null)
					{
						triggerOptionEnumIdWorkflowTriggerOptionEnumCollectionFromWorkflowTriggerEnumXtriggerOptionEnum = new TList<WorkflowTriggerOptionEnum>();
					}
					return triggerOptionEnumIdWorkflowTriggerOptionEnumCollectionFromWorkflowTriggerEnumXtriggerOptionEnum;
				}
				set { triggerOptionEnumIdWorkflowTriggerOptionEnumCollectionFromWorkflowTriggerEnumXtriggerOptionEnum = value; }
			}

			#endregion TriggerOptionEnumIdWorkflowTriggerOptionEnumCollection_From_WorkflowTriggerEnumXtriggerOptionEnum

			#region WorkflowCollection
			public TList<Workflow> WorkflowCollection
			{
				get
				{
					if(_workflowTriggerEnumId == null)
					{
						_workflowTriggerEnumId = new TList<Workflow>();
					}
					return _workflowTriggerEnumId;
				}
				set { _workflowTriggerEnumId = value; }
			}

			#endregion WorkflowCollection

			#region ActionEnumIdWorkflowActionEnumCollection_From_WorkflowTriggerXaction
			public TList<WorkflowActionEnum> ActionEnumIdWorkflowActionEnumCollection_From_WorkflowTriggerXaction
			{
				get
				{
					if(actionEnumIdWorkflowActionEnumCollectionFromWorkflowTriggerXaction == null)
					{
						actionEnumIdWorkflowActionEnumCollectionFromWorkflowTriggerXaction = new TList<WorkflowActionEnum>();
					}
					return actionEnumIdWorkflowActionEnumCollectionFromWorkflowTriggerXaction;
				}
				set { actionEnumIdWorkflowActionEnumCollectionFromWorkflowTriggerXaction = value; }
			}

			#endregion ActionEnumIdWorkflowActionEnumCollection_From_WorkflowTriggerXaction

			#region WorkflowTriggerEnumXtriggerOptionEnumCollection
			public TList<WorkflowTriggerEnumXtriggerOptionEnum> WorkflowTriggerEnumXtriggerOptionEnumCollection
			{
				get
				{
					if(_workflowTriggerEnumXtriggerOptionEnumTriggerEnumId == null)
					{
						_workflowTriggerEnumXtriggerOptionEnumTriggerEnumId = new TList<WorkflowTriggerEnumXtriggerOptionEnum>();
					}
					return _workflowTriggerEnumXtriggerOptionEnumTriggerEnumId;
				}
				set { _workflowTriggerEnumXtriggerOptionEnumTriggerEnumId = value; }
			}

			#endregion WorkflowTriggerEnumXtriggerOptionEnumCollection


			#region ICloneable implementation
			
			/// <summary>
			/// Creates a deep copy of the entity.
			/// </summary>
			/// <returns></returns>
			public object Clone()
			{
				WorkflowTriggerEnumEntityData copy = new WorkflowTriggerEnumEntityData();
			copy.TriggerEnumId = this.TriggerEnumId;
			copy.OriginalTriggerEnumId = this.OriginalTriggerEnumId;
			copy.Name = this.Name;
			copy.Hidden = this.Hidden;
			// Collections that were never read are left null rather than created, so an unused
			// relation costs nothing to clone.
			if (_workflowTriggerXactionTriggerEnumId != null) copy.WorkflowTriggerXactionCollection = (TList<WorkflowTriggerXaction>) WorkflowTriggerEnumBase.MakeCopyOf(this.WorkflowTriggerXactionCollection);
			if (triggerOptionEnumIdWorkflowTriggerOptionEnumCollectionFromWorkflowTriggerEnumXtriggerOptionEnum != null) copy.TriggerOptionEnumIdWorkflowTriggerOptionEnumCollection_From_WorkflowTriggerEnumXtriggerOptionEnum = (TList<WorkflowTriggerOptionEnum>) WorkflowTriggerEnumBase.MakeCopyOf(this.TriggerOptionEnumIdWorkflowTriggerOptionEnumCollection_From_WorkflowTriggerEnumXtriggerOptionEnum);
			if (_workflowTriggerEnumId != null) copy.WorkflowCollection = (TList<Workflow>) WorkflowTriggerEnumBase.MakeCopyOf(this.WorkflowCollection);
			if (actionEnumIdWorkflowActionEnumCollectionFromWorkflowTriggerXaction != null) copy.ActionEnumIdWorkflowActionEnumCollection_From_WorkflowTriggerXaction = (TList<WorkflowActionEnum>) WorkflowTriggerEnumBase.MakeCopyOf(this.ActionEnumIdWorkflowActionEnumCollection_From_WorkflowTriggerXaction);
			if (_workflowTriggerEnumXtriggerOptionEnumTriggerEnumId != null) copy.WorkflowTriggerEnumXtriggerOptionEnumCollection = (TList<WorkflowTriggerEnumXtriggerOptionEnum>) WorkflowTriggerEnumBase.MakeCopyOf(this.WorkflowTriggerEnumXtriggerOptionEnumCollection);
				copy.EntityState = this.EntityState;
				return copy;
			}

			/// <summary>
			/// Create a clone of current entity; child entities should also be cloned.
			/// </summary>
			public object Clone(IDictionary existingCopies)
			{
				if (existingCopies == null) existingCopies = new Hashtable();

				WorkflowTriggerEnumEntityData copy = new WorkflowTriggerEnumEntityData();
				copy.TriggerEnumId = this.TriggerEnumId;
				copy.OriginalTriggerEnumId = this.OriginalTriggerEnumId;
				copy.Name = this.Name;
				copy.Hidden = this.Hidden;
				// Unlike Clone(), these getters create empty lists on the source as a side effect.
				// The copy map is passed on for cycle safety.
				copy.WorkflowTriggerXactionCollection = (TList<WorkflowTriggerXaction>) WorkflowTriggerEnumBase.MakeCopyOf(this.WorkflowTriggerXactionCollection, existingCopies);
				copy.TriggerOptionEnumIdWorkflowTriggerOptionEnumCollection_From_WorkflowTriggerEnumXtriggerOptionEnum = (TList<WorkflowTriggerOptionEnum>) WorkflowTriggerEnumBase.MakeCopyOf(this.TriggerOptionEnumIdWorkflowTriggerOptionEnumCollection_From_WorkflowTriggerEnumXtriggerOptionEnum, existingCopies);
				copy.WorkflowCollection = (TList<Workflow>) WorkflowTriggerEnumBase.MakeCopyOf(this.WorkflowCollection, existingCopies);
				copy.ActionEnumIdWorkflowActionEnumCollection_From_WorkflowTriggerXaction = (TList<WorkflowActionEnum>) WorkflowTriggerEnumBase.MakeCopyOf(this.ActionEnumIdWorkflowActionEnumCollection_From_WorkflowTriggerXaction, existingCopies);
				copy.WorkflowTriggerEnumXtriggerOptionEnumCollection = (TList<WorkflowTriggerEnumXtriggerOptionEnum>) WorkflowTriggerEnumBase.MakeCopyOf(this.WorkflowTriggerEnumXtriggerOptionEnumCollection, existingCopies);
				copy.EntityState = this.EntityState;
				return copy;
			}
		
			#endregion
			
			#region EntityState
			/// <summary>
			/// Every new data object starts as Added. That includes the blank data object that
			/// CancelChanges installs when no snapshot exists.
			/// </summary>
			private EntityState currentEntityState = EntityState.Added;
			
			/// <summary>
			/// Gets or sets the <see cref="EntityState"/> for the current entity. Whether it has been
			/// modified, added, deleted, etc.
			/// </summary>
			/// <value>Returns <see cref="EntityState.Added"/>.</value>
			[Browsable(false), XmlIgnore()]
			public EntityState EntityState
			{
				get { return currentEntityState; }
				set { currentEntityState = value; }
			}
			#endregion
		}
		#endregion

		#region Strongly Typed Events
		
		/// <summary>
        /// Represents the method that will handle the <see cref="OnCancelAddNew"/> event of a <see cref="MeltaRex.NetTiers.Entities.WorkflowTriggerEnum"/> object.
        /// </summary>
        public delegate void CancelAddNewEventHandler(object sender, System.EventArgs e);
		
		#endregion
	
	} // End Class
	
	#region Strongly Typed EventArgs Class
	/// <summary> 
	/// Provides data for the property changing and property changed events of a <see cref="WorkflowTriggerEnum"/> object.
	/// </summary>
	public class WorkflowTriggerEnumEventArgs : System.EventArgs
	{
		private WorkflowTriggerEnumColumn column;
		private object value;
		
		/// <summary>
		/// 	Initializes a new instance of the <see cref="WorkflowTriggerEnumEventArgs"/> class.
		/// </summary>
		/// <param name="column">Name of the column.</param>
		public WorkflowTriggerEnumEventArgs(WorkflowTriggerEnumColumn column)
		{
			this.column = column;
		}

		/// <summary>
		/// 	Initializes a new instance of the <see cref="WorkflowTriggerEnumEventArgs"/> class.
		/// </summary>
		/// <param name="column">Name of the column.</param>
		/// <param name="value">The value.</param>
		public WorkflowTriggerEnumEventArgs(WorkflowTriggerEnumColumn column, object value)
		{
			this.column = column;
			this.value = value;
		}

		///<summary>
		/// Gets the name of the column whose property was changed.
		///</summary>
		/// <value>The name of the column.</value>
		public WorkflowTriggerEnumColumn Column { get {return column;} }
		
		///<summary>
		/// Gets the value set to the column.
		///</summary>
		/// <value>The value.</value>
		public object Value { get{return value;} }
		
	} // End Class
	#endregion

	#region Strongly Typed Comparer Class
	/// <summary>
	/// This is a strongly typed implementation for a comparer of objects.
	/// </summary>
	public class WorkflowTriggerEnumComparer : System.Collections.Generic.IComparer<WorkflowTriggerEnum>
	{	
		/// <summary>
		/// Defaults to the first enum member when the parameterless constructor is used.
		/// </summary>
		private WorkflowTriggerEnumColumn whichComparison;
		
		/// <summary>
		/// Initializes a new instance of the <see cref="WorkflowTriggerEnumComparer"/> class.
		/// </summary>
		public WorkflowTriggerEnumComparer()
		{
			this.whichComparison = WorkflowTriggerEnumColumn.TriggerEnumId;
		}
		
		/// <summary>
		/// Initializes a new instance of the <see cref="WorkflowTriggerEnumComparer"/> class.
		/// </summary>
		/// <param name="column">The column to perform the comparison with.</param>
		public WorkflowTriggerEnumComparer(WorkflowTriggerEnumColumn column) {
			this.whichComparison = column;
		}
		
		#region IComparerOfWorkflowTriggerEnum Members
		
		///<summary>
		/// Determines whether the specified <see cref="MeltaRex.NetTiers.Entities.WorkflowTriggerEnum"/> instances are considered equal. 
		/// 
		///</summary>
		/// <param name="a">The source of the first <see cref = "MeltaRex.NetTiers.Entities.WorkflowTriggerEnum"/> to compare.</param>
		/// <param name="b">The second <see cref = "MeltaRex.NetTiers.Entities.WorkflowTriggerEnum"/> to compare.</param>
		/// <returns>true if the values are the same; otherwise, false.</returns>
		public bool Equals(WorkflowTriggerEnum a, WorkflowTriggerEnum b)
		{
			// Equality here means equal on the single compared column only.
			return this.Compare(a, b) == 0;
		}
		
		///<summary>
		/// Gets the hash code for the specified <see cref="MeltaRex.NetTiers.Entities.WorkflowTriggerEnum"/>.
		/// 
		///</summary>
		/// <param name="entity">The <see cref = "MeltaRex.NetTiers.Entities.WorkflowTriggerEnum"/> for which a hash code is to be returned.</param>
		/// <returns>A hash code for the <see cref = "MeltaRex.NetTiers.Entities.WorkflowTriggerEnum"/>.</returns>
		public int GetHashCode(WorkflowTriggerEnum entity)
		{
			// Uses the hash of all values, not only the compared column. Two entities this
			// comparer calls equal can therefore hash differently.
			return entity.GetHashCode();
		}
		
		///<summary>
		/// Performs a comparison of two objects of the same type and returns a value indicating whether one object is less than, equal to, or greater than the other.
		/// 
		///</summary>
		/// <param name="a">The source of the first <see cref = "MeltaRex.NetTiers.Entities.WorkflowTriggerEnum"/> to compare.</param>
		/// <param name="b">The second <see cref = "MeltaRex.NetTiers.Entities.WorkflowTriggerEnum"/> to compare.</param>
		/// <returns>Negative if 'a' is less than 'b', zero if 'a' equals 'b', and positive if 'a' is greater than 'b'.</returns>
		public int Compare(WorkflowTriggerEnum a, WorkflowTriggerEnum b)
		{
			// The property is looked up by the enum member's name, so enum names must match
			// property names.
			EntityPropertyComparer comparer = new EntityPropertyComparer(whichComparison.ToString());
			return comparer.Compare(a, b);
		}
		
		/// <summary>
		/// Gets or sets the column to perform the comparison with.
		/// </summary>
		/// <value>The column being used for performing the comparison.</value>
		public WorkflowTriggerEnumColumn WhichComparison
		{
			get { return whichComparison; }
			set { whichComparison = value; }
		}
		
		#endregion
	} // End Class
	#endregion
	
} // End Namespace
